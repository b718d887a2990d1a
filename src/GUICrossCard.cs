/*
 * Drives a six-card pick screen whose shared state lives in the CrossCardLogic singleton. On init
 * it caches the six card objects and the labels, reads a countdown length from the
 * "CrossCard"/"PlayTime" ini entry, stamps the start time and sets the state to STATE_START. Each
 * Update ticks the countdown once per real second until bClick is set, picks a random card at
 * zero, and compares three more timestamp/limit pairs to call FinishEffect, ShowOther and EndWait.
 * ShowLotteryObj reveals one card from an entry of m_CardPrizeLst, ShowOtherObj fills the
 * remaining cards, and ChangeLotteryState recolours and rescales the card at m_iObjItemIdx.
 */
using UnityEngine;

public class GUICrossCard : GUIBase
{
    //UI控件
    //时间数字UI
    private UILabel m_lblTimeCountUI;
    //标题UI
    private UILabel m_lblTitleUI;
    //下注操作提示文本
    private UILabel m_lblCardMessage;
    //一局结束消息文本
    private UILabel m_lblFinishMessage;

    //牌UI
    //牌1
    private GameObject m_obGiftItem0;
    //牌2
    private GameObject m_obGiftItem1;
    //牌3
    private GameObject m_obGiftItem2;
    //牌4
    private GameObject m_obGiftItem3;
    //牌5
    private GameObject m_obGiftItem4;
    //牌6
    private GameObject m_obGiftItem5;

    //时间
    private int m_iTimeCount;

