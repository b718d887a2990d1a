/*
 * Drives a lottery screen where the player breaks one of five eggs to win items. OnInitMainUI must
 * run first: it finds every scene object by path under m_strUIRoot, and all other methods work on
 * those cached fields. Five egg slots, numbered 0 to 4, share m_CurrentEggEffectIndex, which
 * decides where the highlight, kick and gift-out effects and the won gift appear. Item rows are
 * cloned from hidden templates and filled by FillItemObj, and each shown item id is recorded so
 * ItemIconLoader.Delete can release its icon when a list is cleared or the UI is destroyed.
 * RefreshLotteryItem sets the egg sprite names that ResetEggPool and ShowBrokenEgg later apply
 * through AtlasAssetMgr. Every atlas handle is stored in a static list that OnDestroyUI releases.
 */
using UnityEngine;
using System.Collections.Generic;


public class GUILottery : GUIBase
{
    /// <summary>
    /// Static, so every instance shares it, and InitAtlasAsset can fill it before any instance
    /// exists. It holds the ids returned by AtlasAssetMgr.Create; OnDestroyUI destroys each
    /// positive id and then empties the list.
    /// </summary>
    private static List<int> m_AtlasAssetList = new List<int>();

    private GameObject m_EggsParent;
    private GameObject m_SelectPanel;
    private GameObject m_SelectParent;
    private UIGrid m_SelectGrid;
    private GameObject m_SelectItem;
    /// <summary>
    /// Item ids whose icons ViewLotteryPool loaded into the pool-view rows; only OnDestroyUI
    /// releases them.
    /// </summary>
    private List<int> m_ItemList = new List<int>();

    private UIGrid m_StarAwardItemGrid;
    private GameObject m_StarAwardPanel;
    private GameObject m_StarAwardItemParent;
    private GameObject m_StarAwardItem;

    private GameObject m_HightLightObj;
    /// <summary>
    /// Clones and item ids for the select panel, paired by insertion order and emptied together by
    /// ClearPropList.
    /// </summary>
    private List<GameObject> m_PropObj2 = new List<GameObject>();
    private List<int> m_PropList2 = new List<int>();
    /// <summary>
    /// Clones and item ids for the reward list panel. m_ItemList2 also receives the single gift id
    /// from ShowLotteryGift, which creates no clone, so the two lists need not have the same
    /// length.
    /// </summary>
    private List<GameObject> m_ItemListObj2 = new List<GameObject>();
    private List<int> m_ItemList2 = new List<int>();
    /// <summary>
    /// Item ids shown under the non-selected eggs by ShowOtherLotteryGift, released at the start of
    /// each call and in ClearLotteryGiftList.
    /// </summary>
    private List<int> m_ItemList3 = new List<int>();

    /// <summary>
    /// Slot of the egg that currently carries the highlight effect, starting at 0. The Play methods
    /// skip their effect work for values outside 0 to 4, and ShowLotteryGift and
    /// ShowOtherLotteryGift use it to pick or skip a slot.
    /// </summary>
    private int m_CurrentEggEffectIndex = 0;
    /// <summary>
    /// These four lists are filled together in OnInitMainUI with one entry per slot, so index i in
    /// each refers to egg i; an entry is null when its path was not found.
    /// </summary>
    private List<GameObject> m_EggsObjList = new List<GameObject>();
    private List<GameObject> m_EggsEffectUpList = new List<GameObject>();
    private List<GameObject> m_EggsGiftList = new List<GameObject>();
    private List<GameObject> m_EggsShowGiftList = new List<GameObject>();

    private GameObject m_PlayerParent;
    private GameObject m_PlayerBackObj;
    private PlayerRotationSliderEvent m_RotaScript;
    private GameObject m_PlayerMale;
    private GameObject m_PlayerFemale;

    private UICheckbox m_10CheckBox;
    private UILabel m_ItemName;
    private UILabel m_ItemCount;

    private GameObject m_ViewLotteryPoolObj;
    private GameObject m_ShowAwardItemObj;
    private UIGrid m_ShowAwardGrid;

    /// <summary>
    /// Captured at init so that each opening of the reward list restores the panel's original
    /// position and clip range, undoing any scrolling from a previous view.
    /// </summary>
    private Vector3 m_StarAwardLocalPos;
    private Vector4 m_StarAwardClipRange;
    private UIPanel m_StarAwardPanelScript;
    private GameObject m_EffectParent;

    private UISlicedSprite m_HitObjBg;
    private UISlicedSprite m_HitObjName;
    /// <summary>
    /// Sprite1 and its atlas are applied to every egg by ResetEggPool, and Sprite2 and its atlas to
    /// the selected egg by ShowBrokenEgg. They stay empty until RefreshLotteryItem runs.
    /// </summary>
    private string m_EggSprite1 = string.Empty;
    private string m_EggSpriteAtlas1 = string.Empty;
    private string m_EggSprite2 = string.Empty;
    private string m_EggSpriteAtlas2 = string.Empty;

    private UILabel m_PublicItemLbl;
    private UILabel m_ViewAvatarNameLabel;
    private UILabel m_CostLabel;

    private UILabel m_LeftTimes;
    private GameObject m_LeftTimesObj;

    /// <summary>
    /// Objects hidden while the pool view and avatar are shown and reactivated when the view
    /// closes; OnInitMainUI adds Page2 and Bottom.
    /// </summary>
    private List<GameObject> m_PlayerConflictObjs = new List<GameObject>();

    /// <summary>
    /// Template rows are deactivated so only their clones are ever visible, and each panel is
    /// deactivated only after its children are found, because GameObject.Find does not return
    /// inactive objects.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        m_EggsParent = GameObject.Find(m_strUIRoot + "/Main/Page2/Eggs");

