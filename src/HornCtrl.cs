/*
 * Shows a single horn chat message with the sender's head icon and either the text or the voice
 * control. Awake finds the child widgets by fixed paths, and ShowHorn fills them. A message that
 * fits the panel's clip is hidden after showTime, and the hide callback runs after showTime plus
 * fadeTime. Wider text starts a scroll loop: it waits HornDelayTime, tweens the text left until
 * its end shows, and repeats HornMoveCount times before hiding and calling back at once. A new
 * ShowHorn cancels every pending timer from the previous message.
 */
using UnityEngine;
using System;
using ZenmeTec;

[AddComponentMenu("welroro/CommonCtrl/HornCtrl")]
public class HornCtrl : MonoBehaviour
{
    public delegate void OnHideCallBack();

    /// <summary>
    /// Sender id of the shown message. While it is 0, head-icon clicks do nothing.
    /// </summary>
    Int64 nCharId;
    int nVip;

    public bool Visible
    {
        get
        {
            return gameObject.activeInHierarchy;
        }
        set
        {
            gameObject.SetActive(value);
        }
    }

    public Int64 CharId { get { return nCharId; } }

    UIPanel panel;

    UISprite texVipBackound;
    UISprite texVipHeadIconFore;
    UITexture texHeadIcon;

    UserHeadIconWidget headIconWidget;
    PlayerChatCtrl cboChatTextMsgCtrl;
    PlayerChatCtrl cboChatVoiceMsgCtrl;
    UIChatMsgCtrl cboChatMsgTextCtrl;

    GameObject objGuildRecruitTip;

    /// <summary>
    /// Scroll passes left before the horn hides; reloaded each time a scroll starts.
    /// </summary>
    float msgMoveCount;

    /// <summary>
    /// Container that scrolls inside the clipped panel.
    /// </summary>
    Transform transOffset;

    Transform transMsgCtrl;

    Vector3 origIconForeSize;
    Vector4 origClipRange;
    Vector3 origClipPos;

    /// <summary>
    /// Stored per message and raised when the message's timers or scroll passes run out.
    /// </summary>
    OnHideCallBack onHideCallBack;

    float totalWidth = 0;

    public void ShowHorn(ChatMsgRecord msg, float showTime, float fadeTime, OnHideCallBack onHide)
    {
        if (null == msg)
        {
            return;
        }

        Visible = true;

        nCharId = msg.fromCharId;
        // Reuses or replaces the previous head icon widget; OnDestroy releases it.
        headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget,
            msg.fromHeaderIcon, texHeadIcon);
        if (cboChatTextMsgCtrl)
        {
            cboChatTextMsgCtrl.gameObject.SetActive(msg.isText);
        }
        if (cboChatVoiceMsgCtrl)
        {
            cboChatVoiceMsgCtrl.gameObject.SetActive(!msg.isText);
        }

        PlayerChatCtrl chatCtrl = (msg.isText) ? cboChatTextMsgCtrl : cboChatVoiceMsgCtrl;
        if (chatCtrl)
        {
            //这一段代码复杂，意为，算出最大可能的换行宽度，以确保这段文字是可以接收的。
            //现在，我们将最大换行宽度设置为1000（如果这样改变量还不够多的话，只能重写UILabel类，增加支持。）
            //然后呢，适配当前的对象。
            //接下来呢，测试UIChatMsgCtrl里面提到的label，如果宽度恰好为1000。
            //这个时候，把其设置为一个比较小的值。
            //由于chatCtrl.SetMsg里面还是调用了UIChatMsgCtrl的SetChatMsg，所以会自动根据文本来进行调整。
            if ((null != cboChatMsgTextCtrl) && (null != cboChatMsgTextCtrl.TxtLabel))
            {
                cboChatMsgTextCtrl.TxtLabel.lineWidth = 1000;
            }

            chatCtrl.SetMsg(msg, true, true);
            //only text need adjust
            if (msg.isText && (null != cboChatMsgTextCtrl))
            {
                UILabel text = cboChatMsgTextCtrl.TxtLabel;
                if (null != text)
                {
                    Vector2 vNewSize = text.textRelativeSize; 
                    // The measured text width, scaled by the label's x scale, becomes the new wrap
                    // width, so the label is no wider than its text.
                    vNewSize.x *= text .gameObject.transform.localScale.x;

                    text.lineWidth = (int)vNewSize.x;

                }
            }


            // The guild tip follows the message only when a chat control was found.
            if (null != objGuildRecruitTip)
            {
                objGuildRecruitTip.SetActive(msg.isGuildRecruit);
            }
        }

