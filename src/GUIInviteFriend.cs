/*
 * Builds and drives the invite list. On init it caches the search, tab and button widgets, keeps
 * the hidden row template and the default head texture, and then fills the grid from
 * InvitePlayerMgr's show list. Each entry becomes a cloned row wrapped in a ListItem, which finds
 * its children by hierarchy path and stamps its index into every InviteFriendEvent it finds.
 * Selecting a row recolours its backing, slides that row's buttons down, and pushes every later
 * row down to open space. Each refresh and teardown destroys all rows first, so m_lstItem only
 * holds rows that currently exist.
 */
using System.Collections.Generic;
using GUIDefines;
using UnityEngine;

public class GUIInviteFriend : GUIBase
{
    UILabel m_SearchLabel = null;
    UISprite m_SearchTitleSprite = null;
    UISprite m_AddChatSprite = null;
    UISprite m_FriendSprite = null;
    UISprite m_StragerSprite = null;
    GameObject m_objFar = null;
    GameObject m_objMove = null;
    Vector3 m_OldMovePos;
    Vector3 m_OldMoveScale;
    bool m_bSelected = false;

    /// <summary>
    /// Rows in creation order; positions here are the indexes used by SetSelect, Expand and
    /// SetFrindBtn.
    /// </summary>
    List<ListItem> m_lstItem = new List<ListItem>();

    /// <summary>
    /// Per-row state: the cloned object, its widgets, the resting positions captured at Init that
    /// the tweens return to, and a per-row material that Destory releases.
    /// </summary>
    public class ListItem
    {
        UserHeadIconWidget m_headIconWidget;
        GameObject m_objItem = null;
        Material m_Material = null;
        UILabel m_NameLabel = null;
        UISprite m_SexSprite = null;
        int m_nIndex = -1;
        UITexture m_HeadTex = null;
        GameObject m_objSelectParent = null;
        UISprite m_SelectSprite = null;
        Vector3 m_Pos;
        UIPanel m_Panel;
        Vector4 m_Clip;
        Vector3 m_FriendPos;
        Vector3 m_InvitePos;
        GameObject m_objFriend = null;
        GameObject m_objInvite = null;

        public void SetFrindBtn(bool bFriend)
        {
            if (null == m_objFriend)
            {
                return;
            }
            // The add-friend button is shown only when the player is not already a friend.
            m_objFriend.SetActive(!bFriend);
        }

        /// <summary>
        /// Re-reads the row's resting position from its current transform, so Expand can collapse
        /// back to where the row sits now.
        /// </summary>
        public void UpdateItemPos()
        {
            if (null != m_objItem)
            {
                m_Pos = m_objItem.transform.localPosition;
            }
        }

        /// <summary>
        /// When expanding, the friend and invite buttons slide 90 units below their stored
        /// positions over 0.3 s. When collapsing, they return to those positions in 0.15 s.
        /// </summary>
        public void MoveClip(bool bExpand)
        {
            if (bExpand)
            {
                TweenPosition.Begin(m_objFriend, 0.3f, new Vector3(m_FriendPos.x, m_FriendPos.y - 90, m_FriendPos.z));
                TweenPosition.Begin(m_objInvite, 0.3f, new Vector3(m_InvitePos.x, m_InvitePos.y - 90, m_InvitePos.z));
            }
            else
            {
                TweenPosition.Begin(m_objFriend, 0.15f, m_FriendPos);
                TweenPosition.Begin(m_objInvite, 0.15f, m_InvitePos);
            }
        }

        /// <summary>
        /// Rows after a selected one move 85 units down over 0.3 s and return to m_Pos in 0.15 s,
        /// so the stored position must match where the row should rest.
        /// </summary>
        public void Expand(bool bExpand)
        {
            if (bExpand)
            {
                TweenPosition.Begin(m_objItem, 0.3f, new Vector3(m_Pos.x, m_Pos.y - 85, m_Pos.z));
            }
            else
            {
                TweenPosition.Begin(m_objItem, 0.15f, m_Pos);
            }
            
        }

