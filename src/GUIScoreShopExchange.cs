/*
 * Drives the score shop exchange panel, which shows the bound address, an optional check-code
 * field and two buttons that lock behind countdowns. The ScoreMallCheckCode system switch from
 * ServerInfoMgr decides whether the code field is shown and what the confirm button does. The code
 * button and the confirm button each call ScoreExchangeMgr and then start a countdown whose length
 * comes from the ini reader or defaults to 30 seconds. Update steps both countdowns once per real
 * second and unlocks each button at zero. One event can unlock the confirm button early, and
 * another replaces this panel with the mail-binding panel.
 */
using UnityEngine;

public class GUIScoreShopExchange : GUIBase {
    private UIInput m_CodeInput;

    private UILabel m_MailLabel;
    private GameObject m_objCodeGroup;
   
    private UILabel m_CheckCodeBtnTipLabel;
    private UISprite m_CheckCodeBtnBackSprite;
    private UISprite m_CheckCodeBtnFontSprite;
    private BoxCollider m_CheckCodeBtnCollider;
    /// <summary>
    /// Real time of the last tick and seconds left for the code-button countdown; a remaining value
    /// above zero means the countdown is running.
    /// </summary>
    private float m_fCheckCodeStartTime;
    private float m_fCheckCodeTime;

