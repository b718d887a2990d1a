/*
 * Turns a press-and-hold NGUI button into a voice recorder backed by the SoundRecord component on
 * /CommonScript/Chat. Pressing starts recording. Dragging up past a configured distance cancels
 * it. Dragging back below that distance starts recording again. Releasing ends it. currState holds
 * Recording, Cancel or End and is broadcast through PublicUI_ShowCountMobile after changes. When
 * SoundRecord reports a finished clip, OnRecordSoundEnd sends its key to chat, friend mail, the
 * business card editor or the close-friend and lover events, depending on uiType.
 */
using UnityEngine;

[AddComponentMenu("welroro/CommonCtrl/SoundRecordButtonCtrl")]
public class SoundRecordButtonCtrl : MonoBehaviour
{
    private SoundRecord m_SoundRecord;
    private DynamicUI m_DynamicUI;

    public enum RecordState
    {
        Recording   = 0,
        Cancel      = 1,
        End         = 2,
    }

    public enum RecordUIType
    {
        Chat            = 0,
        Friend          = 1,
        Mini            = 2,
        BusinessCard    = 3,
        CloseFriend     = 4,
        Lover           = 5,
    }

    public RecordUIType uiType;

    /// <summary>
    /// The state starts as End, so OnDisable does nothing unless a recording or a cancel is in
    /// progress.
    /// </summary>
    RecordState currState = RecordState.End;
    Vector2 vBeginPos = Vector2.zero;
    Vector2 vEndPos = Vector2.zero;
    float cancelYValue;
    GameObject objPressTip;
    GameObject objReleaseTip;

    void Start()
    {
        GameObject Chat = GameObject.Find("/CommonScript/Chat");
        if (null != Chat)
        {
            m_SoundRecord = Chat.GetComponent<SoundRecord>();
        }
        m_DynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        // The cancel threshold is in UI root units, read from the ini section SoundRecorder key
        // CancelYValue, with 30 as the default.
        cancelYValue = reader.GetInt("SoundRecorder", "CancelYValue", 30);
    }

    void OnDisable()
    {
        // Disabling the button mid-recording ends the recording with a zero delay for the state
        // broadcast.
        if (currState != RecordState.End)
        {
            EndRecord(0);
        }
    }

    void OnPress(bool isPressed)
    {
        if (null == m_SoundRecord)
        {
            return;
        }

        float delayTime;
        if (isPressed)
        {
            // Both points are set to the press position so that later drag deltas add up from
            // there.
            vEndPos = vBeginPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            BeginRecord();
        }
        else
        {
            // Invoke reads this delay in seconds, so the End state is broadcast one second after
            // release.
            delayTime = 1.0f;
            EndRecord(delayTime);
        }

        // The tips swap whatever the result of BeginRecord: the press tip shows while the button
        // is up, the release tip while it is held.
        if (null != objPressTip)
        {
            objPressTip.SetActive(!isPressed);
        }

        if (null != objReleaseTip)
        {
            objReleaseTip.SetActive(isPressed);
        }
    }

    void OnDrag(Vector2 delta)
    {
        // vEndPos adds up the screen-space drag deltas, and the vertical distance is converted to
        // UI root height before the comparison. With a threshold of 30, rising 40 units cancels,
        // and dropping back to 30 or below starts recording again.
        vEndPos = vEndPos + delta;
        float realDeltaY = vEndPos.y - vBeginPos.y;
        realDeltaY = GlobalScriptInstanceMgr.Instance._UIAutoAlignRoot.Screen2RootH(realDeltaY);
        if (realDeltaY > cancelYValue)
        {
            if (currState != RecordState.Cancel)
            {
                CancelRecord();
            }
        }
        else
        {
            if (currState != RecordState.Recording)// 激活录音
            {
                BeginRecord();
            }
        }
    }

