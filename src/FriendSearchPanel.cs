/*
 * Drives the player search panel. Awake wires the child controls, reads the result cap and page
 * size from the default ini config, and registers for the tag selection event. RefreshSearchFriend
 * sorts incoming business cards with CompareSearchInfo, wraps them as SearchCharacterInfo items
 * and hands them to the OptListCtrl, while the loading tip switches to a max-size message once the
 * cap is reached. Dragging is allowed or blocked by the flag from the last refresh, and finishing
 * the tip's wait asks FriendLogicMain for more nearby characters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[AddComponentMenu("rrmusic/Friend/FriendSearchPanel")]
public class FriendSearchPanel : MonoBehaviour
{
    /// <summary>
    /// List item wrapper around one business card; its id comes from the card and is 0 when the
    /// card is null.
    /// </summary>
    public class SearchCharacterInfo : OptListCtrl.OptListItem
    {
        public ZenmeTec.BusinessCardInfo cardInfo;

        public SearchCharacterInfo(ZenmeTec.BusinessCardInfo card)
        {
            cardInfo = card;
        }

        public long UniqueId { get { return CharId; } }
        public long CharId { get { return (cardInfo == null) ? 0 : cardInfo.CharId; } }


        /// <summary>
        /// Returns null for a null list; otherwise one wrapper per card in the same order, null
        /// cards included.
        /// </summary>
        public static List<SearchCharacterInfo> ConvertCardInfo(List<ZenmeTec.BusinessCardInfo> cardInfos)
        {
            if (cardInfos == null)
            {
                return null;
            }

            List<SearchCharacterInfo> newList = new List<SearchCharacterInfo>();
            cardInfos.ForEach(info => newList.Add(new SearchCharacterInfo(info)));
            return newList;
        }
    }

    /// <summary>
    /// Both are set in Awake; with the config defaults maxCount is 200 and maxPage is 200 / 6 = 33
    /// by integer division.
    /// </summary>
    private int maxCount = 0;
    private int maxPage = 0;
    private UILabel txtPage;
    private UIInput inputName;
    private PlayerTagSummary searchTag;
    private OptListCtrl listSearchSummary;
    private UIDraggablePanel dragPanel;
    private UIDragPanelLoadTip loadingTip;

    private bool canDragPanel = true;

    public bool Visible
    {
        set
        {
            gameObject.SetActive(value);
        }
        get
        {
            return gameObject.activeInHierarchy;
        }
    }

    public string InputName
    {
        get
        {
            return (null == inputName) ? string.Empty : inputName.text;
        }
    }

    /// <summary>
    /// Comparer for List.Sort in ascending order, where a negative result puts m1 first. Keys in
    /// order: an internal head icon before a non-internal one; then, only when both cards are Open
    /// and all three locations are valid, the nearer card by whole-number distance from the player;
    /// then a card whose Online is false before one whose Online is true. For example, distances
    /// 12.7 and 12.2 both truncate to 12, so the online key decides.
    /// </summary>
    public static int CompareSearchInfo(ZenmeTec.BusinessCardInfo m1, ZenmeTec.BusinessCardInfo m2)
    {
        if (!UserHeadIconLoader.isInteralHeadIcon(m1.HeadIconId)
            && UserHeadIconLoader.isInteralHeadIcon(m2.HeadIconId))
        {
            return 1;
        }
        else if (UserHeadIconLoader.isInteralHeadIcon(m1.HeadIconId)
            && !UserHeadIconLoader.isInteralHeadIcon(m2.HeadIconId))
        {
            return -1;
        }

        ZenmeTec.BusinessCardInfo selfInfo = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;
        if (m1.Open && m2.Open && selfInfo.isValidLocation && m1.isValidLocation && m2.isValidLocation)
        {
            int distance1 = (int)MathUtility.CalculateDistance(
                selfInfo.Latitude, selfInfo.Longitude,
                m1.Latitude, m1.Longitude);

            int distance2 = (int)MathUtility.CalculateDistance(
                selfInfo.Latitude, selfInfo.Longitude,
                m2.Latitude, m2.Longitude);

            if (distance1 > distance2)
            {
                return 1;
            }
            else if (distance2 > distance1)
            {
                return -1;
            }
        }

        if (m1.Online && !m2.Online)
        {
            return 1;
        }
        else if (!m1.Online && m2.Online)
        {
            return -1;
        }

        return 0;
    }

    public void RefreshSearchFriend(List<ZenmeTec.BusinessCardInfo> listCharInfo, bool canDrag)
    {
        EventMgr.Instance.FireEvent(EEventType.Friend_ShowNoInfoTip, false);

        // Read by PanelDragLimit whenever a drag begins on the panel.
        canDragPanel = canDrag;

        // A null list becomes an empty one, so the sort and conversion below never see null.
        if (null == listCharInfo)
        {
            listCharInfo = new List<ZenmeTec.BusinessCardInfo>();
        }

        if (null != loadingTip)
        {
            EventMgr.Instance.PushEvent(EEventType.DragPanelLoadTip, dragPanel);
            loadingTip.TipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.FRIEND_SEARCH_FRIEND_CONTINUE_TO_SEARCH);
            loadingTip.CanWaiting = true;

            // At or past the cap the tip shows the max-size message and stops waiting; with the
            // default cap, 200 results reach it.
            if (listCharInfo.Count >= maxCount)
            {
                loadingTip.TipText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.FRIEND_SEARCH_FRIEND_MAX_SIZE);
                loadingTip.CanWaiting = false;
            }
        }

        listCharInfo.Sort(CompareSearchInfo);
        List<SearchCharacterInfo> friendInfos = SearchCharacterInfo.ConvertCardInfo(listCharInfo);
        // The whole list is replaced on each call; each wrapper is upcast to the base item type.
        listSearchSummary.UpdateItemList(friendInfos.ConvertAll<OptListCtrl.OptListItem>(info => info), false);
    }

    public void BecomeFriend(long charId)
    {
        // The id check makes sure the returned row is the one for charId; marking it hides that
        // row's add button.
        FriendSearchSummary friendSummary = (FriendSearchSummary)listSearchSummary.GetSummary(charId);
        if (null != friendSummary && friendSummary.UniqueId == charId)
        {
            friendSummary.becomeFriend = true; 
        }
    }

    bool PanelDragLimit()
    {
        return canDragPanel;
    }

    void Awake()
    {
        EventMgr.Instance.RegisterEvent(EEventType.Friend_SelectSearchTag, OnSelectSearchTag);
        listSearchSummary = NGUITools.FindChildComponent<OptListCtrl>(gameObject, "DragPanel");
        if (null != listSearchSummary)
        {
            listSearchSummary.BackgroundFillPanel = true;
        }
        txtPage = NGUITools.FindChildComponent<UILabel>(gameObject, "Page");
        inputName = NGUITools.FindChildComponent<UIInput>(gameObject, "NameInput");
        searchTag = NGUITools.FindChildComponent<PlayerTagSummary>(gameObject, "SelectTagButton");
        if (null !=inputName && null != inputName.label)
        {
            string msgName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(inputName.label.MsgId);
            inputName.label.text = msgName;
            inputName.defaultText = msgName;
        }
        IniReader config = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        maxCount = maxPage = config.GetInt("Friend", "SearchNearMaxSize", 200);
        maxPage /= config.GetInt("Friend", "SearchFriendPerPage", 6);
        dragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(gameObject, "DragPanel");
        // Lets the panel consult canDragPanel before each drag starts.
        dragPanel.onDragBeginLimit = PanelDragLimit;

        loadingTip = NGUITools.FindChildComponent<UIDragPanelLoadTip>(gameObject, "LoadingTip");
        if (null != loadingTip)
        {
            loadingTip.OnWatingLoadCallBack = OnDragPanelFinished;
        }
    }

    void OnDestroy()
    {
        // Removes the handler registered in Awake so the event manager no longer calls into a
        // destroyed panel.
        EventMgr.Instance.UnRegisterEvent(EEventType.Friend_SelectSearchTag, OnSelectSearchTag);
    }

    void OnSelectSearchTag(object param)
    {
        // The payload is the tag id fired by FriendUIBtnEvent.OnBtnSelectTagOK and must be a boxed
        // int.
        int tagId = (int)param;
        PlayerTag tag = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTag(tagId);
        if (null != searchTag)
        {
            searchTag.SetTag(tag, true);
        }
    }

    void OnDragPanelFinished()
    {
        // Passes false, whereas the near search button passes true.
        FriendLogicMain.Instance.QueryNearCharacter(false);
    }
}