        onHideCallBack = onHide;

        // All timers are cancelled by name, so timers from an earlier message cannot hide this one
        // early or restart its scroll.
        CancelInvoke("OnShowInvoke");
        CancelInvoke("OnHideInvoke");
        CancelInvoke("DelayBeginMoveMsgCtrlInvoke");
        CancelInvoke("DelayEndMoveMsgCtrlInvoke");

        bool bBeginMove = BeginMoveMsgCtrl();

        // A short message gets fixed timers. A scrolling one is hidden by OnTweenEnd after its
        // last pass instead.
        if (!bBeginMove)
        {
            CancelInvoke("OnShowInvoke");
            CancelInvoke("OnHideInvoke");
            Invoke("OnShowInvoke", showTime);
            Invoke("OnHideInvoke", showTime + fadeTime);
        }
      
    }

    /// <summary>
    /// Despite the names, this method hides the horn, and OnHideInvoke only raises the callback.
    /// </summary>
    void OnShowInvoke()
    {
        Visible = false;
    }

    void OnHideInvoke()
    {
        if (onHideCallBack != null)
        {
            onHideCallBack();
        }
    }

    void Awake()
    {

        // These paths must match the hierarchy. A missing child leaves its field null, and the
        // code that needs it is skipped.
        panel = NGUITools.FindChildComponent<UIPanel>(gameObject, "MsgCtrl/TextInfo/MsgPanel");

        texVipBackound = NGUITools.FindChildComponent<UISprite>(gameObject, "Back/HornBack");

        texVipHeadIconFore = NGUITools.FindChildComponent<UISprite>(gameObject, "HeadIcon/HeadIconFore");

        texHeadIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "HeadIcon/HeadIconTex");

        cboChatTextMsgCtrl = NGUITools.FindChildComponent<PlayerChatCtrl>(gameObject, "MsgCtrl/TextInfo");

        cboChatVoiceMsgCtrl = NGUITools.FindChildComponent<PlayerChatCtrl>(gameObject, "MsgCtrl/VoiceInfo");

        cboChatMsgTextCtrl = NGUITools.FindChildComponent<UIChatMsgCtrl>(gameObject, "MsgCtrl/TextInfo/MsgPanel/Offset/ChatMsg");

        objGuildRecruitTip = NGUITools.FindChild(gameObject, "MsgCtrl/TextInfo/Guild");
        if ( null != objGuildRecruitTip)
        {
            objGuildRecruitTip.SetActive(false);
        }

        if (null != cboChatTextMsgCtrl)
        {
            cboChatTextMsgCtrl.AutoSetMsgPos = false;
            cboChatTextMsgCtrl.AutoSetVipNameTagPos = true;
        }
        if (null != cboChatVoiceMsgCtrl)
        {
            cboChatVoiceMsgCtrl.AutoSetMsgPos = false;
            cboChatVoiceMsgCtrl.AutoSetVipNameTagPos = true;
        }

        GameObject o = NGUITools.FindChild(gameObject, "MsgCtrl/TextInfo/MsgPanel/Offset");
        if (null != o)
        {
            transOffset = o.transform;
        }

        GameObject obj = NGUITools.FindChild(gameObject, "MsgCtrl");
        if (null != obj)
        {
            transMsgCtrl = obj.transform;
        }

    }

    /// <summary>
    /// Records the icon's original scale and the panel's clip range and position, and resets the
    /// text chat control.
    /// </summary>
    public void InitCtrl()
    {
        if (null != texVipHeadIconFore)
        {
            origIconForeSize = texVipHeadIconFore.gameObject.transform.localScale;
        }

        if (null != cboChatTextMsgCtrl)
        {
            cboChatTextMsgCtrl.ResetChatMsgCtrl(cboChatMsgTextCtrl);
        }

        if (null != panel)
        {
            origClipRange = panel.clipRange;
            origClipPos = panel.gameObject.transform.localPosition;
        }
    }

    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }

	void OnClickHeadIcon()
    {
        // Clicks are ignored when there is no sender id or while in the dance room.
        if (this.CharId == 0)
            return;

        if (MusicDemoMain.InDanceRoom)
            return;

        BusinessCardMgr.Instance.ShowBusinessCard(this.CharId, true);
    }

