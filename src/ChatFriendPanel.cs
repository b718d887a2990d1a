/*
 * Drives the contact list column of the chat window. Awake locates the list and background clip
 * panels under fixed child paths. InitCtrl records their original positions, scales and clip
 * ranges, then subscribes to size-change and room-member events. Each resize, whether from the
 * slider distance or from an event, rebuilds the clip ranges from those recorded originals rather
 * than from the current values, so repeated resizes don't pile up. Contact updates are filtered to
 * the chat type the contact manager currently shows, some types are sorted in place, and the
 * result is handed to ChatFriendList to redraw.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Chat/ChatFriendPanel")]
public class ChatFriendPanel : MonoBehaviour
{
    private bool isPanelShow;
    private Vector3 vPanelOffsetBegin; // 起始的位置偏移
    private Vector3 vPanelOffsetEnd; // 结束的位置偏移
    private Vector3 vMsgCounterTipPos; // 消息计数提示的位置
    private Vector3 vContactBtnOrigPos; // 联系人按钮的位置，用于好友伸缩功能
    //-------------------------------------------------------
    private UIPanel cboFriendPanel;
    private UIDraggablePanel cboFriendDragPanel;
    private GameObject objFriendPanel;
    private Vector3 vFriendPanelOrigPos; // 初始的位置偏移
    /// <summary>
    /// NGUI clip range as (centre x, centre y, width, height), captured once in DoStart;
    /// OnSizeFriendPanel derives the resized list range from this copy, never from the panel's
    /// current range.
    /// </summary>
    private Vector4 vFriendPanelOrigClipRange;
    //-------------------------------------------------------
    private UIPanel cboFriendBackPanel;
    private GameObject objFriendBackPanel;
    private Vector3 vFriendBackPanelOrigPos; // 初始的位置偏移
    private Vector4 vFriendBackPanelOrigClipRange;
    private GameObject objFriendBackPanelBack;
    private Vector3 vFriendBackPanelBackOrigPos;
    private Vector3 vFriendBackPanelBackOrigScale;
	/// <summary>
	/// Public, but Awake overwrites it with whatever the lookup under
	/// FriendListClipPanel/FriendListOffset returns; each use below checks it before calling into
	/// it.
	/// </summary>
	public ChatFriendList cboChatFriendList;
    private UIDraggablePanel m_DragPanel = null;
    /// <summary>
    /// 组件初始化时调用。
    /// </summary>
    private void Awake()
    {
        // Lookups use fixed paths under this object; later code checks each of these fields for
        // null before touching it.
        objFriendPanel = NGUITools.FindChild(this.gameObject, "FriendListClipPanel/FriendListOffset");
        cboFriendPanel = NGUITools.FindChildComponent<UIPanel>(this.gameObject, "FriendListClipPanel");
        cboFriendDragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(this.gameObject, "FriendListClipPanel");
        objFriendBackPanel = NGUITools.FindChild(this.gameObject, "FriendBackClipPanel/FriendBackOffset");
        cboFriendBackPanel = NGUITools.FindChildComponent<UIPanel>(this.gameObject, "FriendBackClipPanel");
        objFriendBackPanelBack = NGUITools.FindChild(this.gameObject, "FriendBackClipPanel/FriendBackOffset/FriendsBack/FriendsBack");
        cboChatFriendList = NGUITools.FindChildComponent<ChatFriendList>(this.gameObject, "FriendListClipPanel/FriendListOffset");
    }

    /// <summary>
    /// Order matters: DoStart records the original layout first, so the handlers registered
    /// afterwards never resize from unset (zero) originals. OnDestroy removes the same three
    /// handlers from the global EventMgr.
    /// </summary>
    public void InitCtrl()
    {
        this.DoStart();
        EventMgr.Instance.RegisterEvent(EEventType.ChatPanelSizeChange, OnSizeChange);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_AddMember, AddObserver);
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_DelMember, DelObserver);
    }

    public void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.ChatPanelSizeChange, OnSizeChange);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_AddMember, AddObserver);
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_DelMember, DelObserver);
    }

    private void AddObserver(object obj)
    {
        // Only room chats react to member changes; a payload that is not a ChatContactInfo is
        // ignored.
        if (ChatContactInfoMgr.Instance.ChatType != EChatType.Room || null == cboChatFriendList)
        {
            return;
        }

        ChatContactInfo info = obj as ChatContactInfo;
        if (info == null)
        {
            return;
        }

        // Re-applies the current slider distance to the clip ranges before the list is rebuilt
        // with the new member.
        ResetPannel();

        if (null != cboChatFriendList)
        {
            cboChatFriendList.RefreshFriendList(ChatContactInfoMgr.Instance.GetContactInfoList(ChatContactInfoMgr.Instance.ChatType));
        }
    }

    private void DelObserver(object obj)
    {
        if (ChatContactInfoMgr.Instance.ChatType != EChatType.Room || null == cboChatFriendList)
        {
            return;
        }
        if (obj == null)
        {
            return;
        }
        // Unboxes the payload as a long; a boxed value of any other type, an int for instance,
        // throws InvalidCastException here. Unlike AddObserver, this path does no panel reset
        // before the refresh.
        long info = (long)obj;

        if (null != cboChatFriendList)
        {
            cboChatFriendList.RefreshFriendList(ChatContactInfoMgr.Instance.GetContactInfoList(ChatContactInfoMgr.Instance.ChatType));
        }
    }

    /// <summary>
    /// 执行初始化操作。
    /// </summary>
    private void DoStart()
    {
        // 记录初始的位置偏移
        if (null != objFriendPanel)
            vPanelOffsetBegin = objFriendPanel.transform.localPosition;

        // 初始背景面板
        if (null != objFriendBackPanelBack)
            objFriendBackPanelBack.SetActive(true);

        // 记录最终的偏移
        GameObject objOffsetEnd = NGUITools.FindChild(this.gameObject, "FriendsOffsetEnd");
        if (null != objOffsetEnd)
            vPanelOffsetEnd = objOffsetEnd.transform.localPosition;

        // SendMessage makes the drag panel run its Start now, before the clip values below are
        // read; DontRequireReceiver keeps this silent when nothing handles it.
        if (null != cboFriendDragPanel)
            cboFriendDragPanel.SendMessage("Start", SendMessageOptions.DontRequireReceiver);

        // 记录原始的剪裁信息
        if (null != cboFriendPanel)
        {
            vFriendPanelOrigPos = cboFriendPanel.gameObject.transform.localPosition;
            vFriendPanelOrigClipRange = cboFriendPanel.clipRange;

            // Publishes the unmodified list clip range through a static on ChatFriendList, so
            // every instance sees the value from whichever panel initialised last.
            ChatFriendList.vOrigClipRange = vFriendPanelOrigClipRange;
        }
        if (null != cboFriendBackPanel)
        {
            vFriendBackPanelOrigPos = cboFriendBackPanel.gameObject.transform.localPosition;
            vFriendBackPanelOrigClipRange = cboFriendBackPanel.clipRange;
        }
        if (null != objFriendBackPanelBack)
        {
            vFriendBackPanelBackOrigPos = objFriendBackPanelBack.transform.localPosition;
            vFriendBackPanelBackOrigScale = objFriendBackPanelBack.transform.localScale;
        }

        // Applies the current slider distance at once, so the panel starts at the size the slider
        // already has.
        ResetPannel();
    }

    /// <summary>
    /// Max marks 'nothing seen yet', so the first CheckChatTypeChange with any other type resets
    /// the list.
    /// </summary>
    EChatType  lastChatType = EChatType.Max; 

    /// <summary>
    /// Calls ResetPanelMove only when the shown chat type differs from the last one seen, then
    /// remembers the new type; repeated refreshes of the same type leave the list's movement as it
    /// is.
    /// </summary>
    void CheckChatTypeChange(EChatType eType)
    {
        if (null != cboChatFriendList && lastChatType != eType)
        {
            cboChatFriendList.ResetPanelMove();
            lastChatType = eType;
        }
    }

    public void UpdateChatToList(object param)
    {
        EChatType eType = ChatContactInfoMgr.Instance.ChatType;

        // Friend, Attention, Dance and Relation lists are insertion-sorted with CompareLimit
        // before display; other types are shown in the order the manager returns.
        if (eType == EChatType.Friend ||
            eType == EChatType.Attention ||
            eType == EChatType.Dance ||
            eType == EChatType.Relation)
        {
            NGUITools.InsertionSort<ChatContactInfo>(ChatContactInfoMgr.Instance.GetContactInfoList(eType), ChatContactInfo.CompareLimit);
        }

        CheckChatTypeChange(eType);

        if (null != cboChatFriendList)
        {
            cboChatFriendList.RefreshFriendList(ChatContactInfoMgr.Instance.GetContactInfoList(eType));
        }
    }
    /// <summary>
    /// 更新聊天列表
    /// </summary>
    public void UpdateChatToListPostion()
    {
        EChatType eType = ChatContactInfoMgr.Instance.ChatType;

        if (eType == EChatType.Friend || eType == EChatType.Attention || eType == EChatType.Dance || eType == EChatType.Relation)
        {
            NGUITools.InsertionSort<ChatContactInfo>(ChatContactInfoMgr.Instance.GetContactInfoList(eType), ChatContactInfo.CompareLimit);
        }

        CheckChatTypeChange(eType);

        if (null != cboChatFriendList)
        {
            // Same filtering and sorting as UpdateChatToList, but the list goes to
            // RefreshFriendListPos instead of RefreshFriendList.
            cboChatFriendList.RefreshFriendListPos(ChatContactInfoMgr.Instance.GetContactInfoList(eType));
        }
    }

    public void Reposition()
    {
        if (null != cboChatFriendList)
        {
        }
    }

    public void AddChatToList(object param)
    {
        // The payload is dropped unless it carries Info and its eType equals the type currently
        // shown. The contact's fields are copied into the manager, and the list is then redrawn
        // from the manager's list fetched with the extra true argument.
        UpdateContact ar = param as UpdateContact;
        if (ar == null || ar.Info == null)
        {
            return;
        }
        if (ar.eType != ChatContactInfoMgr.Instance.ChatType)
        {
            return;
        }

        ChatContactInfoMgr.Instance.AddContactInfo(ar.eType,
            ar.Info.charId, ar.Info.sex, ar.Info.name, ar.Info.photo,
            ar.Info.iVipHead, ar.Info.iVipName, ar.Info.iVipLevel, ar.Info.iTagId, ar.Info.szGuildName);

        if (null != cboChatFriendList)
        {
            cboChatFriendList.RefreshFriendList(ChatContactInfoMgr.Instance.GetContactInfoList(ChatContactInfoMgr.Instance.ChatType, true));
        }
    }

    public void DelChatToList(object param)
    {
        // Only redraws from the manager's current list for the shown type; no entry is removed
        // here, and Info is not required.
        UpdateContact ar = param as UpdateContact;
        if (ar == null)
        {
            return;
        }
        if (ar.eType != ChatContactInfoMgr.Instance.ChatType)
        {
            return;
        }

        if (null != cboChatFriendList)
        {
            cboChatFriendList.RefreshFriendList(ChatContactInfoMgr.Instance.GetContactInfoList(ChatContactInfoMgr.Instance.ChatType, true));
        }
    }

    public void UpdateChaToList(object param)
    {
        UpdateContact ar = param as UpdateContact;
        if (ar == null)
        {
            return;
        }
        if (ar.eType != ChatContactInfoMgr.Instance.ChatType)
        {
            return;
        }

        if (null != cboChatFriendList)
        {
            cboChatFriendList.RefreshFriendList(ChatContactInfoMgr.Instance.GetContactInfoList(ChatContactInfoMgr.Instance.ChatType, true));
        }
    }

    public void SelectChaToList(object param)
    {
        // Selection goes by charId inside ChatFriendList; payloads for a type other than the shown
        // one are ignored.
        UpdateContact ar = param as UpdateContact;
        if (ar == null || ar.Info == null)
        {
            return;
        }
        if (ar.eType != ChatContactInfoMgr.Instance.ChatType)
        {
            return;
        }

        if (null != cboChatFriendList)
        {
            cboChatFriendList.SelectContact(ar.Info.charId);
        }
    }

    public void ClearSelectSummary()
    {
        if (null != cboChatFriendList)
        {
            cboChatFriendList.ClearSelectSummary();
        }
    }

    private void RefreshContactList(EChatType eType)
    {
        // Friend, Dance and Relation refreshes are skipped entirely while the player's chat
        // channel is the room channel. Attention is not sorted on this path, unlike in
        // UpdateChatToList.
        if (eType == EChatType.Friend || eType == EChatType.Dance || eType == EChatType.Relation)
        {
            if (PlayerChat.Instance.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_ROOM)
            {
                return;
            }
        }

        if (eType == EChatType.Friend || eType == EChatType.Dance || eType == EChatType.Relation)
        {
            NGUITools.InsertionSort<ChatContactInfo>(ChatContactInfoMgr.Instance.GetContactInfoList(eType), ChatContactInfo.CompareLimit);
        }

        CheckChatTypeChange(eType);

        // Uses Unity's object truth test, which is false for a destroyed ChatFriendList as well as
        // for null.
        if (cboChatFriendList)
        {
            cboChatFriendList.RefreshFriendList(ChatContactInfoMgr.Instance.GetContactInfoList(eType));
        }
    }

    public void ResetPannel()
    {
        // The slider's current distance serves as the height to take off the clip ranges.
        OnSizeFriendPanel(ChatSliderCtrl.vCurrSliderPosDis);
    }

    public void OnSizeChange(object objParam)
    {
        // The payload must be a boxed Vector2, and any other type throws on this unbox; only its x
        // is used, as the height to remove.
        Vector2 fParam = (Vector2)objParam;

        float fOffsetY = fParam.x;

        Vector3 vPendantPos = Vector3.zero;
        Vector3 vPendantSize = Vector3.one;

        // 计算挂件的位置及大小
        vPendantPos = vMsgCounterTipPos;
        vPendantPos.y -= fOffsetY;

        vPendantPos = vContactBtnOrigPos;
        vPendantPos.y -= fOffsetY / 2;

        // The background sprite moves down by half the offset and loses the full offset in height,
        // so with a centred pivot its bottom edge stays put. Example: pos y 0 and scale y 300 with
        // offset 40 give pos y -20 and scale y 260.
        vPendantPos = vFriendBackPanelBackOrigPos;
        vPendantSize = vFriendBackPanelBackOrigScale;
        vPendantPos.y -= fOffsetY / 2;
        vPendantSize.y -= fOffsetY;

        if (null != objFriendBackPanelBack)
        {
            objFriendBackPanelBack.transform.localPosition = vPendantPos;
            objFriendBackPanelBack.transform.localScale = vPendantSize;
        }

        OnSizeFriendPanel(fOffsetY);
    }

    public void OnSizeFriendPanel(float fDelta)
    {
        // 列表面板及中心点剪裁
        Vector4 vOrigRange = vFriendPanelOrigClipRange;
        // In the room channel the list starts from the match-room clip range kept on GUIChatMain
        // instead of the one recorded in DoStart.
        if (PlayerChat.Instance.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_ROOM)
        {
            vOrigRange = GUIChatMain.vFriendPanelOrigClipRangeMatchRoom;
        }

        Vector3 vPendantPos = Vector3.zero;
        Vector3 vPendantSize = Vector3.one;
        Vector4 vRange = vOrigRange;

        // 计算挂件的位置及大小
        vRange = vOrigRange;
        // Moving the centre down by half the delta while the height shrinks by the full delta
        // keeps the bottom edge fixed and lowers the top. Example: (0, 0, 200, 400) with delta 60
        // becomes (0, -30, 200, 340), so the top goes from 200 to 140 and the bottom stays at
        // -200. A negative delta grows the range upward.
        vRange.y -= fDelta / 2;
        vRange.w -= fDelta;

        if (null != cboFriendPanel)
        {
            cboFriendPanel.clipRange = vRange;
            // Restoring the recorded position discards any offset left on the panel by dragging,
            // so the new clip range lines up with the original layout.
            cboFriendPanel.gameObject.transform.localPosition = vFriendPanelOrigPos;
        }

        vPendantPos.y -= fDelta;
        vPendantSize.y -= fDelta;

        if (null != cboFriendPanel)
        {
            Vector3 vPos = cboFriendPanel.gameObject.transform.localPosition;
            vPos.x = vFriendPanelOrigPos.x;
            cboFriendPanel.gameObject.transform.localPosition = vPos;
            Vector4 vClipRange = cboFriendPanel.clipRange;
            // x is forced back to the DoStart value even when the room range was chosen above, so
            // from that range only y, width and height are kept.
            vClipRange.x = vFriendPanelOrigClipRange.x;
            cboFriendPanel.clipRange = vClipRange;
        }

        // 底部面板剪裁
        vRange = vFriendBackPanelOrigClipRange;
        vRange.y -= fDelta / 2;
        vRange.w -= fDelta;

        if (null != cboFriendBackPanel)
        {
            cboFriendBackPanel.clipRange = vRange;
        }

        if (null != cboChatFriendList)
        {
            // After the clip changes, ChatFriendList resets its movement, repositions its entries
            // and restricts the view vertically, in that order.
            cboChatFriendList.ResetPanelMove();
            cboChatFriendList.RepositionFriendListCoroutine();
            cboChatFriendList.RestrictWithoutBoundsV();
        }
    }
}