    private UILabel m_SureBtnTipLabel;
    private UISprite m_SureBtnBackSprite;
    private UISprite m_SureBtnFontSprite;
    private BoxCollider m_SureBtnCollider;
    /// <summary>
    /// Same pair for the confirm button.
    /// </summary>
    private float m_fSureStartTime;
    private float m_fSureTime;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Registered with the same delegates that OnDestroyUI removes; the two lists must match.
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_ModifyMail, ModifyMail);
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_ExchangeItem, ExchangeItem);
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_GetItemCode, GetCode);
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_EnableExchangeBtn, EnableExchangeBtn);

        
        m_objCodeGroup = GameObject.Find(m_strUIRoot + "/Main/Code");
        

        GameObject obj = null;
        obj = GameObject.Find(m_strUIRoot + "/Main/Code/Input/Input");
        if( null != obj)
        {
            m_CodeInput = obj.GetComponent<UIInput>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Mail/Input/Input/Label");
        if( null != obj)
        {
            m_MailLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Code/Button/Background");
        if( null != obj)
        {
            m_CheckCodeBtnBackSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Code/Button/Font4");
        if( null != obj)
        {
            m_CheckCodeBtnFontSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Code/Button/Tips");
        if( null != obj)
        {
            m_CheckCodeBtnTipLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Code/Button");
        if( null != obj)
        {
            m_CheckCodeBtnCollider = obj.GetComponent<BoxCollider>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/OKButton/Background");
        if (null != obj)
        {
            m_SureBtnBackSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/OKButton/Font4");
        if (null != obj)
        {
            m_SureBtnFontSprite = obj.GetComponent<UISprite>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/OKButton/Tips");
        if (null != obj)
        {
            m_SureBtnTipLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/OKButton");
        if (null != obj)
        {
            m_SureBtnCollider = obj.GetComponent<BoxCollider>();
        }

        // A null bound address is shown as an empty string; any other value is shown as it is.
        if( null != m_MailLabel)
        {
            if (string.IsNullOrEmpty(m_PlayerControl.ControlPlayer.ScoreBindMail))
            {
                m_MailLabel.text = string.Empty;
            }
            else
            {
                m_MailLabel.text = m_PlayerControl.ControlPlayer.ScoreBindMail;
            }
        }
        
        
        // Both countdowns start stopped and their labels cleared.
        m_fSureTime = 0;
        m_fCheckCodeTime = 0;

        ShowCheckTip(0);
        ShowSureTip(0);

        bool bSwitch = ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.ScoreMallCheckCode);
        // With the switch on, the confirm button is locked without starting a countdown, so Update
        // never unlocks it; only the EnableExchangeBtn event does.
        if ( bSwitch == true)
        {
            EnableSureBtn(false);
        }
        else
        {
            ShowSureTip(0);
            EnableSureBtn(true);
            StopTickSure();
        }


        // The code field and its button are visible only while the switch is on.
        if(null != m_objCodeGroup)
        {
            m_objCodeGroup.SetActive(bSwitch);
        }
       
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_ModifyMail, ModifyMail);
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_ExchangeItem, ExchangeItem);
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_GetItemCode, GetCode);
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_EnableExchangeBtn, EnableExchangeBtn);
    }

    public override void OnFocus(object obj)
    {

    }

    public override void Update()
    {
        // 更新获取验证码倒计时
        if (m_fCheckCodeTime > 0.0f)
        {
            // A tick fires after more than one real second since the last one and resets the tick
            // time to now. Example: with no ini entry the label counts 30, 29 and so on, and after
            // 30 ticks the count reaches 0, the countdown stops and the button is unlocked with an
            // empty label.
            float fTime = Time.realtimeSinceStartup - m_fCheckCodeStartTime;
            if (fTime > 1.0f)
            {
                m_fCheckCodeStartTime = Time.realtimeSinceStartup;
                m_fCheckCodeTime--;

                if (m_fCheckCodeTime <= 0)
                {
                    StopTickCheckCodeTime();
                    EnableCheckCodeBtn(true);
                }

                ShowCheckTip(m_fCheckCodeTime);
            }
        }

        if( m_fSureTime > 0.0f)
        {
            float fTime = Time.realtimeSinceStartup - m_fSureStartTime;
            if (fTime > 1.0f)
            {
                m_fSureStartTime = Time.realtimeSinceStartup;
                m_fSureTime--;

                if (m_fSureTime <= 0)
                {
                    StopTickSure();
                    EnableSureBtn(true);
                    ShowSureTip(0);
                }

                ShowSureTip(m_fSureTime);
            }
        }

    }

    /// <summary>
    /// Replaces this panel with the mail-binding panel, shown as a child UI.
    /// </summary>
    private void ModifyMail(object obj)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Score_Mall_Exchange);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_BindMail, EUIShowType.Child);
    }

    /// <summary>
    /// Requests the code through BuyScoreItem, then locks the code button for the
    /// "socremall"/"check" timeout, 30 seconds by default.
    /// </summary>
    private void GetCode(object obj)
    {
        ScoreExchangeMgr.Instance.BuyScoreItem();

        float fTimeout = 30.0f;

        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            fTimeout = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("socremall", "check", 30);
        }

        EnableCheckCodeBtn(false);
        ShowCheckTip(fTimeout);
        StartTickCheckCodeTime(fTimeout);
    }

    /// <summary>
    /// Handler for the event that unlocks the confirm button; stopping the countdown first keeps
    /// Update from changing the label or button afterwards.
    /// </summary>
    private void EnableExchangeBtn(object obj)
    {
        StopTickSure();
        ShowSureTip(0);
        EnableSureBtn(true);
    }


    private void ExchangeItem(object obj)
    {
        if (null == m_CodeInput)
        {
            return;
        }

        // The switch is read again here, so the action follows its current value rather than the
        // one seen at init.
        bool bSwitch = ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.ScoreMallCheckCode);
        if (bSwitch == true)
        {
            // An empty code shows a tip and returns before the countdown, so the button stays
            // usable.
            if (string.IsNullOrEmpty(m_CodeInput.text))
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SCORE_MALL_CheckCodeEmpty, 1.0f);
                return;
            }

            ScoreExchangeMgr.Instance.ExchangeItem(m_CodeInput.text);
        }
        else
        {
            // With the switch off no code is needed and the item is bought directly.
            ScoreExchangeMgr.Instance.BuyScoreItem();
        }
       

        // Lock time for the confirm button: "socremall"/"exchange" in the ini reader, or 30
        // seconds.
        float fTimeout = 30.0f;

        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            fTimeout= GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("socremall","exchange", 30);
        }

        ShowSureTip(fTimeout);
        StartTickSureTime(fTimeout);

        EnableSureBtn(false);
    }

    private void StopTickCheckCodeTime()
    {
        // Zeroing the remaining time is what stops the tick in Update.
        m_fCheckCodeTime = 0;
    }

    private void StopTickSure()
    {
        m_fSureTime = 0;
    }  

    private void StartTickCheckCodeTime(float fSec)
    {
        // Records now as the last tick, so the first decrement comes just over a second later.
        m_fCheckCodeStartTime = Time.realtimeSinceStartup;
        m_fCheckCodeTime = fSec;
    }

    private void StartTickSureTime(float fSec)
    {
        m_fSureStartTime = Time.realtimeSinceStartup;
        m_fSureTime = fSec;
    }

    /// <summary>
    /// The label shows whole seconds left, truncated; zero or below clears it, and a missing label
    /// is skipped.
    /// </summary>
    private void ShowCheckTip(float fSec)
    {
        if (null != m_CheckCodeBtnTipLabel)
        {
            if (fSec > 0)
            {
                m_CheckCodeBtnTipLabel.text = ((int)fSec).ToString();
            }
            else
            {
                m_CheckCodeBtnTipLabel.text = string.Empty;
            }
        }
    }

    private void ShowSureTip(float fSec)
    {
        if( null != m_SureBtnTipLabel)
        {
            if (fSec > 0)
            {
                m_SureBtnTipLabel.text = ((int)fSec).ToString();
            }
            else
            {
                m_SureBtnTipLabel.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Swaps background and text sprites by name and toggles the collider so a locked button takes
    /// no clicks.
    /// </summary>
    private void EnableCheckCodeBtn(bool bEnable)
    {
        if (null != m_CheckCodeBtnBackSprite)
        {
            m_CheckCodeBtnBackSprite.spriteName = bEnable ? "BtnBack2" : "BtnBack4";
        }

        if (null != m_CheckCodeBtnFontSprite)
        {
            m_CheckCodeBtnFontSprite.spriteName = bEnable ? "Font4" : "Font9";
        }

        if (null != m_CheckCodeBtnCollider)
        {
            m_CheckCodeBtnCollider.enabled = bEnable;
        }
    }


    private void EnableSureBtn(bool bEnable)
    {
        if( null != m_SureBtnBackSprite)
        {
            m_SureBtnBackSprite.spriteName = bEnable ? "BtnBack1" : "BtnBack4";
        }

        if( null != m_SureBtnFontSprite)
        {
            m_SureBtnFontSprite.spriteName = bEnable ? "Font5" : "Font7";
        }

        if ( null != m_SureBtnCollider)
        {
            m_SureBtnCollider.enabled = bEnable;
        }
    }





}