        public void Init(GameObject objitem, string strRoot, int nIndex, InvitedPlayerInfo info)
        {
            m_objItem = objitem;
            m_nIndex = nIndex;
            // A null info still records the object and index, but no widgets or resting positions
            // are captured for the row.
            if (info == null)
            {
                return;
            }

            GameObject goItem = null;

            // strRoot names this row's own object, so its local position at this point is the
            // resting position used by Expand.
            goItem = GameObject.Find(strRoot);
            if (null != goItem)
            {
                InviteFriendEvent pEvent = goItem.GetComponent<InviteFriendEvent>();
                if (null != pEvent)
                {
                    pEvent.nIndex = nIndex;
                }
                m_Panel = goItem.GetComponent<UIPanel>();
                if (null != m_Panel)
                {
                    m_Clip = m_Panel.clipRange;
                }
                m_Pos = goItem.transform.localPosition;
            }

            goItem = GameObject.Find(strRoot + "/AddButton");
            if (null != goItem)
            {
                m_objFriend = goItem;
                m_FriendPos = goItem.transform.localPosition;
                InviteFriendEvent pEvent = goItem.GetComponent<InviteFriendEvent>();
                if (null != pEvent)
                {
                    pEvent.nIndex = nIndex;
                }
                // Friends start with the add button hidden; SetFrindBtn later toggles it the same
                // way.
                if (info._relation == (byte)PlayerRelationType.Friend)
                {
                    goItem.SetActive(false);
                }
            }
            goItem = GameObject.Find(strRoot + "/InviteButton");
            if (null != goItem)
            {
                m_objInvite = goItem;
                m_InvitePos = goItem.transform.localPosition;
                InviteFriendEvent pEvent = goItem.GetComponent<InviteFriendEvent>();
                if (null != pEvent)
                {
                    pEvent.nIndex = nIndex;
                }
            }


            goItem = GameObject.Find(strRoot + "/Name");
            if (null != goItem)
            {
                m_NameLabel = goItem.GetComponent<UILabel>();
                if (null != m_NameLabel)
                {
                    m_NameLabel.text = info._name;
                    m_NameLabel.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(info._sex);
                    m_NameLabel.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(info._sex);
                }
            }
            goItem = GameObject.Find(strRoot + "/Sex");
            if (null != goItem)
            {
                m_SexSprite = goItem.GetComponent<UISprite>();
                if (null != m_SexSprite)
                {
                    // Any value other than Male shows the Female sprite.
                    if (info._sex == (int)GoodsPersonal.PlayerSex.Male)
                    {
                        m_SexSprite.spriteName = "Male";
                    }
                    else
                    {
                        m_SexSprite.spriteName = "Female";
                    }
                }
            }
            goItem = GameObject.Find(strRoot + "/Texture");
            if (null != goItem)
            {
                m_HeadTex = goItem.GetComponent<UITexture>();
                if (null != m_HeadTex)
                {
                    // Copies DefaultTex's material so each row's head texture has its own
                    // material. This needs DefaultTex to be set first, which InitList does before
                    // rows are built.
                    m_Material = new Material(DefaultTex.material);
                    m_HeadTex.material = m_Material;
                    m_headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_headIconWidget, info._headIconId, m_HeadTex);
                }
            }
            goItem = GameObject.Find(strRoot + "/WhiteSliceBack");
            if (null != goItem)
            {
                m_SelectSprite = goItem.GetComponent<UISprite>();
            }

        }

        public void SetSelect(bool bSelect)
        {
            if (null == m_SelectSprite)
            {
                return;
            }
            // Yellow marks the selected row and red marks the rest.
            if (bSelect)
            {
                m_SelectSprite.spriteName = "YellowBackSlice";
            }
            else
            {
                m_SelectSprite.spriteName = "RedBackSlice";
            }
        }

