/*
 * Shows one chat channel's messages in a scrolling, clipped panel. It keeps the message records
 * and creates a display control only for the messages near the visible window. Event handlers
 * registered by InitCtrl feed records in through RefreshMsgPanel (full rebuild), UpdateMsgPanel
 * (append only the new part) and AddNewMsgToCurrPanel (single message). RepostionMsgList, run on
 * every panel move, creates, reuses or destroys controls to match the scroll position. A tall
 * background object is scaled to the summed message heights, so the draggable panel measures the
 * full scroll length even though few controls exist. A lock flag, set while the popup menu is
 * open, makes every update path ignore incoming messages until it is cleared.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("welroro/Chat/PlayerChatPanel")]
public class PlayerChatPanel : MonoBehaviour
{
    /// <summary>
    /// Records kept in arrival order, oldest at index 0 and newest last; RepostionMsgList walks it
    /// backwards from the newest.
    /// </summary>
    List<ChatMsgRecord> listChatMsg = new List<ChatMsgRecord>();	// 聊天记录

    private const float LINE_SAPCE = 0.0f;
    /// <summary>
    /// Also caps the controls kept by CheckChatMsgCtrl: with 10, adding a message first trims the
    /// list to 9 controls. RepostionMsgList can show up to 11, because it checks the count before
    /// increasing it.
    /// </summary>
    private int maxVisibleLineCount = 10; //常驻界面的消息条数，会独立全部常驻，需要控制

    /// <summary>
    /// Lock value saved when the popup menu opens, so HidePopMenu can restore it instead of always
    /// unlocking. It is only updated when ShowPopMenu gets past its early returns.
    /// </summary>
    private bool bStoreLock;
    /// <summary>
    /// While true, AddNewMsgToCurrPanel, RefreshMsgPanel and UpdateMsgPanel return at once and drop
    /// their input; OnLockMsgUpdate asks for the channel again when it clears.
    /// </summary>
    private bool bLockMsgUpdate;//目前是由开启弹出菜单来锁定的
    private ChatPopMenuCtrl cboPopMenu;//弹出菜单
    //----- ui控件 -----//
    private Vector3 vCloseBtnOrigPos;
    /// <summary>
    /// The original positions and scales cached next to these objects are filled by DoStart.
    /// OnSizeChange always offsets from them, so repeated size changes do not add up.
    /// </summary>
    private GameObject objCloseBtn;
    private Vector3 vChatTitleOrigPos;

    private GameObject objBkg;
    private Vector3 vBkgOrigPos;
    private Vector3 vBkgOrigScale;
    private GameObject objBkg2;
    private Vector3 vBkgOrigPos2;
    private Vector3 vBkgOrigScale2;

    //主拖框，缩小时，由于拖框相对于滚动条而言太大了，需要稍微缩小一些，并记录大小
    private Vector3 colliderPanelOrigCenter;
    private Vector3 colliderPanelOrigSize;
    private BoxCollider colliderPanel;

    //拖动滑动条
    private UIScrollBar sbChatContent;
    private GameObject objScrollBarBack;
    private Vector3 vScrollBarPos;
    private Vector3 vScrollBarBackScale;
    
    //拖动信息栏
    private Vector3 vWorldPanelOrigPos;
    private Vector4 vWorldPanelOrigClipRange;
    /// <summary>
    /// clipRange is read as (center x, center y, width, height) in this panel's local space;
    /// IsInPannel and RepostionMsgList rely on that layout.
    /// </summary>
    private UIPanel cboWorldPanel;//当前的做了clip的panel
    private UIDraggablePanel cboWorldDragablePanel;

    //ctrl reference
    private PlayerChatCtrl cboSelfChatMsgCtrlTemplate;
    /// <summary>
    /// These four hidden templates are cloned for self or other text and self or other voice
    /// messages.
    /// </summary>
    private PlayerChatCtrl cboOtherChatMsgCtrlTemplate;

    private PlayerChatCtrl cboSelfChatVoiceCtrlTemplate;
    private PlayerChatCtrl cboOtherChatVoiceCtrlTemplate;

    //巨大背景高度,每处理一条消息将其增加
    private float defHugeDummyBackgroundHeight;
    /// <summary>
    /// Its localScale.y holds the total message height, and its world y is the reference that every
    /// control is positioned from.
    /// </summary>
    private GameObject objHugeDummyBackground;

    //目前正在常驻的msg ctrl
    private LinkedList<PlayerChatCtrl> listChatMsgCtrl = new LinkedList<PlayerChatCtrl>();

    //已有的可用的，可以重用，list仅仅是为了检索
    private LinkedList<PlayerChatCtrl> listSelfUnusedChatTextCtrl = new LinkedList<PlayerChatCtrl>();
    private LinkedList<PlayerChatCtrl> listSelfUnusedChatVoiceCtrl = new LinkedList<PlayerChatCtrl>();
    private LinkedList<PlayerChatCtrl> listOtherUnusedChatTextCtrl = new LinkedList<PlayerChatCtrl>();
    private LinkedList<PlayerChatCtrl> listOtherUnusedChatVoiceCtrl = new LinkedList<PlayerChatCtrl>();

    private ECHAT_CHANNEL mCurrChannel;
    /// <summary>
    /// ShowPopMenu tests the channel held by PlayerChat.Instance, not this property.
    /// </summary>
    public ECHAT_CHANNEL ChatChannel
    {
        get { return mCurrChannel; }
        set { mCurrChannel = value; }
    }
    private string mCurrClickName;
    public string CurrClickName
    {
        get { return mCurrClickName; }
    }
    //Current Selected Content, to get info
    private PlayerChatCtrl mCurrClickMsgContent;
    public PlayerChatCtrl CurrClickMsgContent
    {
        get { return mCurrClickMsgContent; }
    }

    //Current Selected charid
    private long m_lCurrCharID = -1;
    /// <summary>
    /// Is -1 when PlayerChat has no info for the clicked name.
    /// </summary>
    public long CurrClickID
    {
        get { return m_lCurrCharID; }
    }

	#region 信息弹出菜单
    /// <summary>
    /// Builds a Rect from the clip's center and size, using the lower-left corner as origin. It
    /// converts the object's world position into the panel's local space and tests it against that
    /// Rect. Example: clip (0, 0, 200, 100) gives a rect from (-100, -50) to (100, 50). Clicks on
    /// rows scrolled out of view therefore open no menu.
    /// </summary>
    private bool IsInPannel(GameObject obj)
    {
        if (null == obj)
        {
            return false;
        }
        Vector4 range = cboWorldPanel.clipRange;
        Rect clipRange = new Rect(range.x - range.z * 0.5f, range.y - range.w * 0.5f, range.z, range.w);
        Vector3 v = cboWorldPanel.gameObject.transform.InverseTransformPoint(obj.transform.position);

        return clipRange.Contains(v);
    }

    /// <summary>
    /// Records the clicked name, control and character id for the menu actions to read through the
    /// public getters. The menu is shown only when the clicked object sits inside a PlayerChatCtrl,
    /// with flags for "currently private-chatting with this player" and "already a friend". Message
    /// updates are locked in either case, so the list cannot move under an open menu.
    /// </summary>
    public void ShowPopMenu(GameObject objClicked, string szPlayerName)
    {
        if (!IsInPannel(objClicked))
        {
            return;
        }

        //系统不弹出
        if (PlayerChat.Instance.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM)
        {
            return;
        }

        //在当前消息列表查找他是否是当前etc.
        mCurrClickName = szPlayerName;

        PlayerChatCtrl cboChatCtrl = NGUITools.FindInParents<PlayerChatCtrl>(objClicked);
        if (null != cboChatCtrl)
        {
            mCurrClickMsgContent = cboChatCtrl;
        }

        bool bPrivateChatToPlayer = false;
        if (szPlayerName == PlayerChat.Instance.CurrChatToName)
        {
            bPrivateChatToPlayer = true;
        }

        ChatPlayerInfo info = PlayerChat.Instance.GetChatPlayerInfo(szPlayerName);
        long lCharID = (info == null ? -1 : info.charId);
        m_lCurrCharID = lCharID;
        bool bInFriendList = FriendLogicMain.Instance.HaveThisFriend(lCharID);

        if (null != cboChatCtrl)
        {
            cboPopMenu.Show(objClicked, cboChatCtrl.NameSize, bPrivateChatToPlayer, bInFriendList, cboChatCtrl.isReported);
        }

        // Saved before locking so that HidePopMenu puts back whatever lock state existed before
        // the menu opened.
        bStoreLock = bLockMsgUpdate;
        EventMgr.Instance.FireEvent(EEventType.Chat_LockMsgUpdate, true);
    }

    public void HidePopMenu()
    {
        // Restores the saved lock through the event, so OnLockMsgUpdate runs and refills the
        // channel if this unlocks it.
        EventMgr.Instance.FireEvent(EEventType.Chat_LockMsgUpdate, bStoreLock);

        if (null != cboPopMenu)
        {
            cboPopMenu.Hide();
        }
    }
    
    void OnHidePopMenu(object param)
    {
        HidePopMenu();
    }

    /// <summary>
    /// Messages that arrived while locked were thrown away, so unlocking asks PlayerChat to push
    /// the current channel again rather than leave gaps.
    /// </summary>
    void OnLockMsgUpdate(object param)
    {
        bool bLock = (bool)param;
        bLockMsgUpdate = bLock;

        if (bLock != true)
        {
            PlayerChat.Instance.UpdateCurrChannelMsg();
        }
    }

    void OnToggleLockMsgUpdate(object param)
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_LockMsgUpdate, !bLockMsgUpdate);
    }
	#endregion

    #region 添加数据
    /// <summary>
    /// Appends one record and its control at the bottom of the list. The call is ignored when
    /// locked or when the panel is inactive in the hierarchy. Only one old record is dropped per
    /// call and only when the count is already above the limit. With NMaxShowMsgCount 50 and 51
    /// records, one is removed and the new one makes 51 again. When chatOption is null, no trimming
    /// happens.
    /// </summary>
    public void AddNewMsgToCurrPanel(object obj)
    {
        ChatMsgRecord chatMsg = obj as ChatMsgRecord;
        if (chatMsg == null)
        {
            return;
        }

        if (bLockMsgUpdate)
        {
            return;
        }

        //inactive时不能添加
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        //超过最大记录，则去除首行
        if (null != chatOption && null != listChatMsg)
        {
            if (listChatMsg.Count > chatOption.NMaxShowMsgCount )
            {
                listChatMsg.RemoveAt(0);
            }
        }

        listChatMsg.Add(chatMsg);

        //文字和自己的都不播放
        if (chatMsg.isText || chatMsg.self)
        {
            chatMsg.played = true;
        }

        // Destroys the oldest controls from the list's end until fewer than maxVisibleLineCount
        // remain, making room for the new one added at the front.
        CheckChatMsgCtrl(true);
        float fBottom = GetHugeDummyBackgroundBottom();

        bool bSelf = chatMsg.self;

        PlayerChatCtrl msg = GetNewChatMsgCtrl(chatMsg);
        if (null != msg)
        {
            msg.SetMsg(chatMsg);

            //离开最底行，需要添加额外最底行的位移
            float fDummyOffset = 0;
            
            //设定topleft位置/
            Vector3 vMsgPos = msg.gameObject.transform.position;
            // Puts the control at the background's world y, then shifts it down in local space by
            // the height gathered so far. With 50 units of earlier messages, the new control sits
            // 50 below that reference.
            vMsgPos.y = fBottom;
            msg.gameObject.transform.position = vMsgPos;
            vMsgPos = msg.gameObject.transform.localPosition;
            vMsgPos.y -= defHugeDummyBackgroundHeight;
            msg.gameObject.transform.localPosition = vMsgPos;

            listChatMsgCtrl.AddFirst(msg);
            // Uses the control's measured Height, while RefreshMsgPanel sums the records' stored
            // height.
            defHugeDummyBackgroundHeight += LINE_SAPCE + msg.Height;

            SetHugeDummyBackgroundHeight(defHugeDummyBackgroundHeight);
        }

        if (null != cboWorldDragablePanel)
        {
            if (cboWorldDragablePanel.shouldMoveVertically)
            {
                cboWorldDragablePanel.RestrictWithoutBoundsV(false, false);
            }
        }
    }

    /// <summary>
    /// Rebuilds everything from a full record list. The cast throws if obj is some other type; a
    /// null list just empties the panel. The background height is summed from the records' stored
    /// heights. All controls are destroyed, the panel bounds are recalculated and clamped, and
    /// RepostionMsgList creates controls only for the visible part.
    /// </summary>
    public void RefreshMsgPanel(object obj)
    {
        if (bLockMsgUpdate)
        {
            return;
        }

        listChatMsg.Clear();
        
        //clear all
        List<ChatMsgRecord> records = (List<ChatMsgRecord>)obj;
        if (records != null)
        {
            records.ForEach(delegate(ChatMsgRecord chatMsg)
            {
                listChatMsg.Add(chatMsg);
            });
        }

        defHugeDummyBackgroundHeight = 0;

        //老的高度计算方式已经不可用了，因为第一次聊天记录输出时，doclip还没处理。此处还用记录中的高度计算
        for (int ii = 0; ii < listChatMsg.Count; ++ii )
        {
            ChatMsgRecord chatMsg = listChatMsg[ii];
            if (chatMsg == null)
            {
                continue;
            }

            defHugeDummyBackgroundHeight += chatMsg.height;
        }

        SetHugeDummyBackgroundHeight(defHugeDummyBackgroundHeight);
        ReturnAllChatMsgCtrl();

        if (null != cboWorldDragablePanel)
        {
            // Detached while the bounds are recalculated and clamped so that panel movement does
            // not trigger RepostionMsgList mid-rebuild; the single call at the end does that work.
            cboWorldDragablePanel.onPanelMove = null;
            cboWorldDragablePanel.ReCalculatedBound();

            if (cboWorldDragablePanel.shouldMoveVertically)
            {
                cboWorldDragablePanel.RestrictWithoutBoundsV(true, false);
            }
            else
            {
                cboWorldDragablePanel.RestrictWithoutBoundsV(true, true);
            }
            cboWorldDragablePanel.onPanelMove = OnPanelMove;
        }

        RepostionMsgList();
    }

    /// <summary>
    /// Adds only records newer than the last one shown, matching on counter. Example: local last
    /// counter 7, incoming counters 5, 6, 7, 8, 9, so start is 3 and only 8 and 9 are added. If the
    /// counter is not found, or the local list is empty (counter -1), every incoming record is
    /// appended.
    /// </summary>
    public void UpdateMsgPanel(object obj)
    {
        if (bLockMsgUpdate)
        {
            return;
        }

        List<ChatMsgRecord> records = obj as List<ChatMsgRecord>;
        if (records == null)
        {
            return;
        }

        long last_counter = -1;
        if (null != listChatMsg && listChatMsg.Count > 0)
        {
            ChatMsgRecord lastMsg = listChatMsg[listChatMsg.Count - 1];
            if (lastMsg != null)
            {
                last_counter = lastMsg.counter;
            }
        }

        int start = 0;
        if (null != listChatMsg)
        {
            for (int ii = 0; ii < records.Count; ++ii )
            {
                if (records[ii].counter == last_counter)
                {
                    start = ii + 1;
                    break;
                }
            }
        }

        for (int ii = start; ii < records.Count; ++ii )
        {
            // Each record goes through the single-message path, which applies the lock, active
            // check, trimming and control limit again.
            AddNewMsgToCurrPanel(records[ii]);
        }
    }

	#endregion

    #region 数据重排算法
    /// <summary>
    /// 常驻map公告板重排，确保字符数据出现顺序正确
    /// </summary>
    private void RepostionMsgList()
    {
        // Needs both panel components; without them no visible window can be computed.
        if (null == cboWorldPanel || null == cboWorldDragablePanel)
        {
            return;
        }

        //计算在panel内的那些数据
        Bounds bnd = cboWorldDragablePanel.bounds;
        
        //获取滚动条的坐标
        Vector4 vBottomConstraint = cboWorldPanel.CalculateInvConstrainOffset(bnd.min, bnd.max);

        float fTop = 0;
        float fBottom = 0;

        float fCtrlTop = 0;
        float fCtrlBottom = 0;

        // When w is positive, the content does not fill the clip, so the window starts at the
        // newest message.
        if (vBottomConstraint.w <= 0)
        {
            fTop = -vBottomConstraint.w;
            fBottom = fTop + cboWorldPanel.clipRange.w;
        }
        else
        {
            fTop = 0;
            fBottom = fTop + cboWorldPanel.clipRange.w - vBottomConstraint.w;
        }

        Vector3 vPos;
        PlayerChatCtrl ctrl;
        float fHugeBgBottom = GetHugeDummyBackgroundBottom();

        //记录已经使用完的ctrl，要回收
        LinkedListNode<PlayerChatCtrl> ctrlNode;
        LinkedListNode<PlayerChatCtrl> ctrlPos = listChatMsgCtrl.First;
        float fBegin = 0;

        ChatMsgRecord msg;
        int ciShowCnt = 0;
        // Walks from newest to oldest. fBegin gathers the distance from the bottom, so each
        // message spans [fBegin, fBegin + height). Example: fTop 40, heights 20, 30, 25: the first
        // spans 0–20 and is skipped, while 20–50 and 50–75 are shown.
        for (int ii=listChatMsg.Count-1; ii>=0; --ii)
        {
            msg = listChatMsg[ii];
            if (msg == null)
            {
                continue;
            }

            fCtrlTop = fBegin ;
            fCtrlBottom = fBegin + msg.height;
            fBegin += LINE_SAPCE + msg.height;

            // A message counts as visible when its far edge reaches fTop, so a row cut by the
            // window edge still gets a control.
            if (fCtrlTop >= fTop || fCtrlBottom >= fTop)
            {
                //处理表现
                if (ciShowCnt > maxVisibleLineCount)
                {
                    break;
                }

                if (ctrlPos != null)
                {
                    ctrl = ctrlPos.Value;

                    if (null != ctrl)
                    {
                        // A text message cannot use a voice control and the reverse, so the old
                        // one is destroyed and a fresh one replaces it in the same node.
                        if ((msg.isText && ctrl.isVoice)
                            || (!msg.isText && !ctrl.isVoice))
                        {
                            //类型不一样，重新拿一个
                            ReturnChatMsgCtrl(ctrl);
                            ctrl = GetNewChatMsgCtrl(msg);
                            ctrlPos.Value = ctrl;
                        }
                        else if (ctrl.Msg != null && ctrl.Msg.counter != msg.counter)
                        {
                            // A different message of the same kind gets a new control inserted
                            // before the current node. ctrlPos moves to the new node, and the step
                            // to Next below returns to the old control so a later message can
                            // still match it.
                            ctrl = GetNewChatMsgCtrl(msg);
                            if (ctrlPos.Previous != null)
                            {
                                ctrlPos = listChatMsgCtrl.AddAfter(ctrlPos.Previous, ctrl);
                            }
                            else
                            {
                                ctrlPos = listChatMsgCtrl.AddBefore(ctrlPos, ctrl);
                            }
                        }
                    }
                    ctrlPos = ctrlPos.Next;
                }
                else
                {
                    ctrl = GetNewChatMsgCtrl(msg);
                    if (null != ctrl)
                    {
                        listChatMsgCtrl.AddLast(ctrl);
                    }
                }

                if (null != ctrl)
                {
                    ctrl.gameObject.SetActive(true);
                    // SetMsg is skipped when the control already shows this record, avoiding a
                    // rebuild on every scroll frame.
                    if (ctrl.Msg == null || ctrl.Msg.counter != msg.counter)
                    {
                        ctrl.SetMsg(msg);
                    }

                    //重设位置
                    vPos = ctrl.gameObject.transform.position;
                    // fBegin already includes this message's height. With total 100 and heights 20
                    // then 30, the newest sits 80 below the background's reference and the next 50
                    // below, so newer rows sit lower.
                    vPos.y = fHugeBgBottom;
                    ctrl.gameObject.transform.position = vPos;
                    vPos = ctrl.gameObject.transform.localPosition;
                    vPos.y -= defHugeDummyBackgroundHeight;
                    vPos.y += fBegin;
                    ctrl.gameObject.transform.localPosition = vPos;
                    ciShowCnt++;
                }
            }
            else
            {
                //出界处理
                if (ctrlPos != null)
                {
                    ctrl = ctrlPos.Value;
                    // A control is dropped only when it shows this same out-of-window message;
                    // otherwise the node stays for the next record to check.
                    if (null != ctrl && ctrl.Msg != null && ctrl.Msg.counter == msg.counter)
                    {
                        ctrlNode = ctrlPos;
                        ctrlPos = ctrlPos.Next;
                        ReturnChatMsgCtrl(ctrl);
                        listChatMsgCtrl.Remove(ctrlNode);
                    }
                }
                
            }
        }

        //清理多余的ctrl
        while (null != ctrlPos)
        {
            ctrlNode = ctrlPos.Next;
            ReturnChatMsgCtrl(ctrlPos.Value);
            listChatMsgCtrl.Remove(ctrlPos);

            ctrlPos = ctrlNode;
        }
    }
	#endregion

    #region 滚动条
    /// <summary>
    /// While the panel springs back, the list is repositioned every frame so rows follow the moving
    /// content until the spring ends.
    /// </summary>
    private void LateUpdate()
    {
        //移动滚动条后，会有精度误差。滚动条到底后设置一次界面位置
        if (null != cboWorldDragablePanel && cboWorldDragablePanel.isSpring())
        {
            Vector3 v = Vector3.zero;
            OnPanelMove(ref v, 0);
        }
    }

    /// <summary>
    /// Called when the drag scroll view is being moved.
    /// </summary>

    void OnPanelMove(ref Vector3 offset, int nflag)
    {
        if (null == cboWorldPanel || null == cboWorldDragablePanel)
        {
            return;
        }
        RepostionMsgList();
    }
    #endregion

    #region panel添加和回收ctrl
    private void ClearMsgList()
    {
    }

    private PlayerChatCtrl CreateNewChatMsgCtrl(bool bSelf)
    {
        PlayerChatCtrl template = bSelf ? cboSelfChatMsgCtrlTemplate : cboOtherChatMsgCtrlTemplate;

        // The clone is placed under the template's parent and activated, because Awake deactivated
        // the template it was copied from.
        GameObject obj = NGUITools.AddCloneChild(template.gameObject.transform.parent.gameObject, template.gameObject);
        obj.SetActive(true);
        return obj.GetComponent<PlayerChatCtrl>();
    }

    private PlayerChatCtrl CreateNewChatVoiceCtrl(bool bSelf)
    {
        PlayerChatCtrl template = bSelf ? cboSelfChatVoiceCtrlTemplate : cboOtherChatVoiceCtrlTemplate;

        GameObject obj = NGUITools.AddCloneChild(template.gameObject.transform.parent.gameObject, template.gameObject);
        if (null != obj)
        {
            obj.SetActive(true);
            return obj.GetComponent<PlayerChatCtrl>();
        }
        return null;
    }

    /// <summary>
    /// Always clones a new control, picking one of the four templates by the isText and self flags;
    /// a null record gives null.
    /// </summary>
    private PlayerChatCtrl GetNewChatMsgCtrl(ChatMsgRecord msg)
    {
        if (msg == null)
        {
            return null;
        }

        PlayerChatCtrl ctrl = null;

        if (msg.isText)
        {
            if (msg.self)
            {
                if (ctrl == null)
                {
                    ctrl = CreateNewChatMsgCtrl(true);
                }
            }
            else
            {
                if (ctrl == null)
                {
                    ctrl = CreateNewChatMsgCtrl(false);
                }
            }
        }
        else
        {
            if (msg.self)
            {
                if (ctrl == null)
                {
                    ctrl = CreateNewChatVoiceCtrl(true);
                }
            }
            else
            {
                if (ctrl == null)
                {
                    ctrl = CreateNewChatVoiceCtrl(false);
                }
            }
        }

        return ctrl;
    }

    /// <summary>
    /// Destroys controls from the end (top is true, oldest) or from the front (false, newest) until
    /// the count is below maxVisibleLineCount.
    /// </summary>
    private void CheckChatMsgCtrl(bool top)
    {
        if (top)
        {
            while (listChatMsgCtrl.Count >= maxVisibleLineCount)
            {
                LinkedListNode<PlayerChatCtrl> bottom = listChatMsgCtrl.Last;
                if (bottom != null)
                {
                    ReturnChatMsgCtrl(bottom.Value);
                    listChatMsgCtrl.Remove(bottom);
                }
            }
        }
        else
        {
            while (listChatMsgCtrl.Count >= maxVisibleLineCount)
            {
                LinkedListNode<PlayerChatCtrl> bottom = listChatMsgCtrl.First;
                if (bottom != null)
                {
                    ReturnChatMsgCtrl(bottom.Value);
                    listChatMsgCtrl.Remove(bottom);
                }
            }
        }
    }
	#endregion

    #region 底部巨大背景处理
    /// <summary>
    /// The height goes into scale y, so the draggable panel's bounds grow with the summed message
    /// heights.
    /// </summary>
    private void SetHugeDummyBackgroundHeight(float height)
    {
        if (null != objHugeDummyBackground)
        {
            Vector3 v = objHugeDummyBackground.gameObject.transform.localScale;
            v.y = height;
            objHugeDummyBackground.gameObject.transform.localScale = v;
        }
    }

    /// <summary>
    /// Returns 0 when the background is missing, so rows are then placed from world y 0.
    /// </summary>
    private float GetHugeDummyBackgroundBottom()
    {
        float fBottom = 0;
        if (null != objHugeDummyBackground)
        {
            fBottom = objHugeDummyBackground.transform.position.y;
        }

        return fBottom;
    }
    #endregion

    #region 使用完模型的回收
    private void ReturnAllChatMsgCtrl()
    {
        foreach (PlayerChatCtrl ctrl in listChatMsgCtrl)
        {
            ReturnChatMsgCtrl(ctrl);
        }
        // Destroying does not change the linked list, so it is cleared only after the loop.
        listChatMsgCtrl.Clear();
    }

    private void ReturnChatMsgCtrl(PlayerChatCtrl ctrl)
    {
        if (null == ctrl)
        {
            return;
        }

        //直接销毁 - 以前的回收反而方便

        //切换时destroy较好，在encoded下很难sync
        GameObject.DestroyImmediate(ctrl.gameObject);
    }
    #endregion

    #region 初始化支持和相应事件
    /// <summary>
    /// Finds child objects by fixed hierarchy paths; each is null-checked where it is used, except
    /// the collider in OnSizeChange. The drag panel's move callback is hooked here, so scrolling
    /// drives RepostionMsgList.
    /// </summary>
    public void Awake()
    {
        cboPopMenu = NGUITools.FindChildComponent<ChatPopMenuCtrl>(gameObject, "PopBtnPanel");
        if (null != cboPopMenu)
        {
            cboPopMenu.Hide(true);
        }

        //Close Button
        objCloseBtn = NGUITools.FindChild(gameObject, "BtnPanel/CloseButton");

        //Background
        objBkg = NGUITools.FindChild(gameObject, "BlueFrameSlice/BlueFrameSlice");
        objBkg2 = NGUITools.FindChild(gameObject, "BlueFrameSlice/FramSliceBack");

        //Collider
        colliderPanel = NGUITools.FindChildComponent<BoxCollider>(gameObject, "WorldShow/DragCollider");
       
        //ScollBar
        sbChatContent = NGUITools.FindChildComponent<UIScrollBar>(gameObject, "WorldShow/ScrollBar");
        
        if (null != sbChatContent)
        {
            objScrollBarBack = sbChatContent.background.gameObject;
        }

        //WorldPanel
        cboWorldPanel = NGUITools.FindChildComponent<UIPanel>(gameObject, "WorldShow/DragPanel");
        cboWorldDragablePanel = NGUITools.FindChildComponent<UIDraggablePanel>(gameObject, "WorldShow/DragPanel");
        if (null != cboWorldDragablePanel)
        {
            cboWorldDragablePanel.onPanelMove = OnPanelMove;
            cboWorldDragablePanel.onDragFinished += OnPanelDragFinished;
        }

        //DashboardCtrl Template
        cboSelfChatMsgCtrlTemplate = NGUITools.FindChildComponent<PlayerChatCtrl>(gameObject, "WorldShow/DragPanel/Offset/SelfTextInfo");
        cboOtherChatMsgCtrlTemplate = NGUITools.FindChildComponent<PlayerChatCtrl>(gameObject, "WorldShow/DragPanel/Offset/OtherTextInfo");

        cboSelfChatVoiceCtrlTemplate = NGUITools.FindChildComponent<PlayerChatCtrl>(gameObject, "WorldShow/DragPanel/Offset/SelfVoiceInfo");
        cboOtherChatVoiceCtrlTemplate = NGUITools.FindChildComponent<PlayerChatCtrl>(gameObject, "WorldShow/DragPanel/Offset/OtherVoiceInfo");

        IniReader ini = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;

        //最底的背景处理
        objHugeDummyBackground = NGUITools.FindChild(gameObject, "WorldShow/DragPanel/HugeDummyBackground");
        if (null != objHugeDummyBackground && null != cboWorldPanel)
        {
            //缩放底部背景到Panel arae，不得超出Panel区域
            cboWorldPanel.ConstrainTargetToBoundsV(objHugeDummyBackground.transform, true, true);
        }

        //模板，默认不使用
        if (null != cboSelfChatMsgCtrlTemplate)
        {
            cboSelfChatMsgCtrlTemplate.gameObject.SetActive(false);
        }

        if (null != cboOtherChatMsgCtrlTemplate)
        {
            cboOtherChatMsgCtrlTemplate.gameObject.SetActive(false);
        }

        if (null != cboSelfChatVoiceCtrlTemplate)
        {
            cboSelfChatVoiceCtrlTemplate.gameObject.SetActive(false);
        }

        if (null != cboOtherChatVoiceCtrlTemplate)
        {
            cboOtherChatVoiceCtrlTemplate.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each time the panel becomes active it asks for the channel's messages again.
    /// AddNewMsgToCurrPanel ignores input while inactive, so anything sent meanwhile would
    /// otherwise be missing.
    /// </summary>
    void OnEnable()
    {
        //过程中会依赖其它一些动态数据初始化.所以不要再start初始化已经来不及,也不能等到窗口打开初始化值会变动
        //     (实现容易导致下一次打开窗口发现值还是变动的,没有刷新)
        PlayerChat.Instance.UpdateCurrChannelMsg();
    }

    /// <summary>
    /// Caches original layout values; it must run before any ChatPanelSizeChange event, since
    /// OnSizeChange offsets from these.
    /// </summary>
    void DoStart ()
    {
	    if (null != objCloseBtn)
	    {
            vCloseBtnOrigPos = objCloseBtn.transform.localPosition;
	    }
        if (null != objBkg)
        {
            vBkgOrigPos = objBkg.transform.localPosition;
            vBkgOrigScale = objBkg.transform.localScale;
        }
        if (null != objBkg2)
        {
            vBkgOrigPos2 = objBkg2.transform.localPosition;
            vBkgOrigScale2 = objBkg2.transform.localScale;
        }
        if (null != colliderPanel)
        {
            colliderPanelOrigCenter = colliderPanel.center;
            colliderPanelOrigSize = colliderPanel.size;
        }
        if (null != sbChatContent)
        {
            vScrollBarPos = sbChatContent.gameObject.transform.localPosition;
            vScrollBarBackScale = objScrollBarBack.transform.localScale;
        }
        if (null != cboWorldPanel)
        {
            vWorldPanelOrigPos = cboWorldPanel.gameObject.transform.localPosition;
            vWorldPanelOrigClipRange = cboWorldPanel.clipRange;
        }
	}

    /// <summary>
    /// Call once after Awake; the handlers registered here are unregistered in OnDestroy.
    /// </summary>
    public void InitCtrl()
    {
        DoStart();

        EventMgr.Instance.RegisterEvent(EEventType.ChatPanelSizeChange, OnSizeChange);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_UpdateChatMsg, this.RefreshMsgPanel);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_AddNewMsg, this.AddNewMsgToCurrPanel);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_UpdateNewChatMsg, UpdateMsgPanel);

        EventMgr.Instance.RegisterEvent(EEventType.Chat_HidePopMenu, OnHidePopMenu);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_LockMsgUpdate, OnLockMsgUpdate);
        EventMgr.Instance.RegisterEvent(EEventType.Chat_ToggleLockMsgUpdate, OnToggleLockMsgUpdate);
    }

    public void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.ChatPanelSizeChange, OnSizeChange);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_UpdateChatMsg, this.RefreshMsgPanel);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_AddNewMsg, this.AddNewMsgToCurrPanel);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_UpdateNewChatMsg, UpdateMsgPanel);

        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_HidePopMenu, OnHidePopMenu);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_LockMsgUpdate, OnLockMsgUpdate);
        EventMgr.Instance.UnRegisterEvent(EEventType.Chat_ToggleLockMsgUpdate, OnToggleLockMsgUpdate);
    }

    /// <summary>
    /// Only the x component of the Vector2 is used, and it shifts and shrinks things vertically.
    /// Example: x 40 moves each background center down 20 and cuts its height by 40. That keeps the
    /// bottom edge fixed and lowers the top edge by 40, and the clip range and collider change the
    /// same way.
    /// </summary>
    public void OnSizeChange(object objParam)
    {
        Vector2 changedSize = (Vector2)objParam;
        float fWidthChange = changedSize.x;
        float fHeightChange = changedSize.y;
        Vector3 vPos = Vector3.zero;
        Vector3 vScale = Vector3.one;
        
        //Close Btn
        vPos = vCloseBtnOrigPos;
        vPos.y -= fWidthChange;
        if (null != objCloseBtn)
        {
            objCloseBtn.transform.localPosition = vPos;
        }

        //ChatTitle
        vPos = vChatTitleOrigPos;
        vPos.y -= fWidthChange;

        vPos = vBkgOrigPos;
        vScale = vBkgOrigScale;
        vPos.y -= fWidthChange/2;
        vScale.y -= fWidthChange;
        if (null != objBkg)
        {
            objBkg.transform.localPosition = vPos;
            objBkg.transform.localScale = vScale;
        }

        vPos = vBkgOrigPos2;
        vScale = vBkgOrigScale2;
        vPos.y -= fWidthChange / 2;
        vScale.y -= fWidthChange;
        if (null != objBkg2)
        {
            objBkg2.transform.localPosition = vPos;
            objBkg2.transform.localScale = vScale;
        }

        vPos = colliderPanelOrigCenter;
        vScale = colliderPanelOrigSize;
        vPos.y -= fWidthChange / 2;
        vScale.y -= fWidthChange;
        colliderPanel.center = vPos;
        colliderPanel.size = vScale;

        //信息窗口
        Vector4 vClip = vWorldPanelOrigClipRange;
        vClip.y -= fWidthChange / 2;
        vClip.w -= fWidthChange;
        if (null != cboWorldPanel)
        {
            cboWorldPanel.clipRange = vClip;
            cboWorldPanel.gameObject.transform.localPosition = vWorldPanelOrigPos;
        }
        if (null != cboWorldDragablePanel)
        {
            // Detached while clamping, then OnPanelMove is called once directly so the rows match
            // the new clip size.
            cboWorldDragablePanel.onPanelMove = null;
            if (!cboWorldDragablePanel.shouldMoveVertically)
            {
                cboWorldDragablePanel.RestrictWithoutBoundsV(true, true);
            }
            else
            {
                cboWorldDragablePanel.RestrictWithoutBoundsV(true, false);
            }
            cboWorldDragablePanel.onPanelMove = OnPanelMove;
            Vector3 v = Vector3.zero;
            OnPanelMove(ref v, 0);
        }

        //滚动条
        vPos = vScrollBarPos;
        vScale = vScrollBarBackScale;
        vPos.y -= fWidthChange;
        vScale.y -= fWidthChange;
        if (null != sbChatContent)
        {
            float fSroll = sbChatContent.scrollValue / sbChatContent.barSize;
            sbChatContent.gameObject.transform.localPosition = vPos;
            //可以直接设置滚动条背景层大小，自动计算滚动条位置大小
            if (null != objScrollBarBack)
            {
                objScrollBarBack.transform.localScale = vScale;
            }
        }
    }

    /// <summary>
    /// When the content is too short to scroll, it is clamped again after a drag ends.
    /// </summary>
    private void OnPanelDragFinished()
    {
        if (null != cboWorldDragablePanel)
        {
            if (!cboWorldDragablePanel.shouldMoveVertically)
            {
                cboWorldDragablePanel.RestrictWithoutBoundsV(false, true);
            }
        }
    }

    private void OnPanelSpringFinished()
    {
        if (null == cboWorldPanel || null == cboWorldDragablePanel)
        {
            return;
        }

        RepostionMsgList();
    }

    /// <summary>
    /// True when the panels are missing, when the content cannot scroll, or when the bottom offset
    /// w is at least -30, a 30-unit tolerance near the bottom.
    /// </summary>
    private bool isInPanelBottom
    {
        get
        {
            if (null == cboWorldDragablePanel || null == cboWorldPanel)
            {
                return true;
            }

            //计算在panel内的那些数据
            Bounds bnd = cboWorldDragablePanel.bounds;
            //获取偏差值
            Vector4 vBottomConstraint = cboWorldPanel.CalculateInvConstrainOffset(bnd.min, bnd.max);

            //Panel长度超过数据，且滚动条是到达底部
            return (!cboWorldDragablePanel.shouldMoveVertically || vBottomConstraint.w >= -30f);
        }
    }
	#endregion

    /// <summary>
    /// Null until the data loader reports its second data load and has a client config;
    /// AddNewMsgToCurrPanel then skips trimming.
    /// </summary>
    public ChatOption chatOption
    {
        get
        {
            ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
            if (null == dataLoader || !dataLoader.IsSecondDataLoad () || null == dataLoader.GetClientCfg ())
                return null;

            return dataLoader.GetClientCfg().chatOption;
        }
    }
}