    void BeginRecord()
    {
        if (null == m_SoundRecord)
        {
            return;
        }

        CommonHeader.EVOICE_TYPE type = CommonHeader.EVOICE_TYPE.COMMON;
        // Chat and Mini recordings start only if PlayerChat's check passes.
        if ((uiType == RecordUIType.Chat)
            || (uiType == RecordUIType.Mini))
        {
            if (!PlayerChat.Instance.OnSoundRecordBeginCheck())
            {
                return;
            }
            type = CommonHeader.EVOICE_TYPE.COMMON;
        }
        else if (uiType == RecordUIType.Friend)
        {
            if ((null == m_DynamicUI.FriendMainUI) || !m_DynamicUI.FriendMainUI.IsActive()
                || (null == m_DynamicUI.FriendMainUI.voiceMailBoxPanel))
            {
                return;
            }
            long charId = m_DynamicUI.FriendMainUI.voiceMailBoxPanel.CurrSelCharId;
            // A friend recording needs a selected character id above zero that is not the player's
            // own.
            if (charId <= 0 || charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
            {
                return;
            }
            type = CommonHeader.EVOICE_TYPE.FRIEND;
        }
        else if (uiType == RecordUIType.BusinessCard)
        {
            type = CommonHeader.EVOICE_TYPE.KEEP;
        }
        else if (uiType == RecordUIType.CloseFriend)
        {
            type = CommonHeader.EVOICE_TYPE.KEEP;
        }
        else if (uiType == RecordUIType.Lover)
        {
            type = CommonHeader.EVOICE_TYPE.KEEP;
        }
  
        // The state is set only after every check passes, so a refused start leaves currState
        // unchanged.
        currState = SoundRecordButtonCtrl.RecordState.Recording;
        m_SoundRecord.StartRecord(OnSoundRecording, OnRecordSoundEnd, type);
        EventMgr.Instance.FireEvent(EEventType.PublicUI_ShowCountMobile, currState);
    }

    void CancelRecord()
    {
        if (null == m_SoundRecord)
        {
            return;
        }

        currState = SoundRecordButtonCtrl.RecordState.Cancel;
        m_SoundRecord.CancelRecord();
        EventMgr.Instance.FireEvent(EEventType.PublicUI_ShowCountMobile, currState);
    }

    void EndRecord(float delaySendStateMS)
    {
        if (null == m_SoundRecord)
        {
            return;
        }

        currState = SoundRecordButtonCtrl.RecordState.End;
        // The delayed broadcast reads currState when it fires, so a new press inside the delay
        // broadcasts that newer state instead.
        Invoke("DelaySendCountMobileState", delaySendStateMS);

        m_SoundRecord.EndRecord(true);
    }

    void DelaySendCountMobileState()
    {
        EventMgr.Instance.FireEvent(EEventType.PublicUI_ShowCountMobile, currState);
    }

    public void OnSoundRecording(float time)
    {
        EventMgr.Instance.FireEvent(EEventType.PublicUI_SetSoundCountdown, time);
    }

    public void OnRecordSoundEnd(string szNameKey)
    {
        // The End state is broadcast at once here, separately from the delayed broadcast started
        // in EndRecord.
        currState = RecordState.End;
        EventMgr.Instance.FireEvent(EEventType.PublicUI_ShowCountMobile, currState);

        if ((uiType == RecordUIType.Chat)
            || (uiType == RecordUIType.Mini))
        {
            ECHAT_CHANNEL chatchannel = PlayerChat.Instance.ChatChannel;
            if (uiType == RecordUIType.Mini)
            {
                // Mini always posts to the room channel. Chat uses the player's current channel.
                chatchannel = ECHAT_CHANNEL.CHAT_CHANNEL_ROOM;
            }
            PlayerChat.Instance.OnRecordSoundEnd(szNameKey, chatchannel);
        }
        else if (uiType == RecordUIType.Friend)
        {
            FriendLogicMain.Instance.OnRecordSoundEnd(szNameKey);
        }
        else if (uiType == RecordUIType.BusinessCard)
        {
            // The voice key is stored only while the business card window and its editor exist and
            // the window is active.
            if (null != m_DynamicUI.BusinessCard
                && null != m_DynamicUI.BusinessCard.businessCardEditor
                && m_DynamicUI.BusinessCard.IsActive())
            {
                m_DynamicUI.BusinessCard.businessCardEditor.VoiceMessage = szNameKey;
            }
        }
        else if (uiType == RecordUIType.CloseFriend)
        {
            EventMgr.Instance.FireEvent(EEventType.CloseFriend_RecordVoiceMessage, szNameKey);
        }
        else if (uiType == RecordUIType.Lover)
        {
            EventMgr.Instance.FireEvent(EEventType.Lover_RecordVoiceMessage, szNameKey);
        }
    }

    void Awake()
    {
        // The release tip starts hidden. The press tip keeps whatever state it was given in the
        // scene.
        objPressTip = NGUITools.FindChild(gameObject, "PressTip");
        objReleaseTip = NGUITools.FindChild(gameObject, "ReleaseTip");
        if (null != objReleaseTip)
        {
            objReleaseTip.SetActive(false);
        }
    }
}