        /// <summary>
        /// Destroys the row object and its material at once, releases the head-icon widget, and
        /// points the head texture back at the default image.
        /// </summary>
        public void Destory()
        {
            if (null != m_objItem)
            {
                GameObject.DestroyImmediate(m_objItem);
                m_objItem = null;
            }
            if (null != m_Material)
            {
                GameObject.DestroyImmediate(m_Material);
                m_Material = null;
            }
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_headIconWidget);
            if (null != m_HeadTex)
            {
                m_HeadTex.mainTexture = GUIInviteFriend.DefaultTex.mainTexture;
            }
        }
    }

    GameObject m_objItem = null;
    GameObject m_objItemParent = null;
    UIGrid m_ListGrid = null;

    /// <summary>
    /// Static so ListItem.Init and Destory can reach the default texture without a reference to
    /// this panel.
    /// </summary>
    public static UITexture DefaultTex;

    public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
    {
        // Order matters here: InitList must set the template, grid and DefaultTex before
        // UpdateListItem builds rows. SetInviteType then applies the friend tab's sprites.
        InitInviteType();

        InitList();
        UpdateListItem(false);

        SetInviteType(EInviteType.Firend);
    }

    public override void OnDestroyUI()
    {
        ClearListItem();
    }

    public override void OnFocus(object obj)
    {

    }

    void InitInviteType()
    {
        m_objMove = GameObject.Find(m_strUIRoot + "/Main");
        if (null != m_objMove)
        {
            // Keeps Main's starting position and scale.
            m_OldMovePos = m_objMove.transform.localPosition;
            m_OldMoveScale = m_objMove.transform.localScale;
        }



        GameObject go = null;
        go = GameObject.Find(m_strUIRoot + "/Main/Search/Input/Label");
        if (null != go)
        {
            m_SearchLabel = go.GetComponent<UILabel>();
        }
        go = GameObject.Find(m_strUIRoot + "/Main/Search/Input");
        if (null != go)
        {
            UIInput pInput = go.GetComponent<UIInput>();
        }

        go = GameObject.Find(m_strUIRoot + "/Main/Search/SearchTitle");
        if (null != go)
        {
            m_SearchTitleSprite = go.GetComponent<UISprite>();
        }
        go = GameObject.Find(m_strUIRoot + "/Main/Button/AddButton/Chat");
        if (null != go)
        {
            m_AddChatSprite = go.GetComponent<UISprite>();
        }

        go = GameObject.Find(m_strUIRoot + "/Main/Button/FriendsButton/Background");
        if (null != go)
        {
            m_FriendSprite = go.GetComponent<UISprite>();
        }

        go = GameObject.Find(m_strUIRoot + "/Main/Button/StrangersButton/Background");
        if (null != go)
        {
            m_StragerSprite = go.GetComponent<UISprite>();
        }

        m_objFar = GameObject.Find(m_strUIRoot + "/Main/Far");
    }

    /// <summary>
    /// Swaps the search title and action icon for the chosen tab. Both tab backgrounds are first
    /// reset to green, and then only the active one is turned white.
    /// </summary>
    public void SetInviteType(EInviteType eType)
    {
        if (null != m_SearchTitleSprite)
        {
            if (eType == EInviteType.Firend)
            {
                m_SearchTitleSprite.spriteName = "Search";
            }
            else
            {
                m_SearchTitleSprite.spriteName = "Invite Stranger";
            }
        }

        if (null != m_AddChatSprite)
        {
            if (eType == EInviteType.Firend)
            {
                m_AddChatSprite.spriteName = "Chat";
            }
            else
            {
                m_AddChatSprite.spriteName = "AddFriend";
            }
        }


        if (null != m_FriendSprite && null != m_StragerSprite)
        {
            m_FriendSprite.spriteName = "TopGreen";
            m_StragerSprite.spriteName = "TopGreen";
            if (eType == EInviteType.Firend)
            {
                m_FriendSprite.spriteName = "TopWhite";
            }
            else
            {
                m_StragerSprite.spriteName = "TopWhite";
            }
        }
    }

    public string GetSearchText()
    {
        if (null == m_SearchLabel)
        {
            return string.Empty;
        }
        return m_SearchLabel.text;
    }

    void InitList()
    {
        m_objItem = GameObject.Find(m_strUIRoot + "/Main/List/ListItem");
        if (null != m_objItem)
        {
            // The template stays hidden; only its clones are shown.
            m_objItem.SetActive(false);
        }

        m_objItemParent = GameObject.Find(m_strUIRoot + "/Main/List/Grid");
        if (null != m_objItemParent)
        {
            m_ListGrid = m_objItemParent.GetComponent<UIGrid>();
        }

        {
            GameObject goDefault = null;
            goDefault = GameObject.Find(m_strUIRoot + "/Main/Default");

            if (null != goDefault)
            {
                DefaultTex = goDefault.GetComponent<UITexture>();
            }
        }
        {

            GameObject go = GameObject.Find(m_strUIRoot + "/Main/List");
            if (null != go)
            {
                m_Pannel = go.GetComponent<UIDraggablePanel>();
            }
        }
    }

    /// <summary>
    /// Destroys each row's objects before emptying the list, so no row object remains after a
    /// refresh or teardown.
    /// </summary>
    private void ClearListItem()
    {
        if (null == m_lstItem)
        {
            return;
        }
        foreach (var item in m_lstItem)
        {
            if (null == item)
            {
                continue;
            }
            item.Destory();
        }
        m_lstItem.Clear();
    }

    UIDraggablePanel m_Pannel = null;

    public void UpdateListItem(bool bSearch)
    {
        // Old rows are destroyed even if the method then returns early, so an empty show list
        // leaves an empty grid.
        ClearListItem();
        if (null == m_lstItem || null == m_objItem || null == m_objItemParent)
        {
            return;
        }

        List<InvitedPlayerInfo> lstItemInfo = InvitePlayerMgr.Instance.GetShowList(bSearch);
        if (null == lstItemInfo || lstItemInfo.Count <= 0)
        {
            return;
        }
        for (int i = 0; i < lstItemInfo.Count; i++)
        {
            var item = lstItemInfo[i];
            if (null == item)
            {
                continue;
            }
            // Each clone is parented to the grid with unit scale, so it takes the grid's space
            // rather than the template's.
            GameObject goItem = GameObject.Instantiate(m_objItem) as GameObject;
            goItem.SetActive(true);
            goItem.transform.parent = m_objItemParent.transform;
            goItem.transform.localScale = Vector3.one;
            goItem.transform.localPosition = new Vector3(0f, 0f, -20f);
            // The name Item plus the index forms the path that ListItem.Init passes to
            // GameObject.Find to reach this row's children.
            goItem.name = "Item" + i.ToString();

            // Stacks rows 100 units apart from the top before the grid repositions them: index 2
            // starts at y = -200. The earlier z of -20 is overwritten here.
            goItem.transform.localPosition = new Vector3(0f, -(i * 100), 0f);

            ListItem item1 = new ListItem();
            // i is the position in the show list, and it is the index written into the row's
            // InviteFriendEvent components.
            item1.Init(goItem, m_strUIRoot + "/Main/List/Grid/" + goItem.name, i, item);
            m_lstItem.Add(item1);
        }

        if (null != m_ListGrid)
        {
            m_ListGrid.Reposition();
        }
        if (null != m_Pannel)
        {
            m_Pannel.ResetPosition();
        }
        // Only reached when at least one entry was shown, so the manager is asked to select the
        // first one.
        InvitePlayerMgr.Instance.SelectListItem(0);
    }

    public void SetSelect(int nIndex, bool bSelect)
    {
        if (null == m_lstItem)
        {
            return;
        }
        // Out-of-range indexes are ignored rather than thrown on.
        if (nIndex < 0 || nIndex >= m_lstItem.Count)
        {
            return;
        }
        m_lstItem[nIndex].SetSelect(bSelect);
        Expand(nIndex, bSelect);
    }

    private void Expand(int nIndex, bool bExpand)
    {
        if (null == m_lstItem)
        {
            return;
        }
        if (nIndex < 0 || nIndex >= m_lstItem.Count)
        {
            return;
        }
        // Moves only this row's buttons, then every row after it, so the rows before the selection
        // stay in place.
        m_lstItem[nIndex].MoveClip(bExpand);
        for (int i = nIndex + 1; i < m_lstItem.Count; i++)
        {
            if (null == m_lstItem[i])
            {
                continue;
            }
            m_lstItem[i].Expand(bExpand);
        }
    }

    public void SetFrindBtn(int nIndex, bool bFriend)
    {
        if (null == m_lstItem)
        {
            return;
        }
        if (nIndex < 0 || nIndex >= m_lstItem.Count)
        {
            return;
        }
        m_lstItem[nIndex].SetFrindBtn(bFriend);
    }
}
