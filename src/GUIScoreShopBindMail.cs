/*
 * Drives the score shop mail-binding panel: the player enters an address, requests a check code,
 * then submits the code and the address to bind them. Button handlers arrive as events registered
 * in OnInitMainUI. Each one validates the inputs, calls ScoreExchangeMgr and then disables its
 * button while a countdown runs. Update advances both countdowns once per real second and
 * re-enables each button when its count reaches zero, and the bind-failure event ends the bind
 * countdown early. The countdowns share state only through the remaining-seconds and last-tick
 * fields, where a remaining value above zero means that countdown is active.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;


public class GUIScoreShopBindMail :  GUIBase
{
    private UIInput m_MailInput;
    private UIInput m_CodeInput;

    private UISprite m_SendCodeSprite;
    private UISprite m_SendCodeFontSprite;
    private BoxCollider m_SendCodeCollider;

    private UISprite m_BindBtnSprite;
    private UISprite m_BindBtnFontSprite;
    private BoxCollider m_BindBtnCollider;

    /// <summary>
    /// Real time of the last countdown tick, so Update can tell when more than a second has passed.
    /// </summary>
    private float m_fGetCodeStartTime;
    private float m_fBindMailStartTime;

    /// <summary>
    /// Seconds left on each countdown; a value above zero is the only thing Update checks to keep
    /// ticking, and zero means stopped.
    /// </summary>
    private float m_fGetCodeTime;
    private float m_fBindMailTime;
   
    private UILabel m_BindTimeLabel;
    private UILabel m_GetCodeLabel;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Handlers are registered with these same delegates so OnDestroyUI can remove exactly
        // them; both lists must stay in step.
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_MailGetCode, SendGetCode);
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_SureBindMail, BindMail);
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_BindMailFailed, BindMainFail);
        

        GameObject obj = null;

        // Every lookup is null-checked, so a missing node only leaves its field null and the
        // helpers below skip it.
        obj = GameObject.Find(m_strUIRoot + "/Main/Mail/CodeInput/Input");
        if( null != obj)
        {
            m_CodeInput = obj.GetComponent<UIInput>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Mail/MailInput/Input");
        if (null != obj)
        {
            m_MailInput = obj.GetComponent<UIInput>();
            m_MailInput.onFocus = OnFocusInput;
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Mail/CodeBtn/Background");
        if (null != obj)
        {
            m_SendCodeSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Mail/CodeBtn/Font");
        if (null != obj)
        {
            m_SendCodeFontSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Mail/CodeBtn");
        if (null != obj)
        {
            m_SendCodeCollider = obj.GetComponent<BoxCollider>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Mail/CodeBtn");
        if (null != obj)
        {
            m_SendCodeCollider = obj.GetComponent<BoxCollider>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Mail/CodeBtn/Tips");
        if (null != obj)
        {
            m_GetCodeLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/OKButton/Background");
        if (null != obj)
        {
            m_BindBtnSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/OKButton/Font");
        if (null != obj)
        {
            m_BindBtnFontSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/OKButton");
        if (null != obj)
        {
            m_BindBtnCollider = obj.GetComponent<BoxCollider>();
        }

        //倒计时Label
        obj = GameObject.Find(m_strUIRoot + "/Main/OKButton/Tips");
        if (null != obj)
        {
            m_BindTimeLabel = obj.GetComponent<UILabel>();
        }

        m_fGetCodeTime = 0.0f;
        m_fBindMailTime = 0.0f;

        // check bind server status
        ScoreExchangeMgr.Instance.CheckBindMailCheckCodeStatus();
        // Clears the code-countdown label first; the switch below overwrites it only when a code
        // request is still pending.
        ShowGetCodeTip(0);

        // init value
        if (null != m_MailInput)
        {
            // While a code request is in progress the address stored by ConfigDB is shown, so the
            // code and the address match; otherwise the player's already bound address is shown.
            if (ScoreExchangeMgr.Instance.BindMailStatus == ScoreExchangeMgr.EBindMainStatue.StartBind 
                || ScoreExchangeMgr.Instance.BindMailStatus == ScoreExchangeMgr.EBindMainStatue.GetCheckCode)
            {
                m_MailInput.text = ConfigDB.GetScoreMail();
            }
            else
            {
                m_MailInput.text = m_PlayerControl.ControlPlayer.ScoreBindMail;
            }
        }

        // check get code btn
        switch (ScoreExchangeMgr.Instance.BindMailStatus)
        {
            // Both states mean a code was requested and its wait is not over, so the button stays
            // disabled and the countdown resumes from the remaining time given by the manager
            // rather than restarting from the full timeout.
            case ScoreExchangeMgr.EBindMainStatue.GetCheckCode:
            case ScoreExchangeMgr.EBindMainStatue.StartBind:
                EnableGetCodeBtn(false);

                double fTime = ScoreExchangeMgr.Instance.GetCheckCodeTime();
                StartTickGetCodeTime(fTime);
                ShowGetCodeTip(fTime);
                break;
        }

        // bind btn, 3s enable
        EnableBindBtn(false);
        // Whatever the state, the bind button opens disabled and unlocks after a 3-second
        // countdown.
        ShowBindTip(3);
        StartTickBindTime(3);
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_MailGetCode, SendGetCode);
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_SureBindMail, BindMail);
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_BindMailFailed, BindMainFail);
    }

    public override void OnFocus(object obj)
    {

    }

    public override void Update()
    {
        // 更新获取验证码倒计时
        if( m_fGetCodeTime > 0.0f)
        {
            // A tick fires only after more than one real second since the last one, and the tick
            // time is then reset to now, so each step is slightly over a second depending on frame
            // timing. Example: starting at 2.5 the count goes 2.5, 1.5, 0.5, -0.5, showing "2",
            // "1", "0" and then an empty label when it stops.
            float fTime = Time.realtimeSinceStartup - m_fGetCodeStartTime;
            if( fTime > 1.0f)
            {
                m_fGetCodeStartTime = Time.realtimeSinceStartup;
                m_fGetCodeTime--;

                if (m_fGetCodeTime <= 0)
                {
                    StopTickGetCodeTick();
                    // Resetting the status to Init means a reopened panel no longer treats a code
                    // request as pending and leaves the button enabled.
                    ScoreExchangeMgr.Instance.BindMailStatus = ScoreExchangeMgr.EBindMainStatue.Init;
                    EnableGetCodeBtn(true);
                }

                ShowGetCodeTip(m_fGetCodeTime);
            }
        }

        // 更新绑定倒计时
        if (m_fBindMailTime > 0.0f)
        {
            float fTime = Time.realtimeSinceStartup - m_fBindMailStartTime;
            if (fTime > 1.0f)
            {
                m_fBindMailStartTime = Time.realtimeSinceStartup;
                m_fBindMailTime--;

                if (m_fBindMailTime <= 0)
                {
                    // Stopping before enabling keeps this block from running again next frame.
                    StopTickBindTime();
                    EnableBindBtn(true);
                }

                ShowBindTip(m_fBindMailTime);
            }
        }
    }

    /// <summary>
    /// Registered in OnInitMainUI as the address field's focus callback.
    /// </summary>
    public void OnFocusInput(bool bIsSelect, string input)
    {
        // unfocus
        if (!bIsSelect)
        {
            // On losing focus, an address that differs from the one a code was requested for frees
            // the code button at once and cancels its countdown, so a new code can be sent for the
            // new address; BindMailStatus is left unchanged here.
            string strMail = ConfigDB.GetScoreMail();
            if( input != strMail)
            {
                EnableGetCodeBtn(true);
                ShowGetCodeTip(0);

                StopTickGetCodeTick();
            }
        }
    }

    /// <summary>
    /// 检查邮箱格式
    /// </summary>
    private bool CheckMail(string strValue)
    {
        string strRegex = @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";

        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            strRegex = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetString("checkright", "email", strRegex);
        }

        return CheckIsFormat(strRegex, strValue);
    }

    /// <summary>
    /// 验证字符串是否合法
    /// </summary>
    public static bool CheckIsFormat(string strRegex, string strValue)
    {
        // Null, empty or whitespace-only text is rejected before any regex is built; a new Regex
        // is created on every call, and an invalid pattern makes its constructor throw.
        if (strValue != null && strValue.Trim() != string.Empty)
        {
            Regex regex = new Regex(strRegex);
            if (regex.IsMatch(strValue))
            {
                return true;
            }
            return false;
        }
        return false;
    }



    private void SendGetCode(object obj)
    {
        // Without the field there is nothing to read, so the call returns without a message.
        if( null == m_MailInput)
        {
            return;

        }
        if (string.IsNullOrEmpty(m_MailInput.text))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_Mail_Wrong, 1.0f);
            return;
        }

        // Empty text and a failed pattern check show the same wrong-mail tip.
        if (!CheckMail(m_MailInput.text))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_Mail_Wrong, 1.0f);
            return;
        }

        // The button is disabled and the countdown started only when the manager reports the
        // request was sent; on false the panel stays as it was, so the player can try again.
        if (ScoreExchangeMgr.Instance.SendGetCheckCode(m_MailInput.text))
        {
            EnableGetCodeBtn(false);
            StartTickGetCodeTime(ScoreExchangeMgr.Instance.BIND_MAIL_CHECKCODE_TIMEOUT);
            ShowGetCodeTip(ScoreExchangeMgr.Instance.BIND_MAIL_CHECKCODE_TIMEOUT);
        }
    }


    private void BindMail(object obj)
    {

        // Both fields are needed, since the code and the address are sent together.
        if( null == m_CodeInput || null == m_MailInput)
        {
            return;
        }

        if (string.IsNullOrEmpty(m_CodeInput.text))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_CheckCodeEmpty, 1.0f);
            return;
        }

        if (!CheckMail(m_MailInput.text))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_Mail_Wrong, 1.0f);
            return;
        }


        // Wait before the bind button is unlocked again: 30 seconds unless the ini reader supplies
        // "socremall"/"bindmailtimeout".
        float fTimeout = 30.0f;

        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            fTimeout =  GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("socremall", "bindmailtimeout", 30);
        }

        // disable bind btn
     
        EnableBindBtn(false);
        // The button is locked before the request goes out, so a second click cannot send a
        // duplicate; it unlocks when the countdown ends or when the failure event arrives.
        ShowBindTip(fTimeout);
        StartTickBindTime(fTimeout);

        ScoreExchangeMgr.Instance.SendBindMail(m_CodeInput.text, m_MailInput.text);
    }

    /// <summary>
    /// Handler for the bind-failure event: unlocks the button at once and stops the countdown so
    /// Update does not touch it later.
    /// </summary>
    private void BindMainFail(object obj)
    {
        // enable bind btn
        EnableBindBtn(true);
        ShowBindTip(0);
        StopTickBindTime();
    }

    /// <summary>
    /// Shows the whole seconds left, truncated; zero or a negative value clears the label.
    /// </summary>
    private void ShowGetCodeTip(double fSec)
    {
        if( null == m_GetCodeLabel)
        {
            return;
        }

        if (fSec > 0)
        {
            m_GetCodeLabel.text = ((int)fSec).ToString();
        }
        else
        {
            m_GetCodeLabel.text = string.Empty;
        }
    }

    private void StopTickBindTime()
    {
        // Zeroing the remaining time is enough to stop ticking; the last-tick time is left as it
        // is and reset by the next start.
        m_fBindMailTime = 0;
    }

    private void StopTickGetCodeTick()
    {
        m_fGetCodeTime = 0;
    }


    private void StartTickBindTime(float fsec)
    {
        // Records now as the last tick, so the first decrement comes just over a second after the
        // start.
        m_fBindMailStartTime = Time.realtimeSinceStartup;
        m_fBindMailTime = fsec;
    }

    private void StartTickGetCodeTime(double fsec)
    {
        m_fGetCodeStartTime = Time.realtimeSinceStartup;
        // The manager's timeout and remaining time are doubles and are narrowed to float here.
        m_fGetCodeTime = (float)fsec;
    }

    private void ShowBindTip(float fSecond)
    {
        if (null == m_BindTimeLabel)
        {
            return;
        }

        if ( fSecond > 0)
        {
            m_BindTimeLabel.text = ((int)fSecond).ToString();
        }
        else
        {
            m_BindTimeLabel.text = string.Empty;
        }
    }


    /// <summary>
    /// Enabled and disabled looks are swapped by sprite name, and the collider is toggled so a
    /// disabled button takes no clicks; each missing part is skipped.
    /// </summary>
    private void EnableBindBtn(bool bEnable)
    {
        if( null != m_BindBtnSprite)
        {
            m_BindBtnSprite.spriteName = bEnable ? "BtnBack1" : "BtnBack4";
        }

        if (null != m_BindBtnFontSprite)
        {
            m_BindBtnFontSprite.spriteName = bEnable ? "Font5" : "Font7";
        }

        if (null != m_BindBtnCollider)
        {
            m_BindBtnCollider.enabled = bEnable;
        }
    }

    /// <summary>
    /// Same scheme as EnableBindBtn but with its own text sprite names.
    /// </summary>
    private void EnableGetCodeBtn(bool bEnable)
    {
        if( null != m_SendCodeSprite)
        {
            m_SendCodeSprite.spriteName = bEnable ? "BtnBack1" : "BtnBack4";
        }

        if (null != m_SendCodeFontSprite)
        {
            m_SendCodeFontSprite.spriteName = bEnable ? "Font4" : "Font9";
        }

        if (null != m_SendCodeCollider)
        {
            m_SendCodeCollider.enabled = bEnable;
        }
    }




}