        m_SelectPanel = GameObject.Find(m_strUIRoot + "/Main/SelectPanel");
        if (m_SelectPanel != null)
        {
            m_SelectParent = GameObject.Find(m_strUIRoot + "/Main/SelectPanel/Award/Grid");
            if (m_SelectParent != null)
            {
                m_SelectGrid = m_SelectParent.GetComponent<UIGrid>();
            }

            m_SelectItem = GameObject.Find(m_strUIRoot + "/Main/SelectPanel/Award/Award0");
            if (m_SelectItem != null)
            {
                m_SelectItem.SetActive(false);
            }

            // Deactivated last; deactivating it earlier would make the Find calls for its children
            // above return null.
            m_SelectPanel.SetActive(false);
        }

        m_StarAwardPanel = GameObject.Find(m_strUIRoot + "/Main/Reward");
        if (m_StarAwardPanel != null)
        {
            m_StarAwardLocalPos = m_StarAwardPanel.transform.localPosition;
            m_StarAwardPanelScript = m_StarAwardPanel.GetComponent<UIPanel>();
            if (m_StarAwardPanelScript != null)
            {
                m_StarAwardClipRange = m_StarAwardPanelScript.clipRange;
            }

            m_StarAwardItemParent = GameObject.Find(m_strUIRoot + "/Main/Reward/Reward/Grid");
            if (m_StarAwardItemParent != null)
            {
                m_StarAwardItemGrid = m_StarAwardItemParent.GetComponent<UIGrid>();
            }

            m_StarAwardItem = GameObject.Find(m_strUIRoot + "/Main/Reward/Reward/Reward0");
            if (m_StarAwardItem != null)
            {
                m_StarAwardItem.SetActive(false);
            }

            m_StarAwardPanel.SetActive(false);
        }

        GameObject objTempU = null;
        // Each of the five slot indexes adds one entry to each list, even a null one, which keeps
        // the four lists aligned by slot.
        for (int i = 0; i < 5; ++i)
        {
            objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/Eggs/Egg" + i.ToString() + "/Effect");
            m_EggsObjList.Add(objTempU);
            objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/Eggs/Egg" + i.ToString() + "/BreakEffect");
            m_EggsEffectUpList.Add(objTempU);
            objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/Rewards/Reward" + i.ToString());
            m_EggsGiftList.Add(objTempU);
            objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/ShowRewards/Reward" + i.ToString());
            m_EggsShowGiftList.Add(objTempU);
        }

        objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/SelectArea/Check0/Checkbox");
        if (objTempU != null)
        {
            m_10CheckBox = objTempU.GetComponent<UICheckbox>();
        }

        objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/Top/Label");
        if (objTempU != null)
        {
            m_ItemName = objTempU.GetComponent<UILabel>();
        }

        objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/Top/Number/Num");
        if (objTempU != null)
        {
            m_ItemCount = objTempU.GetComponent<UILabel>();
        }

        m_PlayerBackObj = GameObject.Find(m_strUIRoot + "/Main/PlayerBack");
        m_PlayerParent = GameObject.Find(m_strUIRoot + "/Main/PlayerBack/PlayerPos");


        objTempU = GameObject.Find(m_strUIRoot + "/Main/PlayerBack/NameLabel");
        if (objTempU != null)
        {
            m_ViewAvatarNameLabel = objTempU.GetComponent<UILabel>();
        }
        m_PlayerMale = GameObject.Find(m_strUIRoot + "/Main/PlayerBack/PlayerBackMale");
        m_PlayerFemale = GameObject.Find(m_strUIRoot + "/Main/PlayerBack/PlayerBackFemale");

        m_ViewLotteryPoolObj = GameObject.Find(m_strUIRoot + "/Main/CheckPanel");
        if (m_ViewLotteryPoolObj != null)
        {
            objTempU = GameObject.Find(m_strUIRoot + "/Main/CheckPanel/Rota");
            if (objTempU != null)
            {
                m_RotaScript = objTempU.GetComponent<PlayerRotationSliderEvent>();
            }
            m_ShowAwardItemObj = GameObject.Find(m_strUIRoot + "/Main/CheckPanel/Award/Award0");
            if (m_ShowAwardItemObj != null)
            {
                m_ShowAwardItemObj.SetActive(false);
            }
            objTempU = GameObject.Find(m_strUIRoot + "/Main/CheckPanel/Award/Grid");
            if (objTempU != null)
            {
                m_ShowAwardGrid = objTempU.GetComponent<UIGrid>();
            }

            // At this point m_PlayerConflictObjs is still empty, so this call only hides the check
            // panel and the avatar backdrop.
            SetPlayerObjVisible(false);
        }

        m_EffectParent = GameObject.Find(m_strUIRoot + "/Main/GetGiftEffect");
        
        objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/HitButton/Background");
        if (objTempU != null)
        {
            m_HitObjBg = objTempU.GetComponent<UISlicedSprite>();
        }

        objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/HitButton/Name");
        if (objTempU != null)
        {
            m_HitObjName = objTempU.GetComponent<UISlicedSprite>();
        }

        objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/AwardInfo/InfoLabel");
        if (objTempU != null)
        {
            m_PublicItemLbl = objTempU.GetComponent<UILabel>();
            // The shared info label starts hidden. FillItemObj with bUsePublicLabel set, and
            // SetPublicLabelMsg, show it again.
            objTempU.SetActive(false);
        }

        objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/BoxInfo/BoxInfo");
        if (objTempU != null)
        {
            m_CostLabel = objTempU.GetComponent<UILabel>();
        }

