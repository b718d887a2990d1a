/*
 * Drives the create-room dialog. OnInitMainUI registers five EventMgr handlers, looks up widgets
 * under m_strUIRoot, and seeds RoomListMgrNew.Instance.CreateRoomData with a channel chosen by
 * freshman status, watch turned on and the room name. OnDestroyUI unregisters the same five
 * handlers and clears the wedding flags, so the two methods must stay paired. The static wedding
 * flag, set through bCreateWeddingRoom before the dialog opens, switches to a layout that hides
 * the channel popup, instruction label and watch switch. GetRoomName and GetRandPwd read back the
 * entered values, or an empty string when a widget is missing.
 */
using UnityEngine;

public class GUICreateRoom:GUIBase {

    private UIInput m_PwdInput = null;
    private UILabel m_RoomChannelTip = null;
    private GameObject m_objChannelList = null;
    private UILabel m_ChannelText = null;
    private GameObject m_objWatchGroup = null;
    private UISprite m_WatchSprite = null;
    private UISprite m_SwitchSprite = null;
    private GameObject m_objDown = null;
    private UILabel m_RoomNameLabel = null;

    public GUICreateRoom()
    {
    }
    /// <summary>
    /// Static, so it carries across instances; it has to be set before OnInitMainUI and is reset in
    /// OnDestroyUI.
    /// </summary>
    private static bool m_bCreateWeddingRoom = false;
    public static void bCreateWeddingRoom(bool b) { m_bCreateWeddingRoom = b; }
    public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
    {
        // Each registration here has a matching UnRegisterEvent in OnDestroyUI; adding one without
        // the other leaves a handler attached after the dialog closes.
        EventMgr.Instance.RegisterEvent(EEventType.CreateRoom_RandPwd, UpdateRandLabelPasswordLabel);
        EventMgr.Instance.RegisterEvent(EEventType.CreateRoom_VisiableChannel, VisiableChannelList);
        EventMgr.Instance.RegisterEvent(EEventType.CreateRoom_UpdateChannelText, UpdateChannelText);
        EventMgr.Instance.RegisterEvent(EEventType.CreateRoom_UpdateSwitchPassState, UpdateSwitchPassState);
        EventMgr.Instance.RegisterEvent(EEventType.CreateRoom_UpdateSwitchWatch, UpdateWatch);
        // Paired with ReadRoomName(false) in OnDestroyUI.
        if (RoomListMgrNew.Instance.CreateRoomData != null)
            RoomListMgrNew.Instance.CreateRoomData.ReadRoomName(true);

        m_objWatchGroup = GameObject.Find(m_strUIRoot + "/Main/LockInstall/LookSwitch");
        m_objChannelList = GameObject.Find(m_strUIRoot + "/Main/ChannelInstall/List");
        m_objDown = GameObject.Find(m_strUIRoot + "/Main/ChannelInstall/Popup/DownButton");
        GameObject pInputPwd = null;
        pInputPwd = GameObject.Find(m_strUIRoot + "/Main/LockInstall/Input");
        if (null != pInputPwd)
        {
            m_PwdInput = pInputPwd.GetComponent<UIInput>();
        }
        pInputPwd = GameObject.Find(m_strUIRoot + "/Main/ChannelInstall/InstruLabel");
        if (null != pInputPwd)
        {
            m_RoomChannelTip = pInputPwd.GetComponent<UILabel>();
        }
        pInputPwd = GameObject.Find(m_strUIRoot + "/Main/NameInstall/Input/Label");
        if (null != pInputPwd)
        {
            m_RoomNameLabel = pInputPwd.GetComponent<UILabel>();
        }
        if (null != m_RoomNameLabel)
        {
            m_RoomNameLabel.text = RoomListMgrNew.Instance.CreateRoomData.RoomName;
        }
        pInputPwd = GameObject.Find(m_strUIRoot + "/Main/ChannelInstall/Popup/Label");
        if (null != pInputPwd)
        {
            m_ChannelText = pInputPwd.GetComponent<UILabel>();
        }
        pInputPwd = GameObject.Find(m_strUIRoot + "/Main/LockInstall/LockSwitch/Background");
        if (null != pInputPwd)
        {
            m_SwitchSprite = pInputPwd.GetComponent<UISprite>();
        }
        pInputPwd = GameObject.Find(m_strUIRoot + "/Main/LockInstall/LookSwitch/Background");
        if (null != pInputPwd)
        {
            m_WatchSprite = pInputPwd.GetComponent<UISprite>();
        }
        // Starts with the channel list hidden, passing a boxed false through the same handler the
        // event uses.
        VisiableChannelList(false);
        // Freshmen are fixed to the NOVICE channel, shown a tip formatted with FRESHMAN_LIMIT, and
        // lose the dropdown button so the channel cannot be changed; everyone else gets FREE and
        // an empty tip.
        if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsFreshman)
        {
            RoomListMgrNew.Instance.SelectCreateRoomChannel(ZenmeTec.RoomChannel.NOVICE);
            string szTipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ROOM_LIST_NEW_TIP);
            string strText = StringFormat.Format(szTipText, CommonHeader.FRESHMAN_LIMIT);
            SetTipText(strText);
            if (null != m_objDown)
            {
                m_objDown.SetActive(false);
            }
        }
        else
        {
            RoomListMgrNew.Instance.SelectCreateRoomChannel(ZenmeTec.RoomChannel.FREE);
            SetTipText(string.Empty);
        }
        // Watching defaults to on for each new room.
        if (RoomListMgrNew.Instance.CreateRoomData != null)
            RoomListMgrNew.Instance.CreateRoomData.IsWatch = true;
        // The argument is ignored; the lock sprite is set from the current LockState.
        UpdateSwitchPassState(0);

        // 观众可见区按钮
        if (null != m_objWatchGroup)
        {
            // The watch switch is visible only when GetWatchCount() is above zero, so a count of 0
            // hides it.
            m_objWatchGroup.SetActive(
                GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetWatchCount() > 0);
        }

        // Runs last so the wedding layout overrides the watch-group visibility set just above.
        InitCreateWeddingRoomData();
    }

    public override void OnDestroyUI()
    {
        RoomListMgrNew.Instance.CreateRoomData.ReadRoomName(false);
        EventMgr.Instance.UnRegisterEvent(EEventType.CreateRoom_RandPwd, UpdateRandLabelPasswordLabel);
        EventMgr.Instance.UnRegisterEvent(EEventType.CreateRoom_VisiableChannel, VisiableChannelList);
        EventMgr.Instance.UnRegisterEvent(EEventType.CreateRoom_UpdateChannelText, UpdateChannelText);
        EventMgr.Instance.UnRegisterEvent(EEventType.CreateRoom_UpdateSwitchPassState, UpdateSwitchPassState);
        EventMgr.Instance.UnRegisterEvent(EEventType.CreateRoom_UpdateSwitchWatch, UpdateWatch);

        // Both the static flag and the manager's flag are cleared so the next dialog opens in the
        // normal layout.
        m_bCreateWeddingRoom = false; // 摧毁时重置婚恋房间标志
        RoomListMgrNew.Instance.bCreateWeddingRoom = false;
    }

    public override void OnFocus(object obj)
    {
    }
    #region CreateWeddingRoomSwitch
    private GameObject m_ojbWeddingTitle;
    private GameObject m_objPopup;
    private GameObject m_objLevelLimitTxt;
    /// <summary>
    /// In normal mode only the wedding title is hidden. In wedding mode all four objects must be
    /// found, otherwise nothing changes, including the title.
    /// </summary>
    private void InitCreateWeddingRoomData()
    {
        m_ojbWeddingTitle = GameObject.Find(m_strUIRoot + "/Main/ChannelInstall/WeddingRoomGroup");
        if (!m_bCreateWeddingRoom)
        {
            if (m_ojbWeddingTitle != null) m_ojbWeddingTitle.SetActive(false);
            return;
        }

        m_objPopup = GameObject.Find(m_strUIRoot + "/Main/ChannelInstall/Popup");
        m_objLevelLimitTxt = GameObject.Find(m_strUIRoot + "/Main/ChannelInstall/InstruLabel");

        if (m_objPopup == null || m_ojbWeddingTitle == null || m_objWatchGroup == null || m_objLevelLimitTxt == null)
            return;
        m_objWatchGroup.SetActive(false);
        m_objPopup.SetActive(false);
        m_objLevelLimitTxt.SetActive(false);
        m_ojbWeddingTitle.SetActive(true);
    }
    #endregion

    /// <summary>
    /// Expects a boxed bool; null is ignored and any other type throws InvalidCastException on the
    /// cast.
    /// </summary>
    private void UpdateWatch(object obj)
    {
        if (obj == null || null == m_WatchSprite)
            return;
        bool value = (bool)obj;
        m_WatchSprite.spriteName = value ? "ON" : "OFF";
    }

    private void UpdateSwitchPassState(object obj)
    {
        if (null == m_SwitchSprite || RoomListMgrNew.Instance.CreateRoomData == null)
        {
            return;
        }
        // LockState 1 shows "ON"; any other value shows "OFF".
        m_SwitchSprite.spriteName = (RoomListMgrNew.Instance.CreateRoomData.LockState == 1 ? "ON" : "OFF");
    }

    /// <summary>
    /// A channel other than FREE or NOVICE leaves the label empty.
    /// </summary>
    private void UpdateChannelText(object obj)
    {
        if (null == m_ChannelText || RoomListMgrNew.Instance.CreateRoomData == null)
        {
            return;
        }
        string szName = string.Empty;
        switch (RoomListMgrNew.Instance.CreateRoomData.RoomChannel)
        {
            case ZenmeTec.RoomChannel.FREE:
                {
                    szName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ROOM_LIST_FREE);
                }
                break;
            case ZenmeTec.RoomChannel.NOVICE:
                {
                    szName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ROOM_LIST_NEW);
                }
                break;
        }
        m_ChannelText.text = szName;
    }
    /// <summary>
    /// Expects a boxed bool; null leaves the list as it is.
    /// </summary>
    private void VisiableChannelList(object obj)
    {
        if (obj == null)
        {
            return;
        }
        bool bVisiable = (bool)obj;
        if (null != m_objChannelList)
        {
            m_objChannelList.SetActive(bVisiable);
        }
    }
    /// <summary>
    /// Expects the generated password as a string; it replaces whatever is in the input.
    /// </summary>
    private void UpdateRandLabelPasswordLabel(object obj)
    {
        if (null == m_PwdInput || obj == null)
            return;
        m_PwdInput.text = (string)obj;
    }

    public string GetRoomName()
    {
        if (null == m_RoomNameLabel)
        {
            return string.Empty;
        }
        return m_RoomNameLabel.text;
    }

    /// <summary>
    /// Returns the input's current text, which the user may have edited after a random fill.
    /// </summary>
    public string GetRandPwd()
    {
        if (null == m_PwdInput)
        {
            return string.Empty;
        }
        return m_PwdInput.text;
    }

    /// <summary>
    /// Does nothing when the instruction label was not found.
    /// </summary>
    private void SetTipText(string strText)
    {
        if (null == m_RoomChannelTip)
        {
            return;
        }
        m_RoomChannelTip.text = strText;
    }
}