    /// <summary>
    /// Creates the CROSSCARD asset as a child UI; the fields below are only filled once
    /// OnInitMainUI runs.
    /// </summary>
    public static void OpenUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.CROSSCARD,
            EUIShowType.Child);
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        //查找牌
        m_obGiftItem0 = GameObject.Find(m_strUIRoot + "/Main/Pokers/Poker0");
        m_obGiftItem1 = GameObject.Find(m_strUIRoot + "/Main/Pokers/Poker1");
        m_obGiftItem2 = GameObject.Find(m_strUIRoot + "/Main/Pokers/Poker2");
        m_obGiftItem3 = GameObject.Find(m_strUIRoot + "/Main/Pokers/Poker3");
        m_obGiftItem4 = GameObject.Find(m_strUIRoot + "/Main/Pokers/Poker4");
        m_obGiftItem5 = GameObject.Find(m_strUIRoot + "/Main/Pokers/Poker5");

        //时间文本UI
        m_lblTimeCountUI = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/TimeLeft/Number");
        //下注操作提示文本UI
        m_lblCardMessage = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/ActivityLabelGroup/ActivityLabel0");
        //一局结束消息文本
        m_lblFinishMessage = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/ActivityLabelGroup/ActivityLabel1");
        // The finish message stays hidden until SetFinishMessageText turns it on after the other
        // cards are revealed.
        if (null != m_lblFinishMessage)
        {
            m_lblFinishMessage.gameObject.SetActive(false);
        }

        // Falls back to 0 when the key is absent; with 0 the ticking branch in Update never runs
        // and the random pick fires on the first frame unless bClick is already set.
        m_iTimeCount = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("CrossCard", "PlayTime", 0);
        // Resets the shared timestamp so the first tick comes one real second after init.
        CrossCardLogic.Instance.fPlayTime = Time.realtimeSinceStartup;

        CrossCardLogic.Instance.m_CrossCardState = CrossCardLogic.CrossCardState.STATE_START;
    }

    public override void OnDestroyUI()
    {
        ClearTex();
    }

    public override void OnFocus(object obj)
    {
    }

    public override void Update()
    {
        //基于时间重绘
        if (Time.realtimeSinceStartup - CrossCardLogic.Instance.fPlayTime >= 1.0f && m_iTimeCount != 0 && ! CrossCardLogic.Instance.bClick)
        {
            CrossCardLogic.Instance.fPlayTime = Time.realtimeSinceStartup;

            m_iTimeCount--;
            SetTimeCountText(m_iTimeCount);
        }

        if (m_iTimeCount == 0 && !CrossCardLogic.Instance.bClick)
        {
            // The int overload of Random.Range excludes the upper bound, giving 0 to 5 to match
            // Poker0 to Poker5. This branch is checked again on every frame for as long as bClick
            // stays false.
            int iRandom_Item = UnityEngine.Random.Range(0, 6);
            CrossCardLogic.Instance.Deal_ClictItem(iRandom_Item);
        }

        // These three checks run on every frame regardless of the countdown, and each fires
        // whenever the elapsed real time since its timestamp is strictly greater than its limit.
        if (Time.realtimeSinceStartup - CrossCardLogic.Instance.fEffectPlayTime > CrossCardLogic.Instance.fEffectLimitTime)
        {
            CrossCardLogic.Instance.FinishEffect();
        }

        if (Time.realtimeSinceStartup - CrossCardLogic.Instance.fWaitTime > CrossCardLogic.Instance.fWaitLimitTime)
        {
            CrossCardLogic.Instance.ShowOther();
        }

        if (Time.realtimeSinceStartup - CrossCardLogic.Instance.fEndTime > CrossCardLogic.Instance.fEndLimitTime)
        {
            CrossCardLogic.Instance.EndWait();
        }
    }

    /// <summary>
    /// Builds the card path from the index, e.g. idx 3 gives ".../Main/Pokers/Poker3"; returns null
    /// if no such object exists.
    /// </summary>
    public GameObject FindItemByIdx(int idx)
    {
        string szItemName = "Poker" + idx;
        GameObject target_item = null;
        target_item = GameObject.Find(m_strUIRoot + "/Main/Pokers/" + szItemName);
        return target_item;
    }


    //标题文本
    private void SetTitleText()
    {
        if (null == m_lblTitleUI)
            return;

        string szText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_CREATE_PLAYER_TITLE);
        //title
        m_lblTitleUI.text = szText;
    }

    //时间文本
    public void SetTimeCountText(int iCount)
    {
        if (null == m_lblTimeCountUI)
            return;

        //time of count
        m_lblTimeCountUI.text = iCount.ToString();
    }

    /// <summary>
    /// idx selects the card slot and CardPrizeLstIdx the prize entry shown on it. Every missing
    /// child returns early, so the later steps are skipped; the back sprite is hidden last, so a
    /// card only flips once its icon, name and count parts were all found.
    /// </summary>
    public void ShowLotteryObj(int idx, int CardPrizeLstIdx)
    {
        if (null == CrossCardLogic.Instance.m_CardPrizeLst || CrossCardLogic.Instance.m_CardPrizeLst.Count <= 0)
            return;

        // Guards the upper bound, e.g. with 3 prizes an index of 3 returns here.
        if (CrossCardLogic.Instance.m_CardPrizeLst.Count <= CardPrizeLstIdx)
            return;

        //Firstly, find target item
        string szItemName = "Poker" + idx;
        GameObject target_item = null;
        target_item = GameObject.Find(m_strUIRoot + "/Main/Pokers/" + szItemName);
        if (null == target_item)
        {
            return;
        }

        //Secondly, find texture in item
        GameObject Tex = NGUITools.FindChild(target_item, "Tex");
        if (null == Tex)
        {
            return;
        }
        UITexture TargetTex = Tex.GetComponent<UITexture>();
        if (null == TargetTex)
        {
            return;
        }

        //Get Template object
        string szItemObjName = string.Empty;
        EBagItemType ItemType = Item.GetBagType(CrossCardLogic.Instance.m_CardPrizeLst[CardPrizeLstIdx].ItemId);
        // Only avatar and base-item types load an icon and a name; any other type leaves the
        // texture untouched and the name label empty.
        if (ItemType == EBagItemType.EBagItemType_BaseAvatar)
        {
            ItemIconLoader.Instance.LoadIcon(EBagItemType.EBagItemType_BaseAvatar, (CrossCardLogic.Instance.m_CardPrizeLst[CardPrizeLstIdx].ItemId), TargetTex);
            BaseAvatar ItemBaseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(CrossCardLogic.Instance.m_CardPrizeLst[CardPrizeLstIdx].ItemId);
            if (null != ItemBaseAvatar)
            {
                szItemObjName = ItemBaseAvatar.szName;
            }
        }

        if (ItemType == EBagItemType.EBagItemType_BaseItem)
        {
            ItemIconLoader.Instance.LoadIcon(EBagItemType.EBagItemType_BaseItem, (CrossCardLogic.Instance.m_CardPrizeLst[CardPrizeLstIdx].ItemId), TargetTex);
            BaseItem ItemBaseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(CrossCardLogic.Instance.m_CardPrizeLst[CardPrizeLstIdx].ItemId);
            if (null != ItemBaseItem)
            {
                szItemObjName = ItemBaseItem.SzName;
            }
        }

        //Show Item name
        GameObject PokerName = NGUITools.FindChild(target_item, "PokerName");
        if (null == PokerName)
        {
            return;
        }
        UILabel lblItem_m_lblNumber = PokerName.GetComponent<UILabel>();
        if (null == lblItem_m_lblNumber)
        {
            return;
        }
        lblItem_m_lblNumber.text = szItemObjName;

        //Show Item Count
        GameObject PokerNumber = NGUITools.FindChild(target_item, "PokerNumber");
        if (null == PokerNumber)
        {
            return;
        }
        UILabel lblItem_m_lblCount = PokerNumber.GetComponent<UILabel>();
        if (null == lblItem_m_lblCount)
        {
            return;
        }
        lblItem_m_lblCount.text = CrossCardLogic.Instance.m_CardPrizeLst[CardPrizeLstIdx].Count.ToString();

        // The back sprite is found through the full path from m_UIObject rather than as a child of
        // target_item.
        UISprite PokerBack = NGUITools.FindChildComponent<UISprite>(m_UIObject, m_strUIRoot + "/Main/Pokers/" + szItemName + "/PokerBack");
        if (null == PokerBack)
        {
            return;
        }

        PokerBack.gameObject.SetActive(false);
    }

    public void ShowOtherObj()
    {
        if (null == CrossCardLogic.Instance.m_CardPrizeLst || CrossCardLogic.Instance.m_CardPrizeLst.Count <= 0)
            return;

        // Entry 0 is not used here because SetFinishMessageText reports it, so the other slots
        // take entries from 1 onward. E.g. with m_iObjItemIdx 2 and six prizes, slots 0,1,3,4,5
        // get entries 1 to 5; with four prizes slots 0,1,3 get entries 1 to 3 and slots 4 and 5
        // are skipped, since continue lets the loop run to the end.
        int iCnt = 1;
        for (int iIdx = 0; iIdx <= 5; iIdx++)
        {
            if (iIdx == CrossCardLogic.Instance.m_iObjItemIdx)
                continue;

            if (iCnt >= CrossCardLogic.Instance.m_CardPrizeLst.Count)
                continue;

            ShowLotteryObj(iIdx, iCnt);
            iCnt++;
        }

        // Hides the countdown and the prompt before showing the end-of-round message.
        SetTimeTextVisble();
        SetFinishMessageText();
    }

    private void ClearTex()
    {
        // When the prize list is empty the card objects are not destroyed either; otherwise every
        // listed item id has its icon deleted from the loader.
        if (null == CrossCardLogic.Instance.m_CardPrizeLst || CrossCardLogic.Instance.m_CardPrizeLst.Count <= 0)
            return;

        DestroyImmediate(m_obGiftItem0);
        DestroyImmediate(m_obGiftItem1);
        DestroyImmediate(m_obGiftItem2);
        DestroyImmediate(m_obGiftItem3);
        DestroyImmediate(m_obGiftItem4);
        DestroyImmediate(m_obGiftItem5);

        for (int iCnt = 0; iCnt < CrossCardLogic.Instance.m_CardPrizeLst.Count; ++iCnt )
            ItemIconLoader.Instance.Delete(CrossCardLogic.Instance.m_CardPrizeLst[iCnt].ItemId);
    }

    /// <summary>
    /// Both labels must be found, or neither is hidden.
    /// </summary>
    private void SetTimeTextVisble()
    {
        if (null == m_lblTimeCountUI)
            return;

        if (null == m_lblCardMessage)
            return;

        m_lblTimeCountUI.gameObject.SetActive(false);
        m_lblCardMessage.gameObject.SetActive(false);
    }   
    
    private void SetFinishMessageText()
    {
        if (null == CrossCardLogic.Instance.m_CardPrizeLst || CrossCardLogic.Instance.m_CardPrizeLst.Count <= 0)
            return;

        if (null == m_lblFinishMessage)
            return;

        m_lblFinishMessage.gameObject.SetActive(true);

        // The message describes the prize at entry 0 of the list.
        int iItemId = CrossCardLogic.Instance.m_CardPrizeLst[0].ItemId;

        string szItemObjName = string.Empty;
        EBagItemType ItemType = Item.GetBagType(iItemId);
        if (ItemType == EBagItemType.EBagItemType_BaseAvatar)
        {
            BaseAvatar ItemBaseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(iItemId);
            if (null != ItemBaseAvatar)
            {
                szItemObjName = ItemBaseAvatar.szName;
            }
        }

        if (ItemType == EBagItemType.EBagItemType_BaseItem)
        {
            BaseItem ItemBaseItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(iItemId);
            if (null != ItemBaseItem)
            {
                szItemObjName = ItemBaseItem.SzName;
            }
        }

        string szText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.CROSSCARD_FINISHMESSAGE);
        // Uses plain Replace rather than string.Format, so {0} becomes the item name, {1} the
        // count, and any other braces in the text stay as they are.
        szText = szText.Replace("{0}", szItemObjName);
        szText = szText.Replace("{1}", CrossCardLogic.Instance.m_CardPrizeLst[0].Count.ToString());

        m_lblFinishMessage.text = szText;
    }

    public void ChangeLotteryState()
    {
        //Firstly, find target item
        string szItemName = "Poker" + CrossCardLogic.Instance.m_iObjItemIdx;
        GameObject target_item = null;
        target_item = GameObject.Find(m_strUIRoot + "/Main/Pokers/" + szItemName);
        if (null == target_item)
        {
            return;
        }

        GameObject ClothBlueSlice = NGUITools.FindChild(target_item, "ClothBlueSlice");
        if (null == ClothBlueSlice)
        {
            return;
        }
        UISprite ClothBlueSlice_UISprite = ClothBlueSlice.GetComponent<UISprite>();
        if (null == ClothBlueSlice_UISprite)
        {
            return;
        }

            
        // The stored components are divided by 255 to get the 0-1 range that Color expects, e.g.
        // 128 becomes about 0.502; alpha is always fully opaque.
        float r = CrossCardLogic.Instance.m_cLottery_R / 255.0f;
        float g = CrossCardLogic.Instance.m_cLottery_G/ 255.0f;
        float b = CrossCardLogic.Instance.m_cLottery_B / 255.0f;
        ClothBlueSlice_UISprite.color = new Color(r, g, b, 1.0f);

        float xscale = CrossCardLogic.Instance.m_cLotteryScale_X;
        float yscale = CrossCardLogic.Instance.m_cLotteryScale_Y;
        float zscale = CrossCardLogic.Instance.m_cLotteryScale_Z;            

        // Sets an absolute scale, replacing whatever scale the card had before rather than
        // multiplying it.
        target_item.transform.localScale = new Vector3(xscale, yscale, zscale);
    }
}
