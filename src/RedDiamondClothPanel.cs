/*
 * Runs a paged wardrobe view with five item cells per page, driven by EventMgr events that Init
 * registers and Destory unregisters. InitGrid builds empty page shells sized from
 * RedDiamondRight's total count. UpdatePage fills only the current page and its two neighbours and
 * empties the others, and UpdateSelect highlights the matching cell on a loaded page. Init moves
 * the controlled player into the panel on the 2D UI layer, and Destory puts it back using the
 * saved transform. Update must be called every frame to drive the loading overlay's percentage and
 * its six-second timeout.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RedDiamondClothPanel
{
    /// <summary>
    /// Base path that every child lookup in this panel builds on.
    /// </summary>
    private string m_strRoot;
    private GameObject m_objPageParent;
    private GameObject m_objPageClone;
    private GameObject m_objItemClone;

    // 翻页控制
    private UIGrid m_Grid;
    /// <summary>
    /// Sits on the same object as the page grid; MoveIndex scrolls it to a page index.
    /// </summary>
    private UICenterOnChild m_Center;

    /// <summary>
    /// One Page per page slot created by InitGrid. Their item cells are filled lazily by LoadPage.
    /// </summary>
    private List<Page> m_lstPage = new List<Page>();

    // 上一次选择的
    private ItemSlot m_LastSelect;

    // 人物
    private PlayerRotationSliderEvent m_RotaScript;
    /// <summary>
    /// The player's parent, position, scale and rotation, saved by UpdatePlayer(true) and restored
    /// by UpdatePlayer(false).
    /// </summary>
    private Vector3 m_OldPos;
    private Vector3 m_OldScale;
    private Quaternion m_OldRota;
    private Transform m_OldTrans;
    private GameObject m_objPlayerParent;
    private GameObject m_MaleRota;
    private GameObject m_FemalRoto;

    // 下载资源
    private GameObject m_objLoadAssetGroup;
    private UILabel m_LoadAssetLabel;
    /// <summary>
    /// True only while the loading overlay is shown. Update does nothing when it is false.
    /// </summary>
    private bool m_bVisableLoadAsset;
    /// <summary>
    /// Realtime at which the overlay was shown; 0 means no timeout is running.
    /// </summary>
    private float m_fVisableLoadAssetTimeOut = 0f;
    private float AVATAR_TIME_OUT = 7f;

    /// <summary>
    /// Every handler registered here is unregistered in Destory, so the two calls must be paired.
    /// After finding the objects, the method hides both templates and the overlay, then moves the
    /// player into the panel.
    /// </summary>
    public void Init(string strRoot)
    {
        EventMgr.Instance.RegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_MovePage, MovePage);
        EventMgr.Instance.RegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_SELECT, UpdateSelect);
        EventMgr.Instance.RegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_UPDATE, UpdatePage);
        EventMgr.Instance.RegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_INITGRID, InitGrid);
        EventMgr.Instance.RegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_VISIABLE_LOADING, VisiableLoadAsset);

        m_strRoot = strRoot;
        m_objPageParent = GameObject.Find(strRoot + "/Panel/Grid");
        m_objPageClone = GameObject.Find(strRoot + "/ClonePage");
        m_objItemClone = GameObject.Find(strRoot + "/CloneAward");
        
        m_objPlayerParent = GameObject.Find(strRoot + "/PlayerInfo/PlayerBack/PlayerPos");
        m_MaleRota = GameObject.Find(strRoot + "/PlayerInfo/PlayerBack/PlayerBackMale");
        m_FemalRoto = GameObject.Find(strRoot + "/PlayerInfo/PlayerBack/PlayerBackFeMale");

        m_objLoadAssetGroup = GameObject.Find(strRoot + "/Loading");

        if (null != m_objPageClone)
        {
            m_objPageClone.SetActive(false);
        }

        if (null != m_objItemClone)
        {
            m_objItemClone.SetActive(false);
        }

        if (null != m_objPageParent)
        {
            m_Grid = m_objPageParent.GetComponent<UIGrid>();
            m_Center = m_objPageParent.GetComponent<UICenterOnChild>();
        }

        GameObject obj = null;
        obj = GameObject.Find(strRoot + "/Loading/Label");
        if (null != obj)
        {
            m_LoadAssetLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(strRoot + "/Rota");
        if (null != obj)
        {
            m_RotaScript = obj.GetComponent<PlayerRotationSliderEvent>();
        }

        // Called directly with false to hide the overlay, clear its label and reset the timer
        // before anything loads.
        VisiableLoadAsset(false);
        UpdatePlayer(true);
    }

    /// <summary>
    /// Restores the player first, then destroys all pages, resets RedDiamondRight's state and
    /// detaches the event handlers.
    /// </summary>
    public void Destory()
    {
        UpdatePlayer(false);

        m_LastSelect = null;
        ClearGrid();
        m_bVisableLoadAsset = false;
        RedDiamondRight.Instance.Reset();
        EventMgr.Instance.UnRegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_MovePage, MovePage);
        EventMgr.Instance.UnRegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_SELECT, UpdateSelect);
        EventMgr.Instance.UnRegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_UPDATE, UpdatePage);
        EventMgr.Instance.UnRegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_INITGRID, InitGrid);
        EventMgr.Instance.UnRegisterEvent(EEventType.DIAMOND_MEMBER_WARDROBE_VISIABLE_LOADING, VisiableLoadAsset);
    }

    /// <summary>
    /// The payload must be a bool; a null payload is ignored. Showing the overlay starts the
    /// timeout clock, and hiding it clears the label and the clock.
    /// </summary>
    public void VisiableLoadAsset(object obj)
    {
        if (obj == null)
        {
            return;
        }

        bool b = (bool)obj;
        m_bVisableLoadAsset = b;
        if (null != m_objLoadAssetGroup)
        {
            m_objLoadAssetGroup.SetActive(b);
        }

        if (false == b)
        {
            if (null != m_LoadAssetLabel)
            {
                m_LoadAssetLabel.text = string.Empty;
            }
            m_fVisableLoadAssetTimeOut = 0;
        }
        else
        {
            // Realtime is used so the timeout runs independently of Time.timeScale.
            m_fVisableLoadAssetTimeOut = Time.realtimeSinceStartup; ;
        }
    }

    /// <summary>
    /// Runs in this order each frame: timeout check, completion check, then the label update.
    /// </summary>
    public void Update()
    {
        if (false == m_bVisableLoadAsset)
        {
            return;
        }

        DancePlayer player = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
        if (null == player)
        {
            return;
        }

        // The value above 0.01 means a timer is running. For example, if the overlay is shown at
        // 100.0 s, then at 106.0 s the difference reaches 6, the overlay hides and a timeout tip
        // shows for 5 s.
        if (m_fVisableLoadAssetTimeOut > 0.01f && Time.realtimeSinceStartup - m_fVisableLoadAssetTimeOut >= 6f)
        {
            VisiableLoadAsset(false);
            m_fVisableLoadAssetTimeOut = 0.0f;
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DOWNLOAD_ASPECT_TIMEOUT, 5f);
        }

        // Progress at 1 or above hides the overlay and resets the player's progress to 0, so the
        // label below then reads 0%.
        if (1f <= player.LoadAspectProgress)
        {
            VisiableLoadAsset(false);
            player.LoadAspectProgress = 0f;
        }

        if (null != m_LoadAssetLabel)
        {
            // The cast truncates, so a progress of 0.567 shows as 56%.
            m_LoadAssetLabel.text = ((int)(player.LoadAspectProgress * 100)).ToString() + "%";
        }
    }

    /// <summary>
    /// Destory(true) removes each page's cells and its page object too; the list is then emptied
    /// and the selection dropped.
    /// </summary>
    private void ClearGrid()
    {
        m_LastSelect = null;
        for (int i = 0; i < m_lstPage.Count; i++)
        {
            if (null == m_lstPage[i])
            {
                continue;
            }

            m_lstPage[i].Destory(true);
        }
        m_lstPage.Clear();
    }

    /// <summary>
    /// Rebuilds only the empty page shells; UpdatePage fills their cells later.
    /// </summary>
    private void InitGrid(object obj)
    {
        ClearGrid();

        // 先生成PanerItem空间
        int nTotalSize = RedDiamondRight.Instance.GetTotalSize();
        // The page count comes from the total item count at 5 items per page.
        int nPageSize = CommonHeader.CalcShowPage(nTotalSize, 5);
        if (null == m_objPageParent
            || null == m_objItemClone
            || null == m_objPageClone)
        {
            return;
        }

        for (int i = 0; i < nPageSize; i++)
        {
            GameObject newObj = UnityEngine.Object.Instantiate(m_objPageClone) as GameObject;
            if (null == newObj)
            {
                continue;
            }
            newObj.SetActive(true);
            newObj.transform.parent = m_objPageParent.transform;
            // Pages start at zero, and m_Grid.Reposition below lays them out.
            newObj.transform.localPosition = Vector3.zero;
            newObj.transform.localScale = Vector3.one;
            newObj.name = "pageItem" + i.ToString().PadLeft(4, '0');
            Page page = new Page();
            // The page finds its Loading and Grid children through this full path, so the name
            // must be set before this call.
            page.Init(m_strRoot + "/Panel/Grid/" + newObj.name, i, newObj);
            m_lstPage.Add(page);
        }

        if (null != m_Grid)
        {
            m_Grid.Reposition();
        }
        // Queues MoveIndex through EventMgr with the int payload 0 rather than calling it
        // directly.
        EventMgr.Instance.PushEvent(MoveIndex, 0);
    }

    /// <summary>
    /// The payload true moves to the previous page and false to the next one. At either end nothing
    /// happens: with the current page at 0 and true, it returns.
    /// </summary>
    private void MovePage(object obj)
    {
        if (obj == null)
        {
            return;
        }

        bool bItem = (bool)obj;
        if (bItem)
        {
            if (RedDiamondRight.Instance.GetCurrPage() <= 0)
            {
                return;
            }
            MoveIndex(RedDiamondRight.Instance.GetCurrPage() - 1);
        }
        else
        {
            // The test is >= MaxPage, so MaxPage is the highest index it will move to.
            if (RedDiamondRight.Instance.GetCurrPage() >= RedDiamondRight.Instance.MaxPage)
            {
                return;
            }

            MoveIndex(RedDiamondRight.Instance.GetCurrPage() + 1);
        }
    }

    /// <summary>
    /// 点击选择框快速移页
    /// </summary>
    /// <param name="obj"></param>
    private void MoveIndex(object obj)
    {
        if (obj == null)
        {
            return;
        }

        // The payload must be an int page index.
        int nIndex = (int)obj;
        m_Center.MoveIndex(nIndex);
    }

    /// <summary>
    /// Keeps a window of three pages filled. For example, with the current page at 4, pages 3, 4
    /// and 5 get loaded if not already. All other pages lose their cells through Destory(false) but
    /// keep their shells.
    /// </summary>
    private void UpdatePage(object obj)
    {
        int nCurrPage = RedDiamondRight.Instance.GetCurrPage();
        for (int i = 0; i < m_lstPage.Count; i++)
        {
            if (null == m_lstPage[i])
            {
                continue;
            }

            if (i < nCurrPage - 1
                || i > nCurrPage + 1)
            {
                m_lstPage[i].Destory(false);
            }
            else
            {
                if (false == m_lstPage[i].IsLoaded)
                {
                    LoadPage(i);
                }
            }
        }
    }

    /// <summary>
    /// Fills one page with up to 5 cells from RedDiamondRight.GetItems(nIndex, 5). The page's old
    /// cells are destroyed first, so a reload does not duplicate them.
    /// </summary>
    private void LoadPage(int nIndex)
    {
        if (nIndex < 0
            || nIndex >= m_lstPage.Count
            || null == m_objItemClone)
        {
            return;
        }

        Page page = m_lstPage[nIndex];
        if (null == page || null == page.Parent)
        {
            return;
        }

        page.Destory(false);

        List<RedDiamondRight.RedDiamondWardtobeItem> lstItems = RedDiamondRight.Instance.GetItems(nIndex, 5);
        // An empty result leaves IsLoaded false, so the page's loading marker stays visible and
        // the next UpdatePage tries again.
        if (null == lstItems || lstItems.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < 5 && i < lstItems.Count; i++)
        {
            GameObject newObj = UnityEngine.Object.Instantiate(m_objItemClone) as GameObject;
            if (null == newObj)
            {
                continue;
            }

            newObj.SetActive(true);
            newObj.transform.parent = page.Parent.transform;
            newObj.transform.localPosition = Vector3.zero;
            newObj.transform.localScale = Vector3.one;
            newObj.name = "item" + i.ToString().PadLeft(4, '0');
            ItemSlot slot = new ItemSlot();
            // The path runs through the page's Grid child and the name just set, matching where
            // the clone was parented.
            slot.Init(newObj, page.Root + "/Grid/" + newObj.name, lstItems[i]);
            page.ItemList.Add(slot);
        }

        // Setting IsLoaded also hides the page's loading marker.
        page.IsLoaded = true;
        if (null != page.Grid)
        {
            // Asks the page's UIGrid to lay out the new cells.
            page.Grid.repositionNow = true;
        }
    }

    /// <summary>
    /// Forwards progress only to pages whose cells exist.
    /// </summary>
    public void UpdateMallItemLoadedProgress(string strName, float fProgress)
    {
        if (null == m_lstPage)
        {
            return;
        }
        foreach (Page itm in m_lstPage )
        {
            if ( null == itm)
            {
                continue;
            }
            if ( false == itm.IsLoaded)
            {
                continue;
            }
            itm.UpdateItemDownloadProgress(strName, fProgress);
        }
    }

    /// <summary>
    /// The payload is cast with as, so a null or other payload clears the old highlight and leaves
    /// m_LastSelect null. Only cells on loaded pages can be found, so an item on an unloaded page
    /// gets no highlight.
    /// </summary>
    private void UpdateSelect(object obj)
    {
        ResetLastSelect();
        RedDiamondRight.RedDiamondWardtobeItem data = obj as RedDiamondRight.RedDiamondWardtobeItem;
        ItemSlot slot = GetItemSlotFromLoaded(data);
        if (null != slot)
        {
            slot.Select(true);
        }
        m_LastSelect = slot;
    }

    private void ResetLastSelect()
    {
        if (null != m_LastSelect)
        {
            m_LastSelect.Select(false);
        }
    }

    // 从已经生成的里面查找
    private ItemSlot GetItemSlotFromLoaded(RedDiamondRight.RedDiamondWardtobeItem item)
    {
        if (null == item
            || null == item.Item)
        {
            return null;
        }

        for (int i = 0; i < m_lstPage.Count; i++)
        {
            if (null == m_lstPage[i])
            {
                continue;
            }

            if (false == m_lstPage[i].IsLoaded)
            {
                continue;
            }

            ItemSlot slot = m_lstPage[i].GetItemSlot(item);
            if (null != slot)
            {
                return slot;
            }
        }

        return null;
    }

    /// <summary>
    /// With true, it saves the player's transform and moves the player under PlayerPos on the
    /// UI2DLayer, reset to local zero and identity rotation, with its collider off and an idle
    /// animation. With false, it returns the player to the Default layer and the saved transform
    /// with the collider on.
    /// </summary>
    private void UpdatePlayer(bool b2D)
    {
        DancePlayer player = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
        if (null == player || null == m_RotaScript)
        {
            return;
        }

        if (b2D)
        {
            m_OldTrans = player.transform.parent;
            m_OldPos = player.transform.localPosition;
            m_OldScale = player.transform.localScale;
            m_OldRota = player.transform.rotation;

            m_RotaScript.player = player;
            player.gameObject.layer = LayerMask.NameToLayer("UI2DLayer");
            player.PlayerLayer = ELayer.UI2D;

            // PlayerPos takes the position and scale of the reference object for the player's sex.
            // If either object is missing, the player keeps its old parent but is still reset
            // below.
            GameObject temp = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(player.PlayerSex);
            if (null != temp && null != m_objPlayerParent)
            {
                m_objPlayerParent.transform.position = temp.transform.position;
                m_objPlayerParent.transform.localScale = temp.transform.localScale;
                player.transform.parent = m_objPlayerParent.transform;
            }

            player.PlayerScale = Vector3.one;
            player.transform.localPosition = Vector3.zero;
            player.transform.rotation = Quaternion.identity;
            player.SetColliderActive(false);
            // Chooses the flying idle when the player can fly, otherwise the normal idle.
            if (player.PlayerCanFly())
            {
                player.PlayFlyIdle();
            }
            else
            {
                player.PlayNormalIdle();
            }
            // Shows only the background that matches the player's sex.
            ProcessRoto(player.PlayerSex == CommonHeader.MALE);
        }
        else
        {
            m_RotaScript.player = player;
            player.gameObject.layer = LayerMask.NameToLayer("Default");
            player.PlayerLayer = ELayer.Default;
            player.transform.parent = m_OldTrans;
            // The saved localScale is restored through PlayerScale, not set on the transform
            // directly.
            player.PlayerScale = m_OldScale;
            player.transform.localPosition = m_OldPos;
            player.transform.rotation = m_OldRota;
            player.SetColliderActive(true);
        }
    }

    private void ProcessRoto(bool bMale)
    {
        if (null != m_MaleRota)
        {
            m_MaleRota.SetActive(bMale);
        }
        if (null != m_FemalRoto)
        {
            m_FemalRoto.SetActive(!bMale);
        }
    }

    /// <summary>
    /// One wardrobe cell. It finds its children under the given path and fills its name, icon and
    /// event data from the item.
    /// </summary>
    public class ItemSlot
    {
        private RedDiamondRight.RedDiamondWardtobeItem m_data;
        private GameObject m_Obj;
        private UILabel m_NameLabel;
        private UITexture m_tex;
        private VipRightEvent m_Event;
        private UISprite m_Back;
        private bool m_bSelect;
        private GameObject m_objLoading;

        public void Init(GameObject obj, string strRoot, RedDiamondRight.RedDiamondWardtobeItem data)
        {
            m_data = data;
            m_Obj = obj;

            // Hidden by IconLoadedCallback once the icon has loaded.
            m_objLoading = GameObject.Find(strRoot + "/Back/Loading");

            GameObject objTemp = null;
            objTemp = GameObject.Find(strRoot + "/Back/Back");
            if (null != objTemp)
            {
                m_Back = objTemp.GetComponent<UISprite>();
            }

            objTemp = GameObject.Find(strRoot + "/Back/NewName");
            if (null != objTemp)
            {
                m_NameLabel = objTemp.GetComponent<UILabel>();
            }

            objTemp = GameObject.Find(strRoot + "/Back/Tex");
            if (null != objTemp)
            {
                m_tex = objTemp.GetComponent<UITexture>();
            }

            objTemp = GameObject.Find(strRoot + "/Back");
            if (null != objTemp)
            {
                m_Event = objTemp.GetComponent<VipRightEvent>();
            }

            SetInfo();
        }

        /// <summary>
        /// Also tells ItemIconLoader to delete the icon for this item's id.
        /// </summary>
        public void Destory()
        {
            if (null != m_Obj)
            {
                UnityEngine.Object.DestroyImmediate(m_Obj);
            }
            if (m_data != null && m_data.Item != null)
            {
                ItemIconLoader.Instance.Delete(EBagItemType.EBagItemType_BaseAvatar, m_data.Item.ItemId);
            }
        }

        public void SetInfo()
        {
            // Only items whose ItemType equals EPackType_TaoZhuang, and whose avatar data exists,
            // get a name, icon and event data. Other cells stay blank.
            if (null == m_data || null == m_data.Item || m_data.Item.ItemType != (int)EPackType.EPackType_TaoZhuang)
            {
                return;
            }

            BaseAvatar avatarData
                = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(m_data.Item.ItemId);
            if ( null == avatarData)
            {
                return;
            }

            if (null != m_NameLabel)
            {
                m_NameLabel.text = avatarData.szName;
            }

            // The icon loads into m_tex. When it finishes, IconLoadedCallback hides this cell's
            // loading marker.
            ItemIconLoader.Instance.LoadIcon(EBagItemType.EBagItemType_BaseAvatar, m_data.Item.ItemId, m_tex, IconLoadedCallback, AssetDownloadProgress);

            if (null != m_Event)
            {
                // Gives the VipRightEvent on the Back object this cell's data.
                m_Event.vipItem = m_data;
            }

            // Re-applies any selection state stored before the cell was filled.
            Select(m_bSelect);
        }

        private void IconLoadedCallback(object obj)
        {
            if (null != m_objLoading)
            {
                m_objLoading.SetActive(false);
            }
        }

        public static void AssetDownloadProgress(string szName, float fProgress, bool bBeginDown)
        {

        }

        /// <summary>
        /// The state is stored even when there is no sprite, so SetInfo can re-apply it later.
        /// </summary>
        public void Select(bool bSelect)
        {
            m_bSelect = bSelect;
            if (null == m_Back)
            {
                return;
            }

            if (bSelect)
            {
                m_Back.spriteName = "ClothBlueSlice";
            }
            else
            {
                m_Back.spriteName = "ClothNormalSlice";
            }
        }


        public RedDiamondRight.RedDiamondWardtobeItem Data
        {
            get
            {
                return m_data;
            }
        }

        public void SetDownloadProgress(string strName, float fProgress)
        {
        }
    }

    /// <summary>
    /// One page shell. It holds the page's cells and shows a loading marker while the cells are not
    /// loaded.
    /// </summary>
    public class Page
    {
        private GameObject m_Object;
        private GameObject m_objLoading;

        private UIGrid m_Grid;
        private GameObject m_Parent;

        private bool m_bIsLoaded = false;
        private List<ItemSlot> m_lstItem = new List<ItemSlot>();
        private string m_strRoot;
        public void Init(string strRoot, int nIndex, GameObject obj)
        {
            m_strRoot = strRoot;
            m_Object = obj;

            m_objLoading = GameObject.Find(strRoot + "/Loading");

            m_Parent = GameObject.Find(strRoot + "/Grid");
            if (null != m_Parent)
            {
                m_Grid = m_Parent.GetComponent<UIGrid>();
            }

            // Set through the property so the loading marker starts visible.
            IsLoaded = false;
        }

        public List<ItemSlot> ItemList
        {
            get
            {
                return m_lstItem;
            }
        }


        /// <summary>
        /// With bRead true, the page object is destroyed as well. With false, only the cells go,
        /// and the empty shell stays for a later LoadPage.
        /// </summary>
        public void Destory(bool bRead)
        {
            for (int i = 0; i < m_lstItem.Count; i++)
            {
                if (null == m_lstItem[i])
                {
                    continue;
                }

                m_lstItem[i].Destory();
            }

            m_lstItem.Clear();
            IsLoaded = false;
            if (bRead && null != m_Object)
            {
                UnityEngine.Object.DestroyImmediate(m_Object);
            }
        }

        public GameObject Parent
        {
            get
            {
                return m_Parent;
            }
        }

        public UIGrid Grid
        {
            get
            {
                return m_Grid;
            }
        }

        /// <summary>
        /// The setter keeps the loading marker visible exactly when the page is not loaded.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return m_bIsLoaded;
            }
            set
            {
                m_bIsLoaded = value;
                if (null != m_objLoading)
                {
                    m_objLoading.SetActive(!m_bIsLoaded);
                }
            }
        }

        public string Root
        {
            get
            {
                return m_strRoot;
            }
        }

        // 从已经生成的里面查找
        public ItemSlot GetItemSlot(RedDiamondRight.RedDiamondWardtobeItem itemData)
        {
            if (null == itemData
                || null == itemData.Item
                || null == m_lstItem)
            {
                return null;
            }

            for (int i = 0; i < m_lstItem.Count; i++)
            {
                if (null == m_lstItem[i]
                    || null == m_lstItem[i].Data
                    || null == m_lstItem[i].Data.Item)
                {
                    continue;
                }

                if (m_lstItem[i].Data.Item.ItemId == itemData.Item.ItemId)
                {
                    return m_lstItem[i];
                }
            }
            return null;
        }

        public void UpdateItemDownloadProgress(string strName, float fProgress)
        {
            foreach (ItemSlot itm in m_lstItem)
            {
                if (null == itm)
                {
                    continue;
                }

                itm.SetDownloadProgress(strName, fProgress);
            }
        }
    }
}