        m_LeftTimesObj = GameObject.Find(m_strUIRoot + "/Main/Page2/LabelTimesObj");
        objTempU = GameObject.Find(m_strUIRoot + "/Main/Page2/LabelTimesObj/LabelTimes");
        if (objTempU != null)
        {
            m_LeftTimes = objTempU.GetComponent<UILabel>();
        }

        // These two objects are hidden by SetPlayerObjVisible(true) while the avatar and pool view
        // are shown.
        GameObject tempObj = GameObject.Find(m_strUIRoot + "/Main/Page2");
        m_PlayerConflictObjs.Add(tempObj);
        GameObject tempBottom = GameObject.Find(m_strUIRoot + "/Main/Bottom");
        m_PlayerConflictObjs.Add(tempBottom);

        // Runs only after every field above is cached, so the manager can call back into this UI
        // immediately.
        LotteryMgr.Instance.UiLoadFinish();
    }

    public override EBackgroundState showBackgroundState
    {
        get { return EBackgroundState.Show; }
    }

    /// <summary>
    /// Returns null when the PlayerPos node was not found during init.
    /// </summary>
    public Transform PlayerParent
    {
        get
        {
            if (m_PlayerParent != null)
            {
                return m_PlayerParent.transform;
            }
            return null;
        }
    }

    /// <summary>
    /// Resets the backdrop to the local origin before activating it, then starts the player
    /// animation through LotteryMgr. Hiding it does not stop any animation.
    /// </summary>
    public void ShowPlayerAvatar(bool bShow)
    {
        if (m_PlayerBackObj != null)
        {
            if (bShow)
            {
                m_PlayerBackObj.transform.localPosition = Vector3.zero;
                m_PlayerBackObj.SetActive(true);

                LotteryMgr.Instance.ActivePlayerAnim();
            }
            else
            {
                m_PlayerBackObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Releases icons for the four id lists, empties the per-slot lists, and destroys every
    /// positive atlas handle. Because the atlas list is static, clearing it here also drops any
    /// handles added by InitAtlasAsset.
    /// </summary>
    public override void OnDestroyUI()
    {
        foreach (List<int> lstItem in new List<int>[] { m_ItemList, m_ItemList2, m_ItemList3, m_PropList2 })
        {
            foreach (int objTempU in lstItem)
            {
                ItemIconLoader.Instance.Delete(Item.GetBagType(objTempU), objTempU);
            }
            lstItem.Clear();
        }
        m_EggsObjList.Clear();
        m_EggsEffectUpList.Clear();
        m_EggsGiftList.Clear();
        m_EggsShowGiftList.Clear();
        LotteryMgr.Instance.ResetControlPlayer();
        foreach (int assetId in m_AtlasAssetList)
        {
            if (assetId > 0)
            {
                AtlasAssetMgr.Instance.Destroy(assetId);
            }
        }
        m_AtlasAssetList.Clear();
    }

    /// <summary>
    /// Hides the shared chat widget while the chat UI asset is shown and shows it otherwise, so the
    /// two are never visible together when this UI gains focus.
    /// </summary>
    public override void OnFocus(object obj)
    {
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    /// <summary>
    /// Calling PlayEggHightLightMovie with -1 clears the current egg's highlight without changing
    /// the index, because -1 fails its range check. The kick effect then plays under the same egg's
    /// BreakEffect node and lasts LotteryEggKickTime from the base config.
    /// </summary>
    public void PlayBrokeEggMovie()
    {
        PlayEggHightLightMovie(-1);
        if (m_CurrentEggEffectIndex >= 0 && m_CurrentEggEffectIndex < 5)
        {
            GameObject objTempU = m_EggsEffectUpList[m_CurrentEggEffectIndex];
            if (objTempU != null)
            {
                float useTime = (float)GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().LotteryCfg.LotteryEggKickTime;
                EffLoadParam objParam = new EffLoadParam(useTime, true, objTempU.transform, Vector3.one, Vector3.zero);
                EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_KICKEGG, objParam);
            }
        }
    }

    /// <summary>
    /// The gift-out effect runs for the rest of the egg animation, computed as the stop time minus
    /// the kick time. For example, a stop time of 3 and a kick time of 1 give 2. It is parented
    /// under the slot's Effect node, so the next highlight change removes it.
    /// </summary>
    public void PlayGiftOutEffect()
    {
        PlayEggHightLightMovie(-1);
        if (m_CurrentEggEffectIndex >= 0 && m_CurrentEggEffectIndex < 5)
        {
            GameObject objTempU = m_EggsObjList[m_CurrentEggEffectIndex];
            if (objTempU != null)
            {
                float useTime = (float)GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().LotteryCfg.LotteryEggAnimationStopTime -
                                (float)GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().LotteryCfg.LotteryEggKickTime;
                EffLoadParam objParam = new EffLoadParam(useTime, true, objTempU.transform, Vector3.one, Vector3.zero);
                EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_GIFTOUT, objParam);
            }
        }
    }

    /// <summary>
    /// Removes every child of the current slot's Effect node, then, if nIndex is in 0 to 4 and
    /// lottery data exists, plays the configured particle there with a 9999 duration. The index
    /// changes only for a valid nIndex, so -1 clears the highlight and leaves the selection in
    /// place.
    /// </summary>
    public void PlayEggHightLightMovie(int nIndex)
    {
        if (m_CurrentEggEffectIndex >= 0 && m_CurrentEggEffectIndex < 5)
        {
            GameObject objTempU = m_EggsObjList[m_CurrentEggEffectIndex];
            if (objTempU != null)
            {
                // Iterates backwards because DestroyImmediate removes a child at once, which would
                // shift the indexes of later children during a forward loop.
                for (int i = objTempU.transform.childCount - 1; i >= 0; --i)
                {
                    DestroyImmediate(objTempU.transform.GetChild(i).gameObject);
                }
            }
        }
        if (nIndex >= 0 && nIndex < 5)
        {
            GameObject objTempU = m_EggsObjList[nIndex];
            if (objTempU != null && LotteryMgr.Instance.GetLotteryData() != null)
            {
                EffLoadParam objParam = new EffLoadParam(9999f, true, objTempU.transform, Vector3.one, Vector3.zero);
                EffectTools.AutoPlayAndDel((EFFECT_ID)LotteryMgr.Instance.GetLotteryData().SelectedPartical, objParam);
            }
            m_CurrentEggEffectIndex = nIndex;
        }
    }

    /// <summary>
    /// Clears the previous celebration effect before checking the level, so a level outside 0 to 2
    /// still removes the old effect but adds no new one. Levels 0, 1 and 2 map to the three gift
    /// effects.
    /// </summary>
    public void PlayGetGiftEffect(int nLvl)
    {
        if (m_EffectParent == null)
        {
            return;
        }
        for (int i = m_EffectParent.transform.childCount - 1; i >= 0; --i)
        {
            DestroyImmediate(m_EffectParent.transform.GetChild(i).gameObject);
        }
        EFFECT_ID effectId;
        if (nLvl == 0)
        {
            effectId = EFFECT_ID.EFFECT_ID_GIFT1;
        }
        else if (nLvl == 1)
        {
            effectId = EFFECT_ID.EFFECT_ID_GIFT2;
        }
        else if (nLvl == 2)
        {
            effectId = EFFECT_ID.EFFECT_ID_GIFT3;
        }
        else
        {
            return;
        }
        EffLoadParam objParam = new EffLoadParam(9999f, true, m_EffectParent.transform, Vector3.one, Vector3.zero);
        EffectTools.AutoPlayAndDel(effectId, objParam);
    }

    /// <summary>
    /// Reactivates each child of Eggs and its Background and assigns Sprite1 through AtlasAssetMgr,
    /// then hides the reward and show-reward node of every slot. Each call appends one new atlas
    /// handle per egg to the shared list.
    /// </summary>
    public void ResetEggPool()
    {
        if (m_EggsParent == null)
        {
            return;
        }
        for (int i = 0; i < m_EggsParent.transform.childCount; ++i)
        {
            Transform trans = m_EggsParent.transform.GetChild(i);
            if (trans != null)
            {
                trans.gameObject.SetActive(true);
                Transform bgTransfrom = trans.FindChild("Background");
                if (bgTransfrom != null)
                {
                    bgTransfrom.gameObject.SetActive(true);
                    AtlasAssetLoadParam loadPara = new AtlasAssetLoadParam(bgTransfrom.gameObject, m_EggSprite1);
                    m_AtlasAssetList.Add(AtlasAssetMgr.Instance.Create(m_EggSpriteAtlas1, loadPara));
                }
            }
        }
        for (int i = 0; i < m_EggsGiftList.Count; ++i )
        {
            GameObject objTempU = m_EggsGiftList[i];
            if (objTempU != null)
            {
                objTempU.SetActive(false);
            }
        }
        for (int i = 0; i < m_EggsShowGiftList.Count; ++i)
        {
            GameObject objTempU = m_EggsShowGiftList[i];
            if (objTempU != null)
            {
                objTempU.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Destroys the reward-list clones, releases the icons for the reward and other-gift ids, and
    /// hides the shared label. The per-slot reward nodes stay in their current state; ResetEggPool
    /// hides those.
    /// </summary>
    public void ClearLotteryGiftList()
    {
        foreach (GameObject obj in m_ItemListObj2)
        {
            Destroy(obj);
        }
        foreach (int nItemID in m_ItemList2)
        {
            EBagItemType type = Item.GetBagType(nItemID);
            ItemIconLoader.Instance.Delete(type, nItemID);
        }
        foreach (int nItemID in m_ItemList3)
        {
            EBagItemType type = Item.GetBagType(nItemID);
            ItemIconLoader.Instance.Delete(type, nItemID);
        }

        m_ItemList2.Clear();
        m_ItemList3.Clear();
        m_ItemListObj2.Clear();

        if (m_PublicItemLbl != null)
        {
            m_PublicItemLbl.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Clears any previous list first. A null or empty pool list, or a missing panel or template,
    /// leaves the panel hidden. Otherwise one clone of the template is made per pool entry, tracked
    /// for later clearing, and filled with its rarity ring.
    /// </summary>
    public void ShowLotteryGiftList(List<LotteryPool> listPool, LotteryData lotteryData)
    {
        ClearLotteryGiftList();
        if (m_PublicItemLbl != null)
        {
            m_PublicItemLbl.text = string.Empty;
        }

        if (listPool == null ||
            listPool.Count == 0 ||
            m_StarAwardPanel == null ||
            m_StarAwardItem == null)
        {
            if (m_StarAwardPanel != null)
            {
                m_StarAwardPanel.SetActive(false);
            }
            return;
        }

        m_StarAwardPanel.SetActive(true);
        m_StarAwardPanel.transform.localPosition = m_StarAwardLocalPos;
        // Restores the values captured at init, so each view starts scrolled to the top.
        m_StarAwardPanelScript.clipRange = m_StarAwardClipRange;

        m_StarAwardItem.SetActive(false);

        foreach (LotteryPool pool in listPool)
        {
            GameObject addItem = null;
            addItem = Instantiate(m_StarAwardItem) as GameObject;
            if (addItem == null)
            {
                // A failed clone stops the loop without the grid reposition below, but clones
                // created before it stay tracked for ClearLotteryGiftList.
                return;
            }

            m_ItemListObj2.Add(addItem);
            m_ItemList2.Add(pool.ItemID);

            addItem.SetActive(true);
            addItem.transform.parent = m_StarAwardItemParent.transform;
            addItem.transform.localPosition = m_StarAwardItem.transform.localPosition;
            // The clone copies the template's local position and scale. The grid reposition below
            // then lays the clones out.
            addItem.transform.localScale = m_StarAwardItem.transform.localScale;

            int giftEffect = -1;
            if(lotteryData != null)
            {
                // GetRareLevel turns the pool's rarity into a ring-effect level. Without lottery
                // data giftEffect stays -1, and FillItemObj then adds no ring.
                giftEffect = lotteryData.GetRareLevel(pool.Rare);
            }
            FillItemObj(pool.ItemID, pool.Number, (byte)pool.Time, addItem, false, false, giftEffect);
        }

        if (m_StarAwardItemGrid != null)
        {
            m_StarAwardItemGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// Assumes the Eggs children are ordered so that child i is slot i. The selected egg is
    /// reactivated and its Background is switched to Sprite2 with a new atlas handle added to the
    /// shared list.
    /// </summary>
    public void ShowBrokenEgg()
    {
        if (m_EggsParent == null)
        {
            return;
        }
        Transform trans = m_EggsParent.transform.GetChild(m_CurrentEggEffectIndex);
        if (trans != null)
        {
            GameObject obj = trans.gameObject;
            obj.SetActive(true);
            Transform bgTransfrom = obj.transform.FindChild("Background");
            if (bgTransfrom != null)
            {
                bgTransfrom.gameObject.SetActive(true);
                AtlasAssetLoadParam loadPara = new AtlasAssetLoadParam(bgTransfrom.gameObject, m_EggSprite2);
                m_AtlasAssetList.Add(AtlasAssetMgr.Instance.Create(m_EggSpriteAtlas2, loadPara));
            }
        }
    }

    public void HideEggObj(int nIndex)
    {
        // The child at nIndex is deactivated. ShowOtherLotteryGift uses this so a shown reward
        // takes the egg's place.
        Transform trans = m_EggsParent.transform.GetChild(nIndex);
        if (trans != null)
        {
            GameObject obj = trans.gameObject;
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the reward node of the currently selected slot and fills it with the won item and its
    /// rarity ring. The id goes into m_ItemList2 so the next ClearLotteryGiftList releases its
    /// icon.
    /// </summary>
    public void ShowLotteryGift(LotteryPool pool, LotteryData lotteryData)
    {
        ClearLotteryGiftList();
        if (m_PublicItemLbl != null)
        {
            m_PublicItemLbl.text = string.Empty;
        }

        GameObject objTempU = m_EggsGiftList[m_CurrentEggEffectIndex];
        if (objTempU == null || pool == null)
        {
            return;
        }
        
        objTempU.SetActive(true);
        m_ItemList2.Add(pool.ItemID);
        int giftEffect = -1;
        if(lotteryData != null)
        {
            giftEffect = lotteryData.GetRareLevel(pool.Rare);
        }
        FillItemObj(pool.ItemID, pool.Number, (byte)pool.Time, objTempU, false, false, giftEffect);
    }

    /// <summary>
    /// Fills the show-reward node of every slot except the selected one, taking pool entries in
    /// order. For example, with slot 2 selected, entries 0, 1, 2 and 3 go to slots 0, 1, 3 and 4. A
    /// null entry still uses up its index. Each filled slot hides its egg.
    /// </summary>
    public void ShowOtherLotteryGift(List<LotteryPool> poolList)
    {
        int nIndex = 0;
        foreach (int nItemID in m_ItemList3)
        {
            EBagItemType type = Item.GetBagType(nItemID);
            ItemIconLoader.Instance.Delete(type, nItemID);
        }
        m_ItemList3.Clear();
        for (int i =0; i < 5; ++i)
        {
            if(i == m_CurrentEggEffectIndex)
            {
                continue;
            }

            LotteryPool pool = poolList[nIndex];
            nIndex++;
            GameObject objTempU = m_EggsShowGiftList[i];
            if (objTempU == null || pool == null)
            {
                continue;
            }

            objTempU.SetActive(true);
            m_ItemList3.Add(pool.ItemID);
            FillItemObj(pool.ItemID, pool.Number, (byte)pool.Time, objTempU, false, false, -1);
            HideEggObj(i);
        }
    }

    /// <summary>
    /// Looks up the name and icon by bag type: base items and avatars have table entries, and other
    /// types keep empty strings but still get an icon load. The text goes either into the row's own
    /// NewName, CountLabel and TimeLabel children or into the single shared info label. A
    /// giftEffect of 0 to 2 adds the matching ring effect under the row's Effect child.
    /// </summary>
    void FillItemObj(int itemID, int itemCount, byte validTime, GameObject objSmallItem, bool bSetId, bool bUsePublicLabel,int giftEffect)
    {
        string strItemName = string.Empty;
        string strIcon = string.Empty;
        
        EBagItemType type = Item.GetBagType(itemID);
        if (type == EBagItemType.EBagItemType_BaseItem)
        {
            BaseItem item = m_ClientLoader.GetBaseItem(itemID);

            if (item != null)
            {
                strItemName = item.SzName;
                strIcon = item.SzIcon;
            }
            else
            {
                // A missing table entry is logged and the row is still filled, with an empty name.
                ClientLog.Instance.LogErrorEx("item == null  id=" + itemID);
            }
        }
        else if (type == EBagItemType.EBagItemType_BaseAvatar)
        {
           BaseAvatar avatar = m_ClientLoader.GetBaseAvatar(itemID);
           if (avatar != null)
           {
               strItemName = avatar.szName;
               strIcon = avatar.szIcon;
           }
           else
           {
               ClientLog.Instance.LogErrorEx("item == null  id=" + itemID);
           }
        }


        if (null != objSmallItem)
        {
            // The callers cast the validity value to a byte before passing it, and this shared
            // helper turns it into the text used by both label paths.
            string strValidDate = GUIAwardBag.AwardItemInfo.GetValidTimeString(validTime);

            if (bUsePublicLabel == false)
            {
                GameObject child = GetChildObject(objSmallItem.transform, "NewName");
                if (null != child)
                {
                    UILabel childLabel = child.GetComponent<UILabel>();
                    childLabel.text = strItemName;
                }
                child = GetChildObject(objSmallItem.transform, "CountLabel");
                if (null != child)
                {
                    UILabel childLabel = child.GetComponent<UILabel>();
                    // An itemCount of 3 shows as "X 3". The shared-label path below builds the
                    // same count text between the name and the validity text.
                    childLabel.text = "X " + itemCount;
                }

                child = GetChildObject(objSmallItem.transform, "TimeLabel");
                if (null != child)
                {
                    UILabel childLabel = child.GetComponent<UILabel>();
                    childLabel.text = strValidDate;
                }
            }
            else if (m_PublicItemLbl != null)
            {
                string tempMsg = string.Empty;
                tempMsg = strItemName + "  X " + itemCount + "    " + strValidDate;
                m_PublicItemLbl.text = tempMsg;
                m_PublicItemLbl.gameObject.SetActive(true);
            }

            GameObject childTexture = GetChildObject(objSmallItem.transform, "ItemImage");
            if (null != childTexture)
            {
                UITexture childLabel = childTexture.GetComponent<UITexture>();
                ItemIconLoader.Instance.LoadIcon(type, itemID, childLabel);
            }

            // The id is stored on the row's button for the click handler, and the button is hidden
            // here; HightLightPropItem shows it again for the single selected row.
            if (bSetId == true)
            {
                GameObject childButton = GetChildObject(objSmallItem.transform, "Button");
                if (childButton != null)
                {
                    LotteryUIEvent buttonEvent = childButton.GetComponent<LotteryUIEvent>();
                    if (buttonEvent != null)
                    {
                        buttonEvent.ItemID = itemID;
                    }
                    childButton.SetActive(false);
                }
            }

            if (giftEffect >= 0 && giftEffect < 3)
            {
                GameObject childEffect = GetChildObject(objSmallItem.transform, "Effect");
                if (childEffect != null)
                {
                    // Old ring effects are removed first, backwards because DestroyImmediate
                    // shifts child indexes. This keeps a reused row, such as a per-slot reward
                    // node, from stacking rings.
                    for (int i = childEffect.transform.childCount - 1; i >= 0; --i)
                    {
                        DestroyImmediate(childEffect.transform.GetChild(i).gameObject);
                    }
                    EFFECT_ID effectId;
                    if (giftEffect == 0)
                    {
                        effectId = EFFECT_ID.EFFECT_ID_GIFTROUND1;
                    }
                    else if (giftEffect == 1)
                    {
                        effectId = EFFECT_ID.EFFECT_ID_GIFTROUND2;
                    }
                    else if (giftEffect == 2)
                    {
                        effectId = EFFECT_ID.EFFECT_ID_GIFTROUND3;
                    }
                    else
                    {
                        return;
                    }
                    EffLoadParam objParam = new EffLoadParam(9999f, true, childEffect.transform, Vector3.one, Vector3.zero);
                    EffectTools.AutoPlayAndDel(effectId, objParam);
                }
            }
        }
    }

    public void CloseViewGift()
    {
        if (m_StarAwardPanel != null)
        {
            m_StarAwardPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys the select-panel clones and releases their icons, keeping the two paired lists
    /// emptied together.
    /// </summary>
    public void ClearPropList()
    {
        foreach (GameObject obj in m_PropObj2)
        {
            Destroy(obj);
        }
        foreach (int nItemID in m_PropList2)
        {
            EBagItemType type = Item.GetBagType(nItemID);
            ItemIconLoader.Instance.Delete(type, nItemID);
        }

        m_PropList2.Clear();
        m_PropObj2.Clear();
    }

    /// <summary>
    /// Always clears the previous rows first. The panel opens only when all four template
    /// references exist, and a null list opens it empty. CloseSelectProp relies on this to clear
    /// the rows before hiding.
    /// </summary>
    public void OpenSelectEgg(List<PropsItem> itemList)
    {
        ClearPropList();
        if (m_SelectPanel != null && m_SelectItem != null && m_SelectParent != null && m_SelectGrid != null)
        {
            m_SelectPanel.SetActive(true);
            if (itemList != null)
            {
                foreach (PropsItem prop in itemList)
                {
                    GameObject addItem = null;
                    addItem = Instantiate(m_SelectItem) as GameObject;
                    if (addItem == null)
                    {
                        // A failed clone returns before the grid reposition, leaving the rows
                        // created so far tracked and visible.
                        return;
                    }
                    m_PropObj2.Add(addItem);
                    m_PropList2.Add(prop.ItemTableID);
                    addItem.SetActive(true);
                    addItem.transform.parent = m_SelectParent.transform;
                    addItem.transform.localPosition = m_SelectItem.transform.localPosition;
                    addItem.transform.localScale = m_SelectItem.transform.localScale;
                    // bSetId is true here so each row's button carries its item id for selection.
                    FillItemObj(prop.ItemTableID, prop.Count, (byte)prop.ValidTime, addItem, true, false, -1);
                }
            }
        }
        if (m_SelectGrid != null)
        {
            m_SelectGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// Passing null clears and releases every row; the panel, which that call may have shown, is
    /// then hidden.
    /// </summary>
    public void CloseSelectProp()
    {
        OpenSelectEgg(null);
        if (m_SelectPanel != null)
        {
            m_SelectPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Keeps at most one row highlighted: the previous row's button is hidden and forgotten before
    /// the new row's Button child is shown and remembered. Passing null only clears the highlight.
    /// </summary>
    public void HightLightPropItem(GameObject obj)
    {
        if (m_HightLightObj != null)
        {
            m_HightLightObj.SetActive(false);
            m_HightLightObj = null;
        }

        if (obj != null)
        {
            GameObject childButton = GetChildObject(obj.transform, "Button");
            if (childButton != null)
            {
                childButton.SetActive(true);
                m_HightLightObj = childButton;
            }
        }
    }

    /// <summary>
    /// Returns 10 only when the checkbox exists and is checked; a missing checkbox counts as a
    /// single break.
    /// </summary>
    public int GetBrokeEggTimes()
    {
        if (m_10CheckBox != null && m_10CheckBox.isChecked)
        {
            return 10;
        }
        return 1;
    }

    /// <summary>
    /// Falls back to fixed egg sprite names when there is no lottery data or either sprite is null
    /// or "0". Both intact and broken sprites use the same atlas field from the data.
    /// </summary>
    public void RefreshLotteryItem()
    {
        LotteryData lotteryData = LotteryMgr.Instance.GetLotteryData();
        if (lotteryData == null ||
            lotteryData.Sprite1 == null || lotteryData.Sprite2 == null ||
            lotteryData.Sprite1 == "0" || lotteryData.Sprite2 == "0")
        {
            m_EggSprite1 = "Egg_B";
            m_EggSpriteAtlas1 = "EggUI-Atlas";

            m_EggSprite2 = "EggBroken_B";
            m_EggSpriteAtlas2 = "EggUI-Atlas";
        }
        else
        {
            m_EggSprite1 = lotteryData.Sprite1;
            m_EggSpriteAtlas1 = lotteryData.SpritAtlas;

            m_EggSprite2 = lotteryData.Sprite2;
            m_EggSpriteAtlas2 = lotteryData.SpritAtlas;
        }

        if (lotteryData != null && m_CostLabel != null)
        {
            string costMsg = string.Empty;
            // If both costs are nonzero, the free-cost message below overwrites this one. If both
            // are zero, the label is set empty.
            if (lotteryData.CostIB != 0)
            {
                costMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(lotteryData.IBMessageID);
                // The message text is used as a format string, and the cost is passed as its only
                // argument.
                costMsg = string.Format(costMsg, lotteryData.CostIB);
            }

            if(lotteryData.CostFreeIB != 0)
            {
                costMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(lotteryData.FreeIBMessageID);
                costMsg = string.Format(costMsg, lotteryData.CostFreeIB);
            }
            m_CostLabel.text = costMsg;
        }
    }
    
    /// <summary>
    /// Shows the remaining count through the configured message, or empty text if the message is
    /// missing, and sets the item name. It then calls RefreshLotteryItem, so this call also
    /// refreshes the egg sprites and the cost text.
    /// </summary>
    public void RefreshItemData( string szName, int nCount)
    {
        if (m_ItemCount != null)
        {
            string remainMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.LOTTERY_EGG_REMAIN);
            if (!string.IsNullOrEmpty(remainMsg))
            {
                remainMsg = string.Format(remainMsg, nCount.ToString());
                m_ItemCount.text = remainMsg;
            }
            else
            {
                m_ItemCount.text= string.Empty;
            }
        }

        if (m_ItemName != null)
        {
            m_ItemName.text = szName;
        }
        RefreshLotteryItem();
    }

    /// <summary>
    /// Shows the pool panel and avatar whenever there is a list, but clones rows only when
    /// bFillData is true, so a repeat open can reuse the rows already built. Each clone is named
    /// Award plus its index and filled from one AwardShow entry.
    /// </summary>
    public void ViewLotteryPool(List<AwardShow> awardShowList,bool bFillData)
    {
        if (m_ViewLotteryPoolObj != null && awardShowList != null)
        {
            SetPlayerObjVisible(true);

            // m_ShowAwardItemObj is tested through Unity's implicit bool conversion, which treats
            // a destroyed object as false.
            if (m_ShowAwardGrid != null && m_ShowAwardItemObj && bFillData == true)
            {
                for (int i = 0; i < awardShowList.Count; i++)
                {
                    GameObject addObj = Instantiate(m_ShowAwardItemObj) as GameObject;

                    if (addObj != null)
                    {
                        addObj.SetActive(true);
                        addObj.name = "Award" + i;
                        addObj.transform.parent = m_ShowAwardGrid.transform;
                        addObj.transform.localPosition = m_ShowAwardItemObj.transform.localPosition;
                        addObj.transform.localScale = m_ShowAwardItemObj.transform.localScale;

                        GameObject gridObj = NGUITools.FindChild(addObj, "Grid");

                        if (gridObj != null)
                        {
                            GameObject childObj = null;
                            for (int j = 0; j < gridObj.transform.childCount; ++j )
                            {
                                // Children are looked up by the name Reward plus j, not by
                                // position, so grid children must follow that naming. For example,
                                // with four children and two item ids, Reward0 and Reward1 are
                                // filled and Reward2 and Reward3 are hidden.
                                childObj = NGUITools.FindChild(gridObj, "Reward" + j.ToString());
                                if (childObj != null)
                                {
                                    if (awardShowList[i].VItemID != null &&
                                        awardShowList[i].VItemID.Count > j)
                                    {
                                        // Recorded so OnDestroyUI releases these icons; the count
                                        // is fixed at 1 and the validity at 0 for pool previews.
                                        m_ItemList.Add(awardShowList[i].VItemID[j]);
                                        FillItemObj(awardShowList[i].VItemID[j], 1, 0, childObj, false, false, -1);
                                    }
                                    else
                                    {
                                        childObj.SetActive(false);
                                    }
                                }
                            }
                        }
                        gridObj = NGUITools.FindChild(addObj, "Name");
                        if (gridObj != null)
                        {
                            UILabel labelObj = gridObj.GetComponent<UILabel>();
                            if (labelObj != null)
                            {
                                labelObj.text = awardShowList[i].Info;
                            }
                        }
                    }
                }
                m_ShowAwardGrid.repositionNow = true;
            }
        }
    }

    /// <summary>
    /// Hides the pool panel and avatar and brings back Page2 and Bottom.
    /// </summary>
    public void CloseViewPool()
    {
        SetPlayerObjVisible(false);
    }

    /// <summary>
    /// Switches between two exclusive layouts: the pool view with the avatar, or the conflict
    /// objects. Each branch sets one side active and the other inactive, so both sides are never
    /// visible together.
    /// </summary>
    void SetPlayerObjVisible(bool bVisible)
    {
        if (m_ViewLotteryPoolObj == null)
        {
            return;
        }
        if (bVisible == true)
        {
            m_ViewLotteryPoolObj.SetActive(true);

            ShowPlayerAvatar(true);
            foreach (GameObject obj in m_PlayerConflictObjs)
            {
                if (obj != null)
                {
                    obj.SetActive(false);
                }
            }
        }
        else
        {
            m_ViewLotteryPoolObj.SetActive(false);

            ShowPlayerAvatar(false);
            foreach (GameObject obj in m_PlayerConflictObjs)
            {
                if (obj != null)
                {
                    obj.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Does nothing unless the rotation slider was found. Otherwise it gives the slider the player
    /// to rotate and hides the backdrop of the other sex: a sex of 0 hides the female backdrop, and
    /// any other value hides the male one.
    /// </summary>
    public void SetDancePlayer(DancePlayer player, byte bSex)
    {
        if (m_RotaScript != null)
        {
            m_RotaScript.player = player;

            if (bSex == 0)
            {
                if(m_PlayerFemale != null)
                {
                    m_PlayerFemale.SetActive(false);
                }
            }
            else
            {
                if (m_PlayerMale != null)
                {
                    m_PlayerMale.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Needs both sprites and lottery data. bSpriteBroke loads the data's button sprite onto the
    /// name sprite, and bRefresh loads a fixed sprite from a fixed atlas onto it. Each load adds
    /// one handle to the shared atlas list.
    /// </summary>
    public void SetHitBtnAble(bool bAble, bool bSpriteBroke, bool bRefresh)
    {
        if (m_HitObjBg == null || m_HitObjName == null || LotteryMgr.Instance.GetLotteryData() == null)
        {
            return;
        }

        if (bSpriteBroke)
        {
            AtlasAssetLoadParam loadPara = new AtlasAssetLoadParam(m_HitObjName.gameObject, LotteryMgr.Instance.GetLotteryData().ButtonSprite);
            m_AtlasAssetList.Add(AtlasAssetMgr.Instance.Create(LotteryMgr.Instance.GetLotteryData().ButtonSpritAtlas, loadPara));
        }

        if (bRefresh)
        {
            AtlasAssetLoadParam loadPara = new AtlasAssetLoadParam(m_HitObjName.gameObject, "Name3");
            m_AtlasAssetList.Add(AtlasAssetMgr.Instance.Create("LotteryUI-atlas", loadPara));
        }

        if (!bAble)
        {
            // Disabling only tints the background to half brightness; nothing here blocks clicks.
            m_HitObjBg.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        }
        else
        {
            m_HitObjBg.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
    }

    /// <summary>
    /// Shows the shared info label with the given text, the same label that ClearLotteryGiftList
    /// hides.
    /// </summary>
    public void SetPublicLabelMsg(string szMsg)
    {
        if (m_PublicItemLbl != null)
        {
            m_PublicItemLbl.gameObject.SetActive(true);
            m_PublicItemLbl.text = szMsg;
        }
    }

    public void SetViewAvatarName(string name)
    {
        if (m_ViewAvatarNameLabel != null)
        {
            m_ViewAvatarNameLabel.text = name;
        }
    }

    /// <summary>
    /// Static, so it can run before the UI exists. It creates handles for the egg atlas and the
    /// button atlas with no target object, to keep them loaded. The handles join the shared list
    /// that OnDestroyUI destroys.
    /// </summary>
    public static void InitAtlasAsset(LotteryData data)
    {
        if (data == null)
        {
            return;
        }
        AtlasAssetLoadParam loadPara = new AtlasAssetLoadParam(null, string.Empty);
        m_AtlasAssetList.Add(AtlasAssetMgr.Instance.Create(data.SpritAtlas, loadPara));
        m_AtlasAssetList.Add(AtlasAssetMgr.Instance.Create(data.ButtonSpritAtlas, loadPara));
    }

    /// <summary>
    /// The container is visible only for a positive count, but the number text is updated for any
    /// count, including zero or negative values.
    /// </summary>
    public void SetLeftFreeTimes(int count)
    {
        if (m_LeftTimesObj != null)
        {
            if (count > 0)
            {
                m_LeftTimesObj.SetActive(true);
            }
            else
            {
                m_LeftTimesObj.SetActive(false);
            }
        }
        if (m_LeftTimes != null)
        {
            m_LeftTimes.text = count.ToString();
        }
    }
}
