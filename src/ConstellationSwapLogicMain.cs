/*
 * Drives the constellation swap screen. ConstellationSwapEvent components forward button, scroll
 * and sex clicks to the lazily created ConstellationSwapLogicMain singleton, which holds the
 * selected constellation, star, item and sex. Swap item lists are requested from the server per
 * constellation and cached in a Hashtable keyed by the constellation byte, so a revisited page
 * reuses its list. Opening the screen hides the course UI and creates the swap UI; after
 * UILoadFinish raises bNextTick, the next LateUpdate of an event component finishes setup by
 * moving the player's avatar under the UI and saving its transform, layer and flight state for
 * ResetControlPlayer. Selecting an item previews it on the avatar and shows its price, and swap
 * requests go out only for a star whose item state is not NotExcharge.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZenmeTec;

/// <summary>
/// Component placed on swap UI elements: StarIndex goes to OnStarClick as the star, and ItemIndex
/// goes to OnSelectItemClick as the item, together with the element's own GameObject.
/// </summary>
public class ConstellationSwapEvent : MonoBehaviour
{
    #region Property
    public int StarIndex = 0;
    public int StarSize = 0;
    public int ItemIndex = 0;
    #endregion Property

    #region Logic Setting
    void Awake()
    {
    }

    void Start()
    {
    }

    void LateUpdate()
    {
        // Every instance polls the shared flag, but the first LateUpdate to see it clears it
        // before calling, so UILoadFinishNextTick runs once per raise even with many components.
        if (ConstellationSwapLogicMain.Instance.bNextTick)
        {
            ConstellationSwapLogicMain.Instance.bNextTick = false;
            ConstellationSwapLogicMain.Instance.UILoadFinishNextTick();
        }
    }

    void OpenConsSwapUI()
    {
        // In offline play the screen is not opened and an OFFLINE_MODE tip is shown instead, the
        // same guard OnSwapItemClick uses.
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }

        ConstellationSwapLogicMain.Instance.OpenSwapUI();
    }

    void CloseConsSwapUI()
    {
        ConstellationSwapLogicMain.Instance.CloseSwapUI();
    }

    public void OnStarClick()
    {
        ConstellationSwapLogicMain.Instance.OnStarClick(StarIndex);
    }

    public void OnSwapItemClick()
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }

        ConstellationSwapLogicMain.Instance.OnSwapItemClick();
    }

    public void OnStarCoverClick()
    {
        ConstellationSwapLogicMain.Instance.OnStarCoverClick();
    }

    public void OnScrollBar(int nIndex)
    {
        ConstellationSwapLogicMain.Instance.OnChangeConsPage(nIndex);
    }

    public void OnSexClick()
    {
        ConstellationSwapLogicMain.Instance.OnSexClick();
    }

    public void OnSelectItemClick()
    {
        ConstellationSwapLogicMain.Instance.OnSelectItemClick(ItemIndex, gameObject);
    }
    #endregion Logic Setting
}

public class ConstellationSwapLogicMain
{
    /// <summary>
    /// Taken from the base config in Init; it stays null if the data loader or its base config was
    /// not ready then, and GetStarNumber returns 0 in that case.
    /// </summary>
    private ConstellationLottery m_LotteryConfig = null;
    /// <summary>
    /// List for the constellation currently shown, taken from m_SwapItemConsMap; it is null until
    /// the server reply for that constellation arrives.
    /// </summary>
    private List<ZenmeTec.ConstellationData> m_SwapItemList = null;
    private GUIConstellationSwap m_ConsSwapUI = null;
    /// <summary>
    /// -1 means no star is selected; OnSwapItemClick sends nothing while it is negative.
    /// </summary>
    private int m_CurrentSelStar = -1;
    /// <summary>
    /// Chooses whether the Goods_M or Goods_F list of a swap line is shown and priced.
    /// </summary>
    private byte m_CurrentSex = 0;

    private PlayerControl m_PlayerControl = null;

    private int m_CurrentSelItem = 0;
    /// <summary>
    /// Cache of server item lists keyed by constellation id as a byte; Recv_SwapItems fills it and
    /// nothing in this class removes entries.
    /// </summary>
    private Hashtable m_SwapItemConsMap = new Hashtable();

    /// <summary>
    /// Raised by UILoadFinish and consumed in ConstellationSwapEvent.LateUpdate, which moves the
    /// final setup into a frame update.
    /// </summary>
    public bool bNextTick = false;

    /// <summary>
    /// Player state captured by CreateControlPlayer and written back by ResetControlPlayer.
    /// </summary>
    private Vector3 m_PlayerOldPos = Vector3.zero;
    private Quaternion m_PlayerOldRot;
    private Vector3 m_PlayerOldScale = Vector3.zero;
    private Transform m_PlayerOldParent;
    private ELayer m_PlayerOldLayer;
    private bool m_PlayerOldFly;
    private bool m_bJustOpenUI = false;

    #region Instance
    private static ConstellationSwapLogicMain s_Instance = null;
    public static ConstellationSwapLogicMain Instance
    {
        get 
        {
            // The first access constructs the object and runs Init, so the config and
            // PlayerControl lookups happen on first use.
            if (s_Instance == null)
            {
                s_Instance = new ConstellationSwapLogicMain();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }
    #endregion

    #region Logic Operator
    public void Init()
    {
        if (GlobalScriptInstanceMgr.Instance._DataLoader != null)
        {
            if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null)
                m_LotteryConfig = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().Constellation;
        }

        // PlayerControl is found by scene path; if that object is absent, m_PlayerControl stays
        // null.
        GameObject logic = GameObject.Find("/CommonScript/GameLogic");
        if (null != logic)
        {
            m_PlayerControl = logic.GetComponent<PlayerControl>();
        }
    }

    GUIDefines.UI_ASSET_ID[] ConstellationUiId = 
    {
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_0,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_1,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_2,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_3,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_4,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_5,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_6,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_7,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_8,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_9,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_10,
        GUIDefines.UI_ASSET_ID.COURSECONSTELLATION_11,
    };
    public GUIDefines.UI_ASSET_ID GetConstellationUiId(Constellation eConstellation)
    {
        // Values outside ARIES up to MAX-1 return UI_ASSET_ID.Max as a sentinel instead of
        // indexing the 12-entry table; in range, the enum's integer value is used as the index.
        if (eConstellation < Constellation.ARIES || eConstellation >= Constellation.MAX) { return GUIDefines.UI_ASSET_ID.Max; }
        return ConstellationUiId[(int)eConstellation];
    }
    #endregion

    #region Parameter
    /// <summary>
    /// MAX marks that no page has been chosen, so the first OnChangeConsPage call with a real
    /// constellation is never skipped as unchanged.
    /// </summary>
    private Constellation m_Constellation = ZenmeTec.Constellation.MAX;
    public Constellation CurrentConstellation
    {
        get { return m_Constellation; }
        set { m_Constellation = value; }
    }

    public GUIConstellationSwap ConsSwapUI
    {
        get { return m_ConsSwapUI; }
        set { m_ConsSwapUI = value; }
    }
    #endregion

    #region Network Set/Recv

    void Send_GetConsItems(Constellation cons)
    {
        CSReqConstellationItemsMsg msg = new CSReqConstellationItemsMsg();
        // The constellation is sent as a byte, matching the byte keys of m_SwapItemConsMap.
        msg.ConstellationId = (byte)cons;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    
    public void Recv_SwapItems(SCConstellationItemsMsg msg)
    {
        // The reply is cached even if the user has already moved to another page; only a reply for
        // the current page also replaces m_SwapItemList.
        m_SwapItemConsMap[msg.ConstellationId] = msg.DataList;
        if (msg.ConstellationId == (byte)m_Constellation)
        {
            m_SwapItemList = m_SwapItemConsMap[(byte)m_Constellation] as List<ConstellationData>;
        }
        // The list is now cached, so RefreshCurrentCons takes its cached branch and sends no
        // second request.
        RefreshCurrentCons(msg.ConstellationId);
    }

    void Send_SwapItemGift(int nStarIndex, int nItemIndex, long nTarget)
    {
        ConstellationData data = GetSwapItemDataByStar(nStarIndex);
        if (data == null) { return; }

        // Only stars whose item state differs from NotExcharge produce a request; otherwise the
        // click sends nothing.
        if (data.ItemState != StarItemState.NotExcharge)
        {
            CSConstellationSwapItemMsg msg = new CSConstellationSwapItemMsg();
            msg.ConstellationId = (byte)m_Constellation;
            msg.Star = (short)nStarIndex;
            msg.Sex = m_CurrentSex;
            msg.ItemIndex = nItemIndex;
            msg.TargetCharId = nTarget;
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        }
    }
    #endregion Network Set/Recv

    #region Cons Logic
    /// <summary>
    /// Example: on a first visit to constellation 3 there is no entry, so the page loads with a
    /// null list and items are requested; the reply stores key 3 and calls back here, and the page
    /// now loads with that list.
    /// </summary>
    public void RefreshCurrentCons(byte bCons)
    {
        if (m_SwapItemConsMap.Contains(bCons))
        {
            List<ConstellationData> list = m_SwapItemConsMap[bCons] as List<ConstellationData>;
            m_ConsSwapUI.LoadConsPage((Constellation)bCons, list);
        }
        else
        {
            m_ConsSwapUI.LoadConsPage((Constellation)bCons, null);
            Send_GetConsItems((Constellation)bCons);
        }
    }

    public void ShowConsPage(Constellation cons)
    {
        m_ConsSwapUI.ShowConsPage(cons);
        OnChangeConsPage(cons);
    }

    public void OnChangeConsPage(Constellation nCons)
    {
        if (m_ConsSwapUI == null) { return; }

        // Re-selecting the page already shown is ignored, so its item panel and list are kept.
        if (nCons == m_Constellation) { return; }
        m_Constellation = nCons;
        ShowSwapItem(null);

        // A Hashtable returns null for a missing key, so m_SwapItemList is null until
        // Recv_SwapItems delivers this constellation.
        m_SwapItemList = m_SwapItemConsMap[(byte)m_Constellation] as List<ConstellationData>;
    }

    public void OnChangeConsPage(int nIndex)
    {
        if (m_ConsSwapUI == null) { return; }

        // The UI maps the scroll index to a constellation before the page change.
        Constellation cons = m_ConsSwapUI.GetConsidByIndex(nIndex);
        OnChangeConsPage(cons);
    }

    public void OnSwapItemClick()
    {
        if (m_CurrentSelStar >= 0)
        {
            // The target character id is 0 here; after sending, OnStarCoverClick clears the
            // selection and resets the avatar.
            Send_SwapItemGift(m_CurrentSelStar, m_CurrentSelItem, 0);
            OnStarCoverClick();
        }
    }
    
    public void OnStarClick(int nStarIndex)
    {
        // The Count check only bounds nStarIndex by the list size; the entry is then found by its
        // Star field, and ShowSwapItem clears the panel if none matches.
        if (m_SwapItemList != null && m_SwapItemList.Count > nStarIndex)
        {
            // A valid star click also plays the necklace change animation on the player.
            m_PlayerControl.ControlPlayer.PlayChangeAvatarAnim(EAvatarParts.Necklace);
            m_CurrentSelStar = nStarIndex;
            // Picking a star resets the item choice to index 0.
            m_CurrentSelItem = 0;
            ShowSwapItem(GetSwapItemDataByStar(nStarIndex));
        }
    }

    public void OnStarCoverClick()
    {
        m_CurrentSelStar = -1;
        ShowSwapItem(null);
        SetPlayerControlPlayerShow();
    }

    public void OnSexClick()
    {
        // Toggles between the two HeroSex values; any other stored value is left unchanged, but
        // the UI is still notified.
        if (m_CurrentSex == (byte)HeroSex.TYPE_MALE)
        {
            m_CurrentSex = (byte)HeroSex.TYPE_FEMALE;
        }
        else if (m_CurrentSex == (byte)HeroSex.TYPE_FEMALE)
        {
            m_CurrentSex = (byte)HeroSex.TYPE_MALE;
        }

        m_ConsSwapUI.OnSexClick(m_CurrentSex);
    }

    public void OnSelectItemClick(int nItemIndex, GameObject obj)
    {
        m_CurrentSelItem = nItemIndex;

        if (m_ConsSwapUI != null)
        {
            m_ConsSwapUI.OnSelectItemClick(obj);
        }

        // The swap line is looked up by current constellation and selected star; if there is none,
        // only the UI highlight changes.
        ConstellationSwapLine line = GlobalScriptInstanceMgr.Instance._DataLoader.GetConstellationSwapLine((int)m_Constellation, m_CurrentSelStar);
        if (line != null)
        {
            List<ConsGoods> goodsList = null;
            if (m_CurrentSex == (byte)HeroSex.TYPE_MALE)
            {
                goodsList = line.Goods_M;
            }
            else if (m_CurrentSex == (byte)HeroSex.TYPE_FEMALE)
            {
                goodsList = line.Goods_F;
            }

            // Goods are matched by their Index field, not by list position, and the break means
            // only the first match is used.
            foreach (ConsGoods goods in goodsList)
            {
                if (goods.Index == nItemIndex)
                {
                    if (m_ConsSwapUI != null)
                    {
                        m_ConsSwapUI.ShowItemPrice((byte)goods.PriceType, goods.Price);
                    }
                    // The avatar is reset, then the goods item is tried on.
                    SetPlayerControlPlayerShow();
                    ChangeAvatar(goods.ItemID);
                    // If the player already has the goods' trade flag set, the receive button is
                    // deactivated.
                    if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag(goods.TradeFlag))
                    {
                        if (m_ConsSwapUI != null) { m_ConsSwapUI.ActiveReceiveBtn(false); }
                    }

                    break;
                }
            }
        }
    }

    ConstellationData GetSwapItemDataByStar(int nStarIndex)
    {
        // Linear search by the Star field; returns null when no entry has that star.
        foreach (ConstellationData data in m_SwapItemList)
        {
            if (data.Star == nStarIndex)
            {
                return data;
            }
        }
        return null;
    }

    void ShowSwapItem(ConstellationData data)
    {
        if (m_ConsSwapUI != null)
        {
            if (data != null)
            {
                ConstellationSwapLine line = GlobalScriptInstanceMgr.Instance._DataLoader.GetConstellationSwapLine((int)m_Constellation, data.Star);
                if (line != null)
                {
                    if (m_CurrentSex == (byte)HeroSex.TYPE_MALE)
                    {
                        m_ConsSwapUI.ShowSwapItem(data, line.Goods_M);
                    }
                    else if (m_CurrentSex == (byte)HeroSex.TYPE_FEMALE)
                    {
                        m_ConsSwapUI.ShowSwapItem(data, line.Goods_F);
                    }
                }
            }
            else
            {
                // Null data clears the item panel.
                m_ConsSwapUI.ShowSwapItem(null, null);
            }
        }
    }
    #endregion Cons Logic
    
    #region UI Logic
    public void CloseSwapUI()
    {
        // Closing is refused while bLoadConsUI is above 1.
        if (bLoadConsUI > 1) { return; }

        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CONSTELLATION_SWAP);
        // Re-shows the course UI and constellation objects that OpenSwapUI hid.
        GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI.GetUIObject().SetActive(true);
        CourseLogic.Instance.SetConsObjVisible(true);
    }

    public void OpenSwapUI()
    {        
        GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI.GetUIObject().SetActive(false);
        CourseLogic.Instance.SetConsObjVisible(false);
        // The wait UI covers the swap UI's creation; setup continues through UILoadFinish and then
        // UILoadFinishNextTick.
        GlobalScriptInstanceMgr.Instance._DynamicUI.ShowLoadWaitUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.CONSTELLATION_SWAP, GUIBase.EUIShowType.Main);
    }

    public int bLoadConsUI = 0;
    public void ConstellationUiLoadFinish(int nUiId, GUIBase guiBase)
    {
        // Load results that arrive while the swap UI is absent or hidden are dropped, and the
        // counter is not decremented.
        if (m_ConsSwapUI != null && m_ConsSwapUI.IsShow())
        {
            Instance.bLoadConsUI--;
            m_ConsSwapUI.ConstellationUiLoadFinish(nUiId, guiBase);
        }
    }

    public void UILoadFinish()
    {
        bNextTick = true;
    }

    public void UILoadFinishNextTick()
    {
        // RefreshAllConsData must run first because it assigns m_ConsSwapUI, which the following
        // calls use.
        RefreshAllConsData();
        // The displayed sex starts as the player's own sex.
        m_CurrentSex = m_PlayerControl.ControlPlayer.PlayerSex;
        m_ConsSwapUI.OnSexClick(m_CurrentSex);
        CreateControlPlayer();
        SetPlayerControlPlayerShow();
    }

    public void RefreshAllConsData()
    {
        m_ConsSwapUI = GlobalScriptInstanceMgr.Instance._DynamicUI.ConstellationSwapUI;
        if (m_ConsSwapUI != null)
        {
            System.DateTime serverTime = GlobalValue.ServerSysDateTime;
            Constellation cons = DateFunc.ConverConstellation(serverTime);
            // The grid is built from the constellation DateFunc.ConverConstellation returns for
            // the server time, plus the configured previous and next active counts.
            m_ConsSwapUI.InitConsGrid((int)cons, m_LotteryConfig.ActivePreviousNumber, m_LotteryConfig.ActiveNextNumber);
        }
    }

    public int GetStarNumber()
    {
        if (m_LotteryConfig == null) { return 0; }
        return m_LotteryConfig.StarNumber;
    }
    #endregion UI Logic

    #region Player Logic
    public void CreateControlPlayer()
    {
        // Without the UI or its player anchor, nothing is moved and the saved state is not
        // updated.
        if (m_ConsSwapUI == null || m_ConsSwapUI.PlayerParent == null) { return; }

        // Saved before any change so ResetControlPlayer can restore them; a second call before a
        // reset would record the UI-mounted state instead.
        m_PlayerOldPos = m_PlayerControl.ControlPlayer.gameObject.transform.localPosition;
        m_PlayerOldRot = m_PlayerControl.ControlPlayer.gameObject.transform.localRotation;
        m_PlayerOldScale = m_PlayerControl.ControlPlayer.PlayerScale;
        m_PlayerOldParent = m_PlayerControl.ControlPlayer.transform.parent;
        m_PlayerOldLayer = m_PlayerControl.ControlPlayer.PlayerLayer;
        m_PlayerOldFly = m_PlayerControl.ControlPlayer.CanFlyUp;

        m_ConsSwapUI.ShowPlayerAvatar(true);
        m_PlayerControl.ControlPlayer.SetUseDynamicLight(false);
        m_PlayerControl.ControlPlayer.SetColliderActive(false);
        m_PlayerControl.ControlPlayer.gameObject.transform.parent = m_ConsSwapUI.PlayerParent;

        // When a sex-specific UI player transform exists, the anchor copies its position, scale
        // and rotation.
        var uiPlayerTrans = GlobalScriptInstanceMgr.Instance.GetOtherUIPlayerTrans(m_PlayerControl.ControlPlayer.PlayerSex);
        if (uiPlayerTrans != null)
        {
            m_ConsSwapUI.PlayerParent.position = uiPlayerTrans.transform.position;
            m_ConsSwapUI.PlayerParent.localScale = uiPlayerTrans.transform.localScale;
            m_ConsSwapUI.PlayerParent.localRotation = uiPlayerTrans.transform.localRotation;
        }

        // After reparenting, the local transform is zeroed so the avatar sits exactly at the
        // anchor with unit scale, drawn on the UI2D layer.
        m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = Vector3.zero;
        m_PlayerControl.ControlPlayer.gameObject.transform.localScale = Vector3.one;
        m_PlayerControl.ControlPlayer.gameObject.transform.localRotation = Quaternion.identity;
        m_PlayerControl.ControlPlayer.PlayerScale = Vector3.one;
        m_PlayerControl.ControlPlayer.PlayerLayer = ELayer.UI2D;
        m_PlayerControl.ControlPlayer.Visiable(true);
        m_PlayerControl.ControlPlayer.ResetPlayerAnimations();
        m_PlayerControl.ControlPlayer.CanFlyUp = true;

        m_ConsSwapUI.SetDancePlayer(m_PlayerControl.ControlPlayer, m_PlayerControl.ControlPlayer.PlayerSex);
        m_ConsSwapUI.ShowPlayerAvatar(false);
    }

    public void SetPlayerControlPlayerShow()
    {
        if (m_bJustOpenUI)
        {
            m_bJustOpenUI = false;
        }
        // Used after a star is deselected and before each item preview.
        m_PlayerControl.ResetAvatar();
    }

    /// <summary>
    /// Builds a one-item equip list for the previewed item, adds fixes for body, leg and skirt
    /// conflicts, then applies it through ChangePlayerAspect.
    /// </summary>
    public void ChangeAvatar(int nItemId)
    {
        BaseAvatar baseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nItemId);
        // Unknown item ids and a missing PlayerControl leave the avatar untouched.
        if (baseAvatar == null || null == m_PlayerControl) { return; }

        List<AvatarEquip> equipList = new List<AvatarEquip>();
        AvatarEquip equip = new AvatarEquip();
        equip.nAvatarID = nItemId;
        equipList.Add(equip);

        List<EAvatarParts> removeParts = new List<EAvatarParts>();
        ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;

        BaseAvatar bodyAvatar = dataLoader.GetBaseAvatar(m_PlayerControl.ControlPlayer.GetShowAvatar(EAvatarParts.Body).nAvatarID);
        // When NeedReplaceInitBody says the current body must give way to the new part, the
        // model's initial body is equipped alongside.
        if (PlayerControl.NeedReplaceInitBody(bodyAvatar, baseAvatar.ePart))
        {
            int nInitBodyId = dataLoader.GetInitAvatarBodyByModelId(m_PlayerControl.ControlPlayer.ModelId);
            AvatarEquip bodyEquip = new AvatarEquip();
            bodyEquip.nAvatarID = nInitBodyId;
            equipList.Add(bodyEquip);
        }

        if (baseAvatar.ePart == EAvatarParts.Skirt)
        {
            BaseAvatar legAvatar = dataLoader.GetBaseAvatar(m_PlayerControl.ControlPlayer.GetShowAvatar(EAvatarParts.Leg).nAvatarID);
            // A skirt worn over legs flagged SkirtConflict also equips the model's initial legs.
            if (legAvatar != null && legAvatar.SkirtConflict != 0)
            {
                int nInitLegId = dataLoader.GetInitAvatarLegByModelId(m_PlayerControl.ControlPlayer.ModelId);
                AvatarEquip legEquip = new AvatarEquip();
                legEquip.nAvatarID = nInitLegId;
                equipList.Add(legEquip);
            }
        }
        else if (baseAvatar.ePart == EAvatarParts.Body || baseAvatar.ePart == EAvatarParts.Leg)
        {
            // A conflicting body or leg item removes the skirt part, but only when a skirt is
            // shown, meaning its id is non-zero.
            if (baseAvatar.SkirtConflict != 0)
            {
                int nSkirtId = m_PlayerControl.ControlPlayer.GetShowAvatar(EAvatarParts.Skirt).nAvatarID;
                if (nSkirtId != 0)
                {
                    removeParts.Add(EAvatarParts.Skirt);
                }
            }
        }

        m_PlayerControl.ChangePlayerAspect(m_PlayerControl.ControlPlayer, equipList, removeParts, false);
    }

    public void ResetControlPlayer()
    {
        // Multi-touch is turned off even when there is no PlayerControl to restore.
        GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;
        if (m_PlayerControl == null) { return; }

        // Unity's object truth check is also false for destroyed components.
        if (m_PlayerControl && m_PlayerControl.ControlPlayer)
        {
            m_PlayerControl.ControlPlayer.gameObject.SetActive(true);
            // The parent is restored before the local position and rotation, so the saved local
            // values apply in the original parent's space.
            m_PlayerControl.ControlPlayer.gameObject.transform.parent = m_PlayerOldParent;
            m_PlayerControl.ControlPlayer.SetColliderActive(true);
            m_PlayerControl.ControlPlayer.gameObject.transform.localRotation = m_PlayerOldRot;
            m_PlayerControl.ControlPlayer.PlayerScale = m_PlayerOldScale;
            m_PlayerControl.ControlPlayer.PlayerLayer = m_PlayerOldLayer;
            m_PlayerControl.ControlPlayer.CanFlyUp = m_PlayerOldFly;
            m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = m_PlayerOldPos;
            m_PlayerControl.ResetAvatar();
        }
    }

    public void ResetPlayerAnimations()
    {
        if (m_PlayerControl != null && m_PlayerControl.ControlPlayer != null)
        {
            m_PlayerControl.ControlPlayer.ResetPlayerAnimations();
            // Flight is re-enabled together with the animation reset, as in CreateControlPlayer.
            m_PlayerControl.ControlPlayer.CanFlyUp = true;
        }
    }
    #endregion Player Logic
}