/************************************************************************************/
    bool BeginMoveMsgCtrl()
    {
        // Returns false, so ShowHorn falls back to its timers, when the panel or offset is missing
        // or the text fits within the clip width. Otherwise it loads the pass count (default 3)
        // and schedules the first pass.
        if (null == panel || null == transOffset)
        {
            return false;
        }

        //终止该对象的动画
        TweenPosition tp = transOffset.GetComponent<TweenPosition>();
        if (tp)
        {
            // Any running scroll is finished and stopped, and the text is returned to the start
            // before it is measured.
            tp.Sample(1.0f, true);
            tp.enabled = false;
        }
        transOffset.localPosition = Vector3.zero;

        Vector3 vmsgSize = NGUIMath.CalculateRelativeWidgetBounds(transOffset).size;

        //如果没有放满可裁剪巨大里面的大小，直接返回需要大小
        if (vmsgSize.x <= panel.clipRange.z)
        {
            return false;
        }

        msgMoveCount = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("Chat", "HornMoveCount", 3);
        DoDelayBeginMoveMsgCtrl();

        return true;
    }

    void DoDelayBeginMoveMsgCtrl()
    {
        IniReader iniReader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        float delayTime = iniReader.GetFloat("Chat", "HornDelayTime", 2f);
        CancelInvoke("DelayBeginMoveMsgCtrlInvoke");
        CancelInvoke("DelayEndMoveMsgCtrlInvoke");
        Invoke("DelayBeginMoveMsgCtrlInvoke", delayTime);
    }

    /// <summary>
    /// Scrolls from the start by the overflow plus 30 units, so the end of the text is fully
    /// visible: text 500 wide in a 300 clip moves 230 left. The speed comes from the client
    /// config's fNoticeSpeed, replaced by the ini's HornMoveSpeed when that is set.
    /// </summary>
    void DelayBeginMoveMsgCtrlInvoke()
    {
        if (null == panel || null == transOffset)
        {
            return;
        }

        Vector3 vmsgSize = NGUIMath.CalculateRelativeWidgetBounds(transOffset).size;
        Vector3 vBeginPos = Vector3.zero;
        Vector3 vEndPos = Vector3.zero;

        float fBackup = panel.clipRange.z;
        if (vmsgSize.x > panel.clipRange.z)
        {
            float fOffset = 30;
            fBackup = (vmsgSize.x - panel.clipRange.z + fOffset);
        }

        vEndPos.x -= fBackup;
        double fSpeed = GlobalScriptInstanceMgr.Instance._DataLoader.GetClientCfg().chatOption.fNoticeSpeed;
        IniReader iniReader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        fSpeed = iniReader.GetFloat("Chat", "HornMoveSpeed", (float)fSpeed);
        MoveMsgCtrl((float)fSpeed, vBeginPos, vEndPos);
    }

    void MoveMsgCtrl(float speed, Vector3 beginPos, Vector3 endPos)
    {
        if (null == panel || null == transOffset)
        {
            return;
        }

        // Duration is distance divided by speed, so 230 units at 100 per second takes 2.3 s.
        float fHornDelay = (beginPos - endPos).magnitude / speed;
        transOffset.localPosition = beginPos;

        TweenPosition.Begin(
            transOffset.gameObject,
            fHornDelay,
            endPos,
            OnTweenEnd);
    }

    void OnTweenEnd(UITweener t)
    {
        if (null == panel || null == transOffset)
        {
            return;
        }

        // With a count of 3, passes end at 2, 1 and 0, and the third pass hides the horn and
        // raises the callback immediately. A configured count of 0 or less still stops after the
        // first pass.
        --msgMoveCount;
        if (msgMoveCount <= 0)
        {
            this.OnShowInvoke();
            this.OnHideInvoke();
        }
        else
        {
            //至滚动结束
            DoDelayEndMoveMsgCtrl();
        }
    }

    void DoDelayEndMoveMsgCtrl()
    {
        IniReader iniReader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        float delayTime = iniReader.GetFloat("Chat", "HornDelayTime", 2f);
        CancelInvoke("DelayEndMoveMsgCtrlInvoke");
        Invoke("DelayEndMoveMsgCtrlInvoke", delayTime);
    }

    /// <summary>
    /// Snaps the text back and schedules the next pass after another delay, so each pass pauses at
    /// both ends.
    /// </summary>
    void DelayEndMoveMsgCtrlInvoke()
    {
        transOffset.localPosition = Vector3.zero;

        DoDelayBeginMoveMsgCtrl();
    }
}
