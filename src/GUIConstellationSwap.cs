/*
 * Drives a constellation exchange screen: OnInitMainUI caches the UI objects found under
 * m_strUIRoot, hides the detail tip and the template reward slot, and hands control to
 * ConstellationSwapLogicMain. The logic singleton then calls the public methods here. InitConsGrid
 * arranges the star groups in a window around the centred constellation, LoadConsPage and
 * ConstellationUiLoadFinish attach each constellation's sub-UI under its group, RefreshStarBtns
 * paints the star buttons, and ShowSwapItem builds the reward slots for a chosen star. The methods
 * share state through m_listStarGroups, m_consUiList, m_ConsUIObjTable and the two swap item
 * lists, and OnDestroyUI tears all of it down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenmeTec;

/// <summary>
/// OnInitMainUI has to run before the other public methods, because they use the references it
/// caches and skip their work quietly when those references are null.
/// </summary>
public class GUIConstellationSwap : GUIBase {
    private UICenterOnChild m_StarGroupCenterScript;
    /// <summary>
    /// Keyed by constellation index 0 to 11; each value is the StarGroup object that InitConsGrid
    /// registered, and it can be null when the lookup failed.
    /// </summary>
    private Hashtable m_listStarGroups = new Hashtable();
    private UIGrid m_StarGroupGrid;
    private UnityEngine.GameObject m_TipObj;
    private UnityEngine.GameObject m_TipNumberObj;
    private UnityEngine.GameObject m_TipReceiveBtnObj;
    private UIGrid m_ItemPanelGrid;
    private UIPanel m_ItemPanel;
    private UnityEngine.GameObject m_SwapItemObj;
    private int m_nConstellationIndex = 0;
    private Hashtable m_ItemList = new Hashtable();
    private UISprite m_SexSprite;
    /// <summary>
    /// Constellation indices whose sub-UI LoadConsPage has already requested; it prevents a second
    /// request for the same page and tells UnLoadConsPageAll what to unload.
    /// </summary>
    private List<int> m_consUiList = new List<int>();
    /// <summary>
    /// Filled in step with m_SwapItemListObj by ShowSwapItem: item ids whose icons must be
    /// released, next to the cloned slots that must be destroyed.
    /// </summary>
    private List<int> m_SwapItemList = new List<int>();
    private List<UnityEngine.GameObject> m_SwapItemListObj = new List<UnityEngine.GameObject>();
    /// <summary>
    /// The slot that OnSelectItemClick currently highlights; its frame sprite is reset when another
    /// slot is chosen.
    /// </summary>
    private UnityEngine.GameObject m_SelSwapItemObj;
    private UnityEngine.GameObject m_PlayerInfoObj;
    private UnityEngine.GameObject m_PlayerParent;
    private PlayerRotationSliderEvent m_RotaScript;
    private UnityEngine.GameObject m_PlayerMale;
    private UnityEngine.GameObject m_PlayerFemale;
    /// <summary>
    /// Maps a constellation index to the sub-UI root that ConstellationUiLoadFinish attached;
    /// UnLoadConsPage reads it to detach or destroy that root.
    /// </summary>
    private Hashtable m_ConsUIObjTable = new Hashtable();
    /// <summary>
    /// The star info panel and the main button, which SetPlayerObjVisible switches to the opposite
    /// state of the avatar.
    /// </summary>
    private List<UnityEngine.GameObject> m_PlayerConflictObjs = new List<UnityEngine.GameObject>();
    

    //==========================================
    // [GUI接口 GUI Interface]
    public override void OnInitMainUI( UnityEngine.AssetBundle AssetData ) {
        // 1) 控件获取 Get Objects
        UnityEngine.GameObject obj = null;
        // A lookup may fail without error: the reference then stays null, and later code checks
        // for null before using it.
        obj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/StarInfo/Grid" );
        if ( obj != null ) {
            m_StarGroupCenterScript = obj.GetComponent<UICenterOnChild>();
            m_StarGroupGrid = obj.GetComponent<UIGrid>();
        }
        m_TipObj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/Tip" );
        m_TipReceiveBtnObj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/Tip/Button" );
        obj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/Tip/ItemPanel/Grid" );
        if ( obj != null ) {
            m_ItemPanelGrid = obj.GetComponent<UIGrid>();
        }
        obj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/Tip/ItemPanel" );
        if ( obj != null ) {
            m_ItemPanel = obj.GetComponent<UIPanel>();
        }
        // Template slot that ShowSwapItem clones once per reward; it is hidden so that only the
        // clones are visible.
        m_SwapItemObj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/Tip/Icon" );
        if ( m_SwapItemObj != null ) {
            m_SwapItemObj.SetActive( false );
        }
        obj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/PlayerInfo/SexButton/Background" );
        if ( obj != null ) {
            m_SexSprite = obj.GetComponent<UISprite>();
        }
        m_PlayerParent = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerPos" );
        m_PlayerMale = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerBackMale" );
        m_PlayerFemale = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/PlayerInfo/PlayerBack/PlayerBackFemale" );
        obj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/PlayerInfo/Rota" );
        if ( obj != null ) {
            m_RotaScript = obj.GetComponent<PlayerRotationSliderEvent>();
        }
        m_PlayerInfoObj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/PlayerInfo" );
        UnityEngine.GameObject starInfoObj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/StarInfo" );
        m_PlayerConflictObjs.Add( starInfoObj );
        UnityEngine.GameObject buttonObj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/Button" );
        m_PlayerConflictObjs.Add( buttonObj );

        // 2) 逻辑初始化 Logic Init
        ConstellationSwapLogicMain.Instance.ConsSwapUI = GUIBase.m_DynamicUI.ConstellationSwapUI;
        // Passing two nulls clears any slots and hides both the tip and the avatar, which gives an
        // empty starting state.
        this.ShowSwapItem( null, null );
        ConstellationSwapLogicMain.Instance.UILoadFinish();
    }

    /// <summary>
    /// Returns null instead of throwing when the PlayerPos anchor was not found at init.
    /// </summary>
    public UnityEngine.Transform PlayerParent {
        get {
            if ( m_PlayerParent != null ) {
                return m_PlayerParent.transform;
            }
            return null;
        }
    }

    /// <summary>
    /// Showing moves the panel's local position back to the origin, activates it, and restarts the
    /// player animations through the logic singleton; hiding only deactivates the panel. Nothing
    /// happens if PlayerInfo was not found.
    /// </summary>
    public void ShowPlayerAvatar( bool bShow ) {
        if ( m_PlayerInfoObj != null ) {
            if ( bShow ) {
                m_PlayerInfoObj.transform.localPosition = UnityEngine.Vector3.zero;
                m_PlayerInfoObj.SetActive( true );
                ConstellationSwapLogicMain.Instance.ResetPlayerAnimations();
            }
            else {
                m_PlayerInfoObj.SetActive( false );
            }
        }
    }
    
    /// <summary>
    /// Releases the gift icons, detaches or destroys every loaded constellation page, then resets
    /// the logic's player and sets its load counter back to 0, undoing the increments made by
    /// LoadConsPage.
    /// </summary>
    public override void OnDestroyUI() {
        ClearAllGiftData();
        this.UnLoadConsPageAll();
        ConstellationSwapLogicMain.Instance.ResetControlPlayer();
        ConstellationSwapLogicMain.Instance.bLoadConsUI = 0;
    }

    public override void OnFocus( object obj ) {
    }

    /// <summary>
    /// The flag refers to the player: true hides the conflicting panels and false shows them again.
    /// Null entries from failed lookups are skipped.
    /// </summary>
    private void SetPlayerObjVisible( bool bVisible ) {
        if ( bVisible ) {
            foreach ( UnityEngine.GameObject obj in m_PlayerConflictObjs ) {
                if ( obj != null ) {
                    obj.SetActive( false );
                }
            }
        }
        else {
            foreach ( UnityEngine.GameObject obj in m_PlayerConflictObjs ) {
                if ( obj != null ) {
                    obj.SetActive( true );
                }
            }
        }
    }

    /// <summary>
    /// Destroys each cloned slot, asks the icon loader to release each item's icon under its bag
    /// type, and then empties both lists so that the next ShowSwapItem starts from nothing.
    /// </summary>
    private void ClearSwapItems() {
        foreach ( UnityEngine.GameObject obj in m_SwapItemListObj ) {
            if ( null == obj ) {
                continue;
            }
            UnityEngine.Object.Destroy( obj );
        }
        foreach ( int nItemId in m_SwapItemList ) {
            EBagItemType itemType = Item.GetBagType( nItemId );
            ItemIconLoader.Instance.Delete( itemType, nItemId );
        }
        m_SwapItemList.Clear();
        m_SwapItemListObj.Clear();
    }

    /// <summary>
    /// Binds the rotation slider to the given player and picks the backdrop: 0 shows the male
    /// backdrop, any other value the female one. If the rotation script is missing, the backdrops
    /// are left unchanged as well.
    /// </summary>
    public void SetDancePlayer( DancePlayer player, byte bSex ) {
        if ( m_RotaScript != null ) {
            m_RotaScript.player = player;
            if ( bSex == 0 ) {  // 男
                if ( m_PlayerFemale != null ) {
                    m_PlayerFemale.SetActive( false );
                }
                if ( m_PlayerMale != null ) {
                    m_PlayerMale.SetActive( true );
                }
            }
            else {  // 女
                if ( m_PlayerMale != null ) {
                    m_PlayerMale.SetActive( false );
                }
                if ( m_PlayerFemale != null ) {
                    m_PlayerFemale.SetActive( true );
                }
            }
        }
    }
    
    /// <summary>
    /// Rebuilds the reward slots for one star, and always clears the existing slots first. A null
    /// star, a null list or a missing grid hides the tip and the avatar. Otherwise each non-null
    /// goods entry gets a clone of the template filled with its name, icon, validity text, count
    /// and exchanged mark.
    /// </summary>
    public void ShowSwapItem( ConstellationData star, List<ConsGoods> goodsList ) {
        this.ClearSwapItems();

        if ( m_TipObj != null ) {
            if ( star == null
                || goodsList == null
                || m_ItemPanelGrid == null ) {
                m_TipObj.SetActive( false );

                ShowPlayerAvatar( false );
            }
            else {
                // 展示下方道具栏信息
                m_TipObj.SetActive( true );
                ShowPlayerAvatar( true );
                if ( m_ItemPanel != null ) {
                    // The panel's y offset and the clip range's y are both set to zero, so a new
                    // list opens at the top and not at the previous scroll position.
                    m_ItemPanel.gameObject.transform.localPosition = new UnityEngine.Vector3( m_ItemPanel.gameObject.transform.localPosition.x, 0f, m_ItemPanel.gameObject.transform.localPosition.z );
                    m_ItemPanel.clipRange = new UnityEngine.Vector4( m_ItemPanel.clipRange.x, 0f, m_ItemPanel.clipRange.z, m_ItemPanel.clipRange.w );
                }

                // Counts the slots built so far; only the first slot built receives the selection
                // call with argument 1.
                int nFirstItemIndex = 0;
                foreach ( ConsGoods goods in goodsList ) {
                    // Without a template no slot can be built, so every entry is skipped.
                    if ( null == this.m_SwapItemObj ) {
                        continue;
                    }
                    if ( goods == null ) {
                        continue;
                    }

                    // 产生新的ItemSlot
                    UnityEngine.GameObject newItem = UnityEngine.Object.Instantiate( this.m_SwapItemObj ) as UnityEngine.GameObject;
                    // If cloning fails, the method returns at once and the grid is not
                    // repositioned.
                    if ( newItem == null ) {
                        return;
                    }
                    // Recorded before the slot is configured, so ClearSwapItems can later release
                    // both the icon and the clone.
                    this.m_SwapItemList.Add( goods.ItemID );
                    this.m_SwapItemListObj.Add( newItem );
                    newItem.SetActive( true );
                    // Position and scale are copied from the template after reparenting, so each
                    // clone keeps the template's local layout inside the grid.
                    newItem.transform.parent = this.m_ItemPanelGrid.transform;
                    newItem.transform.localPosition = this.m_SwapItemObj.transform.localPosition;
                    newItem.transform.localScale = this.m_SwapItemObj.transform.localScale;
                    ConstellationSwapEvent swapEvent = newItem.GetComponent<ConstellationSwapEvent>();
                    if ( swapEvent != null ) {
                        // The stored index lets the slot's click handler map the slot back to its
                        // goods entry.
                        swapEvent.ItemIndex = goods.Index;
                    }
                    // The entry whose Index is 0 is passed to the logic with argument 0; this call
                    // is separate from the first-built-slot call further down.
                    if ( goods.Index == 0 ) {
                        ConstellationSwapLogicMain.Instance.OnSelectItemClick( 0, newItem );
                    }

                    // 礼品名
                    UnityEngine.GameObject nameObj = GetChildObject( newItem.transform, "NewName" );
                    UILabel nameLabel = null;
                    if ( nameObj != null ) {
                        nameLabel = nameObj.GetComponent<UILabel>();
                    }

                    // 按钮状态
                    if ( m_TipReceiveBtnObj != null ) {
                        // The receive button depends only on the star's state, so every iteration
                        // sets it the same way; NotExcharge hides it.
                        if ( star.ItemState == ZenmeTec.StarItemState.NotExcharge ) {
                            m_TipReceiveBtnObj.SetActive( false );
                        }
                        else {
                            m_TipReceiveBtnObj.SetActive( true );
                        }
                    }

                    // 有效时间
                    UnityEngine.GameObject timeObj = GetChildObject( newItem.transform, "Time" );
                    UILabel timeLabel = null;
                    if ( null != timeObj ) {
                        timeLabel = timeObj.GetComponent<UILabel>();
                    }
                    // 数量
                    UnityEngine.GameObject countObj = GetChildObject( newItem.transform, "CountLabel" );
                    UILabel countLabel = null;
                    if ( null != countObj ) {
                        countLabel = countObj.GetComponent<UILabel>();
                    }

                    string itemName = string.Empty;
                    string itemIcon = string.Empty;

                    // The bag type decides which table is read, because base items and avatars
                    // have separate lookups with differently named fields. Any other type leaves
                    // the name empty.
                    EBagItemType iconType = Item.GetBagType(goods.ItemID);
                    if ( iconType == EBagItemType.EBagItemType_BaseItem )
                    {
                        BaseItem item = GUIBase.m_ClientLoader.GetBaseItem( goods.ItemID );
                        if ( item != null )
                        {
                            itemName = item.SzName;
                            itemIcon = item.SzIcon;
                        }
                        else 
                        {
                            ClientLog.Instance.LogErrorEx("item == null  id=" + goods.ItemID.ToString() );
                        }
                    }
                    else if( iconType == EBagItemType.EBagItemType_BaseAvatar )
                    {
                        BaseAvatar item = GUIBase.m_ClientLoader.GetBaseAvatar( goods.ItemID );
                        if ( item != null )
                        {
                            itemName = item.szName;
                            itemIcon = item.szIcon;
                        }
                        else
                        {
                            ClientLog.Instance.LogErrorEx("item == null  id=" + goods.ItemID.ToString());
                        }
                    }

                    if ( null != nameLabel ) {
                        nameLabel.text = itemName;
                    }

                    UnityEngine.GameObject icon = GetChildObject( newItem.transform, "ItemImage" );
                    if ( null != icon ) {
                        UITexture tex = icon.GetComponent<UITexture>();
                        // The icon is loaded by type and id, and ClearSwapItems later deletes the
                        // same type and id pair.
                        ItemIconLoader.Instance.LoadIcon(iconType,
                            goods.ItemID,
                            tex);
                    }

                    if ( null != timeLabel ) {
                        // The code goes through GetValidTimeString: 0, 1 and 2 select message
                        // texts, and any other value gives an empty label.
                        timeLabel.text = GetValidTimeString( (byte)goods.Time );
                    }
                    if ( null != countLabel ) {
                        // For example, a Number of 3 shows "X 3".
                        countLabel.text = "X " + goods.Number;
                    }

                    // 是否已兑换
                    UnityEngine.GameObject changedObj = GetChildObject( newItem.transform, "FontChanged" );
                    if ( changedObj != null ) {
                        // The exchanged mark follows the control player's flag named by the
                        // entry's TradeFlag.
                        if ( GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag( goods.TradeFlag ) ) {
                            changedObj.SetActive( true );
                        }
                        else {
                            changedObj.SetActive( false );
                        }
                    }
                    
                    if ( nFirstItemIndex == 0 ) {
                        ConstellationSwapLogicMain.Instance.OnSelectItemClick( 1, newItem );
                    }
                    nFirstItemIndex++;
                }


                if ( m_ItemPanelGrid != null ) {
                    // Asks the grid to lay out all new children on its next update, instead of
                    // placing each clone by hand.
                    m_ItemPanelGrid.repositionNow = true;
                }
            }
        }
    }

    

    /// <summary>
    /// Asks for the shared background to be shown while this screen is open.
    /// </summary>
    public override GUIBase.EBackgroundState showBackgroundState
    {
        get
        {
            return EBackgroundState.Show;
        }
    }

    //==========================================

    public static string GetValidTimeString( byte validType ) {
        MESSAGE_ID id = MESSAGE_ID.NONE;
        if ( validType == 0 ) {
            id = MESSAGE_ID.TIME_VALID_1;
        }
        else if ( validType == 1 ) {
            id = MESSAGE_ID.TIME_VALID_2;
        }
        else if ( validType == 2 )
        {
            id = MESSAGE_ID.FOREVER_TEST;
        }
        else {
            return string.Empty;
        }
        return GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( id );
    }

    /// <summary>
    /// Resolves the currency's display name from the price type through ActiveMgr, then writes that
    /// name and the count into the Consume labels under the tip. For example, a priceCount of 120
    /// shows "120".
    /// </summary>
    public void ShowItemPrice( byte priceType, int priceCount ) {
        string iconName = string.Empty;
        string moneyName = string.Empty;
        ActiveMgr.GetIconAssetName( priceType, out iconName, out moneyName );

        UnityEngine.GameObject obj = GetChildObject( m_TipObj.transform, "Consume/Label" );
        if ( null != obj ) {
            UILabel ui = obj.GetComponent<UILabel>();
            if ( ui != null ) {
                ui.text = moneyName;
            }
        }

        UnityEngine.GameObject numberobj = GetChildObject( m_TipObj.transform, "Consume/Number" );
        if ( null != numberobj ) {
            UILabel ui = numberobj.GetComponent<UILabel>();
            ui.text = priceCount.ToString();
        }
    }
    
    /// <summary>
    /// Refreshes the star buttons on every call, but requests the sub-UI only the first time an
    /// index appears, and raises the logic's load counter each time it does. The course's current
    /// constellation already has a UI object, so the finish callback is called directly with it;
    /// any other constellation is requested from the dynamic UI manager as a Main UI.
    /// </summary>
    public void LoadConsPage( ZenmeTec.Constellation cons, List<ConstellationData> dataList ) {
        int nCons = (int)cons;
        this.RefreshStarBtns( nCons, dataList );
        
        if ( !m_consUiList.Contains( nCons ) ) {
            m_consUiList.Add( nCons );
            ConstellationSwapLogicMain.Instance.bLoadConsUI++;

            if ( cons == CourseLogic.Instance.EConstellation ) {
                GUIDefines.UI_ASSET_ID consUiId = ConstellationSwapLogicMain.Instance.GetConstellationUiId( cons );
                ConstellationSwapLogicMain.Instance.ConstellationUiLoadFinish( (int)consUiId, GlobalScriptInstanceMgr.Instance._DynamicUI.GetUIBase( consUiId ) );
            }
            else {
                GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI( ConstellationSwapLogicMain.Instance.GetConstellationUiId( cons ), GUIBase.EUIShowType.Main );
            }
        }
    }

    /// <summary>
    /// The indices are copied first because UnLoadConsPage removes entries from m_consUiList, and
    /// removing from a list while a foreach walks it would throw.
    /// </summary>
    public void UnLoadConsPageAll() {
        List<int> removeList = new List<int>();
        foreach ( int i in m_consUiList ) {
            removeList.Add( i );
        }
        foreach ( int i in removeList ) {
            this.UnLoadConsPage( i );
        }
        m_consUiList.Clear();
    }

    /// <summary>
    /// Acts only on indices listed in m_consUiList. The object CourseLogic returns from GetConsObj
    /// is moved back under the UI root panel at the origin with unit scale instead of being
    /// destroyed; any other page object is destroyed.
    /// </summary>
    public void UnLoadConsPage( int nCons ) {
        if ( m_consUiList.Contains( nCons ) ) {
            m_consUiList.Remove( nCons );

            UnityEngine.GameObject consObj = m_ConsUIObjTable[nCons] as UnityEngine.GameObject;
            if ( consObj != null ) {
                if ( consObj == CourseLogic.Instance.GetConsObj() ) {
                    consObj.transform.parent = GUIBase.m_UIRootPanel.transform;
                    consObj.transform.localPosition = UnityEngine.Vector3.zero;
                    consObj.transform.localScale = UnityEngine.Vector3.one;
                }
                else {
                    UnityEngine.Object.Destroy( consObj );
                }
            }
        }
    }

    /// <summary>
    /// Looks for the child slot of the centring container that holds the group for this
    /// constellation, checking at most 12 children. It then repositions the grid, snaps straight to
    /// that index and also starts a MoveIndex to it. Nothing happens if InitConsGrid never
    /// registered the group.
    /// </summary>
    public void ShowConsPage( ZenmeTec.Constellation cons ) {
        UnityEngine.GameObject tempObj = m_listStarGroups[(int)cons] as UnityEngine.GameObject;
        if ( tempObj != null && m_StarGroupCenterScript != null ) {
            for ( int i = 0; i < 12; ++i ) {
                if ( i < m_StarGroupCenterScript.transform.childCount ) {
                    UnityEngine.Transform tempTrans = m_StarGroupCenterScript.transform.GetChild( i );
                    if ( tempObj.transform == tempTrans ) {
                        m_StarGroupGrid.Reposition();

                        m_StarGroupCenterScript.ImmediateMoveIndex( i );
                        m_StarGroupCenterScript.MoveIndex( i );
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Processes star slot i (Item0, Item1 and so on up to the logic's star count) only when
    /// dataList has more than i entries. The slot's label is cleared, then each data entry with
    /// Star equal to i sets the background to Star, or to GrayStar for NotExcharge, and adds or
    /// removes the effect.
    /// </summary>
    public void RefreshStarBtns( int cons, List<ConstellationData> dataList ) {
        UnityEngine.GameObject consObj = m_listStarGroups[cons] as UnityEngine.GameObject;
        if ( consObj != null ) {
            for ( int i = 0; i < ConstellationSwapLogicMain.Instance.GetStarNumber(); ++i ) {
                UnityEngine.GameObject starItem = NGUITools.FindChild( consObj, "Item" + i );
                if ( starItem != null && dataList != null && dataList.Count > i ) { // star Btn text
                    int index = 0;
                    UnityEngine.GameObject labelObj = NGUITools.FindChild( starItem, "Label" );
                    if ( labelObj != null ) {
                        UILabel label = labelObj.GetComponent<UILabel>();
                        if ( label != null ) {
                            label.text = "";
                        }
                    }
                    for ( ; index < dataList.Count; ++index ) {
                        ConstellationData data = dataList[index];
                        if ( data.Star == i ) {
                            UnityEngine.Transform backTrans = starItem.transform.FindChild( "StarButton/Background" );
                            if ( backTrans != null ) {
                                UISlicedSprite tempSprite = backTrans.GetComponent<UISlicedSprite>();
                                if ( tempSprite != null ) {
                                    if ( data.ItemState != StarItemState.NotExcharge ) {
                                        tempSprite.spriteName = "Star";
                                    }
                                    else {
                                        tempSprite.spriteName = "GrayStar";
                                    }
                                    if ( data.ItemState == StarItemState.EnableExcharge ) {
                                        // An effect id of 0 means no effect, and the check for a
                                        // child named EffectObj keeps a slot from getting a second
                                        // copy.
                                        if ( CourseLogic.Instance.ActiveEffUniqueId != 0 && starItem.transform.FindChild( "EffectObj" ) == null ) {
                                            // Load CourseLgic.Instance.ActiveEffUniqueId and show
                                            UnityEngine.GameObject effectObj = null;
                                            effectObj = EffectTools.Instance.CreateEffectObject( CourseLogic.Instance.ActiveEffUniqueId, true );
                                            if ( effectObj != null ) {
                                                effectObj.transform.parent = starItem.transform;
                                                effectObj.transform.localPosition = UnityEngine.Vector3.zero;
                                                effectObj.transform.localScale = UnityEngine.Vector3.one;
                                                effectObj.transform.name = "EffectObj";
                                                effectObj.SetActive( true );
                                            }
                                        }
                                    }
                                    else {
                                        // Find And Destroy
                                        for ( int j = starItem.transform.childCount - 1; j >= 0; j-- ) {
                                            UnityEngine.Transform childTrans = starItem.transform.GetChild( j );
                                            if ( childTrans != null
                                                && string.Compare( childTrans.gameObject.name, "EffectObj" ) == 0 ) {
                                                DestroyImmediate( childTrans.gameObject );
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Releases the icon for every key under the base item type, then empties the table.
    /// </summary>
    public void ClearAllGiftData() {
        foreach ( int nItemId in m_ItemList.Keys ) {
            ItemIconLoader.Instance.Delete(EBagItemType.EBagItemType_BaseItem, nItemId);
        }

        m_ItemList.Clear();
    }

    /// <summary>
    /// Maps the UI id back to a constellation by checking ARIES up to MAX against the id the logic
    /// assigns to each one; an id with no match leaves MAX, and nothing happens. A matched UI root
    /// is parented under its star group at the origin with unit scale, activated, and recorded so
    /// UnLoadConsPage can find it.
    /// </summary>
    public void ConstellationUiLoadFinish( int nUiId, GUIBase guiBase ) {
        Constellation cons = Constellation.MAX;
        for ( Constellation i = Constellation.ARIES; i < Constellation.MAX; ++i ) {
            if ( nUiId == (int)ConstellationSwapLogicMain.Instance.GetConstellationUiId( i ) ) {
                cons = i;
                break;
            }
        }
        if ( cons != Constellation.MAX ) {
            if ( m_listStarGroups != null ) {
                UnityEngine.GameObject designatedParent = m_listStarGroups[(int)cons] as UnityEngine.GameObject;
                if ( guiBase != null && designatedParent != null && guiBase.GetUIObject() != null ) {
                    guiBase.GetUIObject().transform.parent = designatedParent.transform;
                    guiBase.GetUIObject().transform.localPosition = UnityEngine.Vector3.zero;
                    guiBase.GetUIObject().transform.localScale = new UnityEngine.Vector3( 1f, 1f, 1f );
                    guiBase.GetUIObject().SetActive( true );

                    m_ConsUIObjTable[(int)cons] = guiBase.GetUIObject();
                }
            }
        }
    }

    /// <summary>
    /// Builds a window of nPrev groups before nCons and nNext groups after it, wrapping around 12.
    /// For example, nCons 0, nPrev 2 and nNext 1 give i from -2 to 1, which becomes 10, 11, 0, 1.
    /// Each group is reparented under the centring container, registered and refreshed by the
    /// logic. Pages outside the window are then unloaded, the grid is repositioned and the centre
    /// page is shown.
    /// </summary>
    public void InitConsGrid(int nCons, int nPrev, int nNext) {

        if(nCons < 0 || nCons >= 12 
            || m_StarGroupGrid == null || m_StarGroupCenterScript == null )
            return;

        List<int> reservedList = new List<int>();
        UnityEngine.GameObject desiGameObj = null;
        for (int i = nCons - nPrev; i <= nCons + nNext; ++i) {
            int nTemp = i;
            // Adding 12 before the modulo keeps negative offsets at zero or above, which holds
            // while nPrev is no more than nCons plus 12.
            nTemp = (nTemp + 12) % 12;
            desiGameObj = UnityEngine.GameObject.Find( m_strUIRoot + "/Main/StarInfo/Contains/StarGroup" + nTemp );
            if ( desiGameObj != null && m_StarGroupCenterScript != null ) {
                desiGameObj.transform.parent = m_StarGroupCenterScript.transform;
                desiGameObj.transform.localPosition = new UnityEngine.Vector3();
                desiGameObj.transform.localScale = UnityEngine.Vector3.one;
            }
            
            // Stored even when the lookup failed, so a missing group leaves a null entry in the
            // table.
            m_listStarGroups[nTemp] = desiGameObj;

            ConstellationSwapLogicMain.Instance.RefreshCurrentCons( (byte)nTemp );
            
            reservedList.Add( nTemp );
        }

        // Every index not in the window has its page unloaded; UnLoadConsPage ignores indices that
        // were never loaded.
        for ( int i = 0; i < 12; ++i ) {
            if ( !reservedList.Contains( i ) ) {
                this.UnLoadConsPage( i );
            }
        }

        m_StarGroupGrid.Reposition();
        
        ConstellationSwapLogicMain.Instance.ShowConsPage( (ZenmeTec.Constellation)nCons );
    }

    /// <summary>
    /// Reverse lookup from a child position in the centring container to the constellation whose
    /// registered group is that child. It returns MAX when the index is at or past the child count,
    /// or when the child is not a registered group.
    /// </summary>
    public Constellation GetConsidByIndex(int nIndex) {
        if ( m_StarGroupCenterScript == null ||
            m_StarGroupCenterScript.transform.childCount <= nIndex ) {
            return Constellation.MAX;
        }
        UnityEngine.Transform trans = m_StarGroupCenterScript.transform.GetChild( nIndex );
        if ( trans == null ) {
            return Constellation.MAX;
        }
        for ( int i = 0; i < 12; i++ ) {
            // The table holds values typed as object, so this is a reference comparison; a missing
            // key reads as null and does not match.
            if ( m_listStarGroups[i] == trans.gameObject ) {
                return (Constellation)i;
            }
        }
        return Constellation.MAX;
    }

    /// <summary>
    /// Moves the highlight: the previous slot's ClothNormalSlice child goes back to the
    /// ClothNormalSlice sprite, and the new slot's child switches to ClothBlueSlice. Passing null
    /// only clears the old highlight.
    /// </summary>
    public void OnSelectItemClick( UnityEngine.GameObject obj ) {
        if ( m_SelSwapItemObj != null ) {
            UnityEngine.GameObject lastIcon = GetChildObject( m_SelSwapItemObj.transform, "ClothNormalSlice" );
            if ( lastIcon != null ) {
                UISprite sprite = lastIcon.GetComponent<UISprite>();
                if ( sprite != null ) {
                    sprite.spriteName = "ClothNormalSlice";
                }
            }
        }
        m_SelSwapItemObj = obj;
        if ( m_SelSwapItemObj != null ) {
            UnityEngine.GameObject lastIcon = GetChildObject( m_SelSwapItemObj.transform, "ClothNormalSlice" );
            if ( lastIcon != null ) {
                UISprite sprite = lastIcon.GetComponent<UISprite>();
                if ( sprite != null ) {
                    sprite.spriteName = "ClothBlueSlice";
                }
            }
        }
    }

    /// <summary>
    /// 0 shows Male and 1 shows Female; any other value leaves the sprite as it was.
    /// </summary>
    public void OnSexClick(byte sex) {
        if ( m_SexSprite == null ) {
            return;
        }
        if ( sex == 0 ) {
            m_SexSprite.spriteName = "Male";
        }
        else if ( sex == 1 ) {
            m_SexSprite.spriteName = "Female";
        }
    }

    /// <summary>
    /// Lets the logic override the receive button after ShowSwapItem has set it from the star's
    /// state.
    /// </summary>
    public void ActiveReceiveBtn( bool bVisible ) {
        if ( m_TipReceiveBtnObj != null ) {
            m_TipReceiveBtnObj.SetActive( bVisible );
        }
    }
}
