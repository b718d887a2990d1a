/*
 * Runs the client side of in-game recharge: it fetches the product list from the game server,
 * shows it in the recharge UI, and routes a purchase either to a store flow, a recharge URL, or
 * one of many SDK channel pay calls. OpenRechargeUI shows a wait box and sends a query carrying
 * the cached list version. The server answers through RecvGameServerAppPurchaseInfo, which
 * rebuilds and sorts m_lstProduct, or through RecvGameServerReqProductResult, which reports an
 * error or tells the client to reuse the cached list. Click indexes into that same sorted list.
 * Store transactions are kept in ConfigDB as one Base64 record, and status replies from the server
 * update that record.
 */
using UnityEngine;
using System.Collections.Generic;

public class RechargeSystem
{
    public RechargeSystem() { }
    /// <summary>
    /// Instance returns this one object, created when the type is first used. The constructor is
    /// public, so any other instance made with it keeps its own product list and version.
    /// </summary>
    private static readonly RechargeSystem s_Instance = new RechargeSystem();
    public static RechargeSystem Instance
    {
        get
        {
            return s_Instance;
        }
    }

    /// <summary>
    /// Version of the cached product list. It starts at 0, is overwritten by every product list
    /// reply, and is sent with every query.
    /// </summary>
    private byte m_byVersion = 0;
    public byte Version { get { return m_byVersion; } }

    /// <summary>
    /// Time of the last accepted purchase click, in realtimeSinceStartup seconds, used by Click to
    /// throttle repeated taps.
    /// </summary>
    private float m_fTime = 0f;

    /// <summary>
    /// Product cache filled only by RecvGameServerAppPurchaseInfo and kept sorted by nChangeCount.
    /// Click, the UI rebuild and the store price merge all read it by index or by id.
    /// </summary>
    List<GameProductData> m_lstProduct = new List<GameProductData>();

    /// <summary>
    /// Returns false when no user is logged in. For a temporary account it shows a two-second tip,
    /// opens the bind UI and returns false, so the caller stops before any payment starts.
    /// </summary>
    private bool CheckCanOpenRecharge()
    {
        if (null == ControlPlayer.UserInfo)
        {
            return false;
        }
        // 如果是临时帐号
        if (ControlPlayer.UserInfo.TempUser)
        {
            // 打开绑定界面
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.RECHARGE_FAILED_BIND, 2.0f);
            BindLogic.Instance.OpenBindUI();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Entry point for showing recharge. The checks run in order, and the first one that fails or
    /// handles the request returns.
    /// </summary>
    public void OpenRechargeUI()
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_RECHARGE, 1.5f);
            return;
        }

        // These three channel branches start payment at once and return, so the product query and
        // the UI below never run for them.
        if (CommonDefines.Is91IOSVersion() || CommonDefines.Is91AndroidVersion())
        {
            // 直接发送充值请求
            NOChannelLogic.Instance.SendPayMessage();
            NOChannelLogic.Instance.m_bNOPay = true;

            GameObject goNOChannel = GameObject.Find("/CommonScript/NOChannel");
            if (null != goNOChannel)
            {
                NOChannelEvent NOEvents = goNOChannel.GetComponent<NOChannelEvent>();
                if (NOEvents != null)
                {
                    // StartTick is called on the channel's event component only if the object and
                    // component are both found; a missing object just skips it.
                    NOEvents.StartTick();
                }
            }
            return;
        }
        // 酷狗
        if (CommonDefines.IsKuGouAndroidVersion())
        {
            KuGouChannelLogic.Instance.SendPayMessage();
            KuGouChannelLogic.Instance.Pay = true;

            GameObject goNOChannel = GameObject.Find("/CommonScript/KuGouChannel");
            if (null != goNOChannel)
            {
                KuGouChannelEvent KuGouChannelEvents = goNOChannel.GetComponent<KuGouChannelEvent>();
                if (KuGouChannelEvents != null)
                {
                    KuGouChannelEvents.StartTick();
                }
            }
            return;
        }

        if (CommonDefines.Is3GAndroidVersion())
        {
            G3ChannelLogic.Instance.Price = string.Empty;
		   G3ChannelLogic.Instance.SendPayMessage();
		   G3ChannelLogic.Instance.Pay = true;

            G3ChannelEvent g3ChannelEvents = GameObject.Find("CommonScript/G3Channel").GetComponent<G3ChannelEvent>();
            if (g3ChannelEvents != null)
            {
                g3ChannelEvents.StartTick();
            }
            return;
        }

        // sdk情况下不不判断是否绑定游戏账号
        if (!CommonDefines.IsSDKVersion() && ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.RechargeCheckTempAccount) && !CheckCanOpenRecharge())
        {
            return;
        }

        if (CommonDefines.IsAppStoreIOSVersion() && !CheckAppStoreAccount())
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.APPSTORE_ACCOUNT_NOT, 1f);
            return;
        }

        string strTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.LOADING_WAIT_TIP);
        // The wait box has a 70-second timeout. It is removed by UpdateAppPurchaseInfo, by the
        // error replies, or by the empty-list path of the store request.
        PlayWait.Instance.CreateWithTimeOutAndSprite(strTip, 70f);
        SendGameServerRequestAppPurchaseInfo();
    }

    public void CloseRechargeUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Recharge);
    }

    bool CheckAppStoreAccount()
    {
        return true;
    }

    /// <summary>
    /// Joins product ids with commas and no trailing comma. For ids a, b, c the loop adds "a," and
    /// "b," and the last line adds "c", giving "a,b,c". A single product gives just its id, and an
    /// empty list gives an empty string.
    /// </summary>
    string GetProductList()
    {
        if (null == m_lstProduct || m_lstProduct.Count < 1)
        {
            return string.Empty;
        }
        string strTemp = string.Empty;
        for (int i = 0; i < m_lstProduct.Count - 1; i++)
        {
            strTemp += m_lstProduct[i].productIdentifier + ",";
        }
        strTemp += m_lstProduct[m_lstProduct.Count - 1].productIdentifier;
        return strTemp;
    }

    /// <summary>
    /// Linear search that skips null entries and returns the first product whose id matches
    /// exactly. With duplicate ids, later entries are never returned.
    /// </summary>
    public GameProductData GetGameProductDataByID(string id)
    {
        if (null == m_lstProduct)
        {
            return null;
        }
        foreach (GameProductData gpd in m_lstProduct)
        {
            if (null == gpd)
            {
                continue;
            }
            if (id == gpd.productIdentifier)
            {
                return gpd;
            }
        }
        return null;
    }

    /// <summary>
    /// The wait box is destroyed before the empty check, so even an empty list clears it. The UI
    /// items are then rebuilt in list order, which is the sorted order, and the grid is refreshed
    /// once at the end.
    /// </summary>
    public void UpdateAppPurchaseInfo()
    {
        PlayWait.Instance.Destroy();
        if (null == m_lstProduct || m_lstProduct.Count < 1)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.RechargeMainUI.DelAllRechargeItem();
        for (int i = 0; i < m_lstProduct.Count; i++)
        {
            if (null == m_lstProduct[i])
            {
                continue;
            }
            GlobalScriptInstanceMgr.Instance._DynamicUI.RechargeMainUI.AddRechargeInfo(m_lstProduct[i]);
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.RechargeMainUI.UpdateGrid();
    }

    //发送请求，给服务器该设备信息.
    void SendGameServerRequestAppPurchaseInfo()
    {
        // m_byVersion is sent so the server can reply ERR_IAP_NOT_CHANGED, in which case the
        // cached list is shown again.
        ZenmeTec.CSQueryPurchaseInfoMsg queryInfo = new ZenmeTec.CSQueryPurchaseInfoMsg();
        queryInfo.Version = m_byVersion;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(queryInfo);
        ClientLog.Instance.LogErrorEx("SendGameServerRequestAppPurchaseInfo ");
    }

    /// <summary>
    /// Handles error replies to the product query. The two account errors remove the wait box and
    /// show the server's message. The temporary-user case also opens the bind UI. Not-changed
    /// reuses the cached list through CreateUI, and any other code is ignored here.
    /// </summary>
    public void RecvGameServerReqProductResult(short info)
    {
        if (info == ZenmeTec.SCLangInfo.ERR_CANT_RECHARGE_FOR_BLACK_USER)
        {
            ClientLog.Instance.LogErrorEx("RecvGameServerReqProductResult: ERR_CANT_RECHARGE_FOR_BLACK_USER");
            PlayWait.Instance.Destroy();
            GlobalScriptInstanceMgr.Instance._NetWork.Recv_SystemInfo(info, null);
        }
        else if (info == ZenmeTec.SCLangInfo.ERR_CANT_RECHARGE_FOR_TEMP_USER)
        {
            ClientLog.Instance.LogErrorEx("RecvGameServerReqProductResult: ERR_CANT_RECHARGE_FOR_TEMP_USER");
            BindLogic.Instance.OpenBindUI();
            GlobalScriptInstanceMgr.Instance._NetWork.Recv_SystemInfo(info, null);
            PlayWait.Instance.Destroy();
        }
        else if (info == ZenmeTec.SCLangInfo.ERR_IAP_NOT_CHANGED)
        {
            ClientLog.Instance.LogErrorEx("RecvGameServerReqProductResult: ERR_IAP_NOT_CHANGED");
            CreateUI();
        }
    }

    //从服务器那儿收到信息.
    public void RecvGameServerAppPurchaseInfo(ZenmeTec.SCAppPurchaseInfosMsg msg)
    {
        ClientLog.Instance.LogErrorEx("RecvGameServerAppPurchaseInfo ");
        // A null message or a null list returns early, leaving both the old version and the old
        // cache in place.
        if (null == msg)
        {
            return;
        }
        if (null == msg.PurchaseInfos)
        {
            return;
        }
        // Version and cache are replaced together. Null entries in the reply are dropped, so the
        // cache can be shorter than the reply.
        m_byVersion = msg.Version;
        m_lstProduct.Clear();
        for (int i = 0; i < msg.PurchaseInfos.Count; i++)
        {
            if (null == msg.PurchaseInfos[i])
            {
                continue;
            }
            GameProductData gp = new GameProductData();
            gp.productIdentifier = msg.PurchaseInfos[i].Id;
            gp.icon = msg.PurchaseInfos[i].IconId;
            gp.desc = msg.PurchaseInfos[i].Desc;
            gp.name = msg.PurchaseInfos[i].Name;
            gp.nChangeCount = msg.PurchaseInfos[i].Gold;
            gp.price = msg.PurchaseInfos[i].Price;
            gp.symbol = msg.PurchaseInfos[i].Flag;
            m_lstProduct.Add(gp);
        }
        //按金币数排序
        m_lstProduct.Sort(SortByPrice);
        // On a non-store build the server's price and symbol are shown as they are. On a store
        // build the list first goes to RequestFromAppStoreProductData, so the store's own prices
        // can be merged in by RecvProductDataFromAppStore.
        if (!CommonDefines.IsAppStoreIOSVersion())
        {
            CreateUI();
        }
        else
        {
            RequestFromAppStoreProductData(); 
        }
    }

    /// <summary>
    /// Comparison for List.Sort. Nulls come first, and larger nChangeCount comes later: an item
    /// worth 60 sorts before one worth 300, and equal counts compare as 0. Sort is not stable, so
    /// the order of items with equal counts is not fixed.
    /// </summary>
    private static int SortByPrice(GameProductData item1, GameProductData item2)
    {
        if (null == item1 && null == item2)
        {
            return 0;
        }
        if (null != item1 && null == item2)
        {
            return 1;
        }
        if (null == item1 && null != item2)
        {
            return -1;
        }
        if (item1.nChangeCount > item2.nChangeCount)
        {
            return 1;
        }
        else if (item1.nChangeCount < item2.nChangeCount)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    void CreateUI()
    {
        // If the recharge UI already exists and is showing, its items are rebuilt in place.
        // Otherwise the UI asset is created as a PopMain popup.
        if ((GlobalScriptInstanceMgr.Instance._DynamicUI.RechargeMainUI != null) && (GlobalScriptInstanceMgr.Instance._DynamicUI.RechargeMainUI.IsShow()))
        {
            UpdateAppPurchaseInfo();
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Recharge, GUIBase.EUIShowType.PopMain);
        }
    }

    /// <summary>
    /// With no cached products it removes the wait box so the player is not left blocked until the
    /// timeout.
    /// </summary>
    public void RequestFromAppStoreProductData()
    {
        ClientLog.Instance.LogErrorEx("RequestFromAppStoreProductData ");
        string strProduct = GetProductList();
        if (strProduct == string.Empty)
        {
            PlayWait.Instance.Destroy();
            return;
        }
    }

    /// <summary>
    /// Merges store data into the cache by product id, overwriting only price and currency symbol.
    /// Store products with unknown ids, and null entries, are skipped.
    /// </summary>
    public void RecvProductDataFromAppStore(ref List<StoreKitProduct> productList)
    {
        ClientLog.Instance.LogErrorEx("RecvProductDataFromAppStore ");
        if (null == m_lstProduct || null == productList)
        {
            return;
        }
        for (int i = 0; i < productList.Count; i++)
        {
            if (null == productList[i])
            {
                continue;
            }
            GameProductData gpd = GetGameProductDataByID(productList[i].productIdentifier);
            if (null == gpd)
            {
                continue;
            }
            gpd.price = productList[i].price;
            gpd.symbol = productList[i].currencySymbol;
        }
        // An empty cache clears the wait box and shows no UI.
        if (m_lstProduct.Count < 1)
        {
            PlayWait.Instance.Destroy();
            return;
        }
        CreateUI();
    }

    /// <summary>
    /// Purchase precheck used by Click. Offline play shows a tip, an index outside the cache is
    /// rejected without a message, and a purchase that would take gold past 999999999 is refused.
    /// </summary>
    bool Check(int nIndex)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_RECHARGE, 1.5f);
            return false;
        }

        ClientLog.Instance.LogWarningEx("buy " + nIndex.ToString());
        if (null == m_lstProduct)
        {
            return false;
        }
        
        if (nIndex < 0 || nIndex >= m_lstProduct.Count)
        {
            return false;
        }
        // For example, Gold 999999500 plus a product worth 1000 gives 1000000500, which is above
        // the cap, so the overflow tip is shown and nothing is bought.
        if (Bag.Instance.Gold + m_lstProduct[nIndex].nChangeCount > 999999999)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.RECHARGE_OVERFLOW, 2f);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Pays through the first matching SDK channel. The branches are exclusive, and if none matches
    /// nothing happens. Most branches pass the price to the channel logic, call SendPayMessage, set
    /// its pay flag and start its event tick.
    /// </summary>
    void AllChannelPay(GameProductData info)
    {
        // -----------------------------------------------------------------------------------------------
        // 所有渠道充值的代码都放在下面
        // -----------------------------------------------------------------------------------------------

        // UC 充值
        if (CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion())
        {
            Debug.LogError("UCUCUCUCUCUC!!!!!!!!!!!!!!!!!!!!UCUCUCUCUCUC!!!!!!!!!!!!!!!!!!!!UCUCUCUCUCUC!!!!!!!!!!!!!!!!!!!!UCUCUCUCUCUC!!!!!!!!!!!!!!!!!!!!UCUCUCUCUCUC!!!!!!!!!!!!!!!!!!!!UCUCUCUCUCUC!!!!!!!!!!!!!!!!!!!!");
            UcChannelLogic.Instance.m_ucPayPrice = info.price;
            UcChannelLogic.Instance.SendPayMessage();
            UcChannelLogic.Instance.m_bUCPay = true;
        }
        else if (CommonDefines.Is91IOSVersion() || CommonDefines.Is91AndroidVersion())
        {
            // 直接发送充值请求
            NOChannelLogic.Instance.SendPayMessage();
            NOChannelLogic.Instance.m_bNOPay = true;

            GameObject goNOChannel = GameObject.Find("/CommonScript/NOChannel");
            if (null != goNOChannel)
            {
                NOChannelEvent NOEvents = goNOChannel.GetComponent<NOChannelEvent>();
                if (NOEvents != null)
                {
                    NOEvents.StartTick();
                }
            }
        }
        else if (CommonDefines.IsXiaoMiAndroidVersion())
        {
            XiaoMiChannelLogic.Instance.PayPrice = info.price;
            XiaoMiChannelLogic.Instance.SendPayMessage();
			XiaoMiChannelLogic.Instance.XMPay = true;

			XiaoMiChannelEvent xiaomichanelevent = GameObject.Find("CommonScript/XiaoMiChannel").GetComponent<XiaoMiChannelEvent>();
			if (xiaomichanelevent != null)
            {
					xiaomichanelevent.StartTick();
			}
        }
        // 多酷充值
        else if (CommonDefines.IsDownjoyAndroidVersion())
        {
            DownjoyChannelLogic.Instance.price = info.price;
            DownjoyChannelLogic.Instance.SendPayMessage();
            DownjoyChannelLogic.Instance.downjor_Pay = true;

            DownjoyChannelEvent dcEvents = GameObject.Find("CommonScript/DownJoyChannel").GetComponent<DownjoyChannelEvent>();
            if (dcEvents != null)
            {
                dcEvents.StartTick();
            }
        }
        // KKKWan充值
        else if (CommonDefines.IsKKKWanAndroidVersion())
        {
            KKKWanChannelLogic.Instance.Price = info.price;
            KKKWanChannelLogic.Instance.SendPayMessage();
            KKKWanChannelLogic.Instance.Pay = true;
            KKKWanChannelEvent kkkWanChannelEvents = GameObject.Find("CommonScript/KKKWanChannel").GetComponent<KKKWanChannelEvent>();
            if (kkkWanChannelEvents != null)
            {
                kkkWanChannelEvents.StartTick();
            }
        }
        else if (CommonDefines.IsQiHoo360AndroidVersion())
        {
            QiHoo360ChannelLogic.Instance.Price = info.price;
            QiHoo360ChannelLogic.Instance.SendPayMessage();
            QiHoo360ChannelLogic.Instance.Pay = true;
            QiHoo360ChannelEvent qh360ChannelEvents = GameObject.Find("CommonScript/QiHoo360Channel").GetComponent<QiHoo360ChannelEvent>();
            if (qh360ChannelEvents != null)
            {
                qh360ChannelEvents.StartTick();
            }
        }
        else if (CommonDefines.IsOppoAndroidVersion())
        {
            OppoChannelLogic.Instance.price = info.price;
            // This channel also gets the product's nChangeCount as its count.
            OppoChannelLogic.Instance.count = info.nChangeCount;
            OppoChannelLogic.Instance.SendPayMessage();
            OppoChannelLogic.Instance.Pay = true;
            OppoChannelEvent oppoChannelEvents = GameObject.Find("CommonScript/OppoChannel").GetComponent<OppoChannelEvent>();
            if(oppoChannelEvents != null)
            {
                oppoChannelEvents.StartTick();
            }
        }
        else if (CommonDefines.IsSouGouAndroidVersion())
        {
            SouGouChannelLogic.Instance.amount = info.price;
            SouGouChannelLogic.Instance.SendPayMessage();
            SouGouChannelLogic.Instance.m_pay = true;
            SouGouChannelEvent soughChannelEvents = GameObject.Find("CommonScript/SouGouChannel").GetComponent<SouGouChannelEvent>();
            if (soughChannelEvents != null)
            {
                soughChannelEvents.StartTick();
            }
        }
        else if (CommonDefines.IsFeiLiuAndroidversion())
        {
            FeiLiuChannelLogic.Instance.amount = info.price;
            FeiLiuChannelLogic.Instance.SendPayMessage();
            FeiLiuChannelLogic.Instance.m_pay = true;
            FeiLiuChannelEvent feiliuChannelEvents = GameObject.Find("CommonScript/FeiLiuChannel").GetComponent<FeiLiuChannelEvent>();
            if (feiliuChannelEvents != null)
            {
                feiliuChannelEvents.StartTick();
            }
        }
        else if (CommonDefines.IsZalteNoAndroidversion())
        {
            ZalteNoChannelLogic.Instance.amount = info.price;
            ZalteNoChannelLogic.Instance.SendPayMessage();
            ZalteNoChannelLogic.Instance.m_pay = true;
            ZalteNoChannelEvent zaltenoChannelEvents = GameObject.Find("CommonScript/ZalteNoEvent").GetComponent<ZalteNoChannelEvent>();
            if (zaltenoChannelEvents != null)
            {
                zaltenoChannelEvents.StartTick();
            }
        }else if(CommonDefines.IsPPIOSVersion()){
            PPChannelLogic.Instance.m_ppPrice = info.price;
            PPChannelLogic.Instance.SendPayMessage();
            PPChannelLogic.Instance.m_bPPPay = true;
            GameObject goPPChannel = GameObject.Find("/CommonScript/PPChannel");
            if (null != goPPChannel)
            {
                PPChannelEvent PPEvents = goPPChannel.GetComponent<PPChannelEvent>();
                if (PPEvents != null)
                {
                    PPEvents.StartTick();
                }
            }
        }
        else if (CommonDefines.IsTBIOSVersion())
        {
            Debug.LogError("TBPay!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
            float picvelue = 0;
            // The price string is truncated to an int, so "6.00" becomes 6 and "6.99" becomes 6.
            // If parsing fails, no payment is sent.
            if (float.TryParse(info.price, out picvelue))
            {
                TbChannelLogic.Instance.PayCount = (int)picvelue;
                TbChannelLogic.Instance.SendPayMessage();
                TbChannelLogic.Instance.m_bTbPay = true;
                GameObject goPPChannel = GameObject.Find("/CommonScript/TBChannel");
                if (null != goPPChannel)
                {
                    TbChannelEvent PPEvents = goPPChannel.GetComponent<TbChannelEvent>();
                    if (PPEvents != null)
                    {
                        PPEvents.StartTick();
                    }
                }
            }
        }
        else if (CommonDefines.IsPPSIOSVersion() )
        {
            float picvelue = 0;
            if (float.TryParse(info.price, out picvelue))
            {
                // Same truncation as above, but the result is passed as a string: "30.0" becomes
                // "30".
                PPSChannelLogic.Instance.sPaycount = ((int)picvelue).ToString();
                PPSChannelLogic.Instance.SendPayMessage();
                PPSChannelLogic.Instance.bPPsPay = true;
                GameObject goPPChannel = GameObject.Find("/CommonScript/PPSChannel");
                if (null != goPPChannel)
                {
                    PPSChannelEvent PPEvents = goPPChannel.GetComponent<PPSChannelEvent>();
                    if (PPEvents != null)
                    {
                        PPEvents.StartTick();
                    }
                }
            }
        }
        else if (CommonDefines.IsKWIOSVersion() || CommonDefines.IsKWAndroidVersion())
        {
            // SendPayMessage runs here before sPaycount is assigned below.
            KWChannelLogic.Instance.SendPayMessage();
            KWChannelLogic.Instance.bKWPay = true;

            float pvalue = 0.0f;
            if (float.TryParse(info.price, out pvalue))
            {
                int pvint = (int)pvalue;
                // info is the product object held in m_lstProduct, so this rewrites the cached
                // price itself: "6.50" becomes "6" for every later use of that entry.
                info.price = pvint.ToString();
            }

            KWChannelLogic.Instance.sPaycount = info.price;
            GameObject goKWChannel = GameObject.Find("/CommonScript/KWChannel");
            if (null != goKWChannel)
            {
                KWChannelEvent KWEvents = goKWChannel.GetComponent<KWChannelEvent>();
                if (KWEvents != null)
                {
                    KWEvents.StartTick();
                }
            }
        }
        else if (CommonDefines.Is91DJIOSVersion())
        {
            float picvelue = 0;
            // The parsed price is only used as a gate: the payment goes through when price parses,
            // and Paycount takes nChangeCount, not the price.
            if (float.TryParse(info.price, out picvelue))
            {
                NODJChannelLogic.Instance.SendPayMessage();
                NODJChannelLogic.Instance.bPay = true;
                NODJChannelLogic.Instance.Paycount = info.nChangeCount;

                GameObject goNODJChannel = GameObject.Find("/CommonScript/91DJChannel");
                if (null != goNODJChannel)
                {
                    NODJChannelEvent KWEvents = goNODJChannel.GetComponent<NODJChannelEvent>();
                    if (KWEvents != null)
                    {
                        KWEvents.StartTick();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Non-SDK builds open a recharge URL with the product price after the account check. SDK
    /// builds go to the channel dispatch.
    /// </summary>
    void RechargeNotAppStore(GameProductData info)
    {
        // 检查是否登录过游戏账户
        if (!CommonDefines.IsSDKVersion())
        {
            if (!CheckCanOpenRecharge())
            {
                return;
            }
            PlatformToolsLogicMain.Instance.OpenRechargeUrl(info.price);
            return;
        }

        AllChannelPay(info);
    }

    /// <summary>
    /// Taps are ignored within 5 seconds of the last accepted tap. m_fTime starts at 0, so taps in
    /// the first 5 seconds after startup are also ignored.
    /// </summary>
    public void Click(int nIndex)
    {
        if( Time.realtimeSinceStartup - m_fTime < 5f)
        {
            return;
        }
        // The timestamp is set before Check, so a tap that fails Check, for example an overflow,
        // still blocks taps for the next 5 seconds.
        m_fTime = Time.realtimeSinceStartup;
        if (!Check(nIndex))
        {
            return;
        }
        // Safe to index here because Check has already confirmed nIndex is inside m_lstProduct.
        GameProductData info = m_lstProduct[nIndex];

        // Dev builds take the store purchase path even on non-store platforms.
        if (CommonDefines.IsDevVersion())
        {
            SendAppstorePurchaseProduct(nIndex);
        }
        else if (!CommonDefines.IsAppStoreIOSVersion())
        {
            RechargeNotAppStore(info);
        }
        else
        {
            SendAppstorePurchaseProduct(nIndex);
        }
    }

    /// <summary>
    /// Shows the 70-second wait box and passes the index to the recharge UI's Select; the purchase
    /// itself continues from there.
    /// </summary>
    public void SendAppstorePurchaseProduct(int nIndex)
    {
        ClientLog.Instance.LogErrorEx("SendAppstorePurchaseProduct  " + nIndex.ToString());
        string strTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.LOADING_WAIT_TIP);
        PlayWait.Instance.CreateWithTimeOutAndSprite(strTip, 70f);
        GlobalScriptInstanceMgr.Instance._DynamicUI.RechargeMainUI.Select(nIndex);
    }

    /// <summary>
    /// Loads the saved transaction record, stored as Thrift bytes encoded as Base64. A missing or
    /// empty entry returns null. A string that is not valid Base64 makes Convert.FromBase64String
    /// throw FormatException.
    /// </summary>
    public ZenmeTec.RechargeInfo ReadTransactionInfo()
    {
        string strData = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_RECHARGE_INFO);
        if (string.IsNullOrEmpty(strData))
        {
            return null;
        }
        byte[] arrayBytes = System.Convert.FromBase64String(strData);
        ZenmeTec.RechargeInfo info = new ZenmeTec.RechargeInfo();
        ZenmeTec.ClientThriftSerialize.DeSerialize(info, arrayBytes);
        return info;
    }

    /// <summary>
    /// Reverse of ReadTransactionInfo: serialize, Base64-encode, then overwrite the single saved
    /// entry. A null record writes nothing.
    /// </summary>
    public void SaveTransactionInfo(ZenmeTec.RechargeInfo rechargeInfo)
    {
        if (null == rechargeInfo)
        {
            return;
        }
        byte[] arrayBytes = ZenmeTec.ClientThriftSerialize.Serialize(rechargeInfo);
        string strData = System.Convert.ToBase64String(arrayBytes);
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_RECHARGE_INFO, strData);
    }

    void SendPurchaseToken(string transactionIdentifier, string strToken, string identifier)
    {
        ZenmeTec.CSPurchaseTokenMsg tokenMsg = new ZenmeTec.CSPurchaseTokenMsg();
        tokenMsg.Token = strToken;
        tokenMsg.Identifier = identifier;
        tokenMsg.TranscationId = transactionIdentifier;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(tokenMsg);
    }

    /// <summary>
    /// Returns the first non-null record whose transaction id matches. A null list or an empty id
    /// returns null.
    /// </summary>
    ZenmeTec.TransactionInfo GetTransactionInfo(List<ZenmeTec.TransactionInfo> lstTemp, string transacIdentifier)
    {
        if (null == lstTemp || string.IsNullOrEmpty(transacIdentifier))
        {
            return null;
        }
        for (int i = 0; i < lstTemp.Count; i++)
        {
            if (null == lstTemp[i])
            {
                continue;
            }
            if (lstTemp[i].TransactionIdentfier == transacIdentifier)
            {
                return lstTemp[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Records a store transaction callback in the saved list before any token is sent, so the
    /// record exists even if sending fails.
    /// </summary>
    public void PurchaseSuccessful(string productIdentifier, string token, int quantity, string transactionIdentifier, int nStatus, long time)
    {
        ClientLog.Instance.LogErrorEx("nStatus : " + nStatus.ToString() + "    transactionIdentifier : " + transactionIdentifier + "    productIdentifier: " + productIdentifier + "    item " + time.ToString() + "    datatime : " + GUIRechargeRecordMain.GetTime(time.ToString()));
        // Without a token nothing is saved or sent.
        if (string.IsNullOrEmpty(token))
        {
            return;
        }
        ZenmeTec.RechargeInfo rechargeInfo = ReadTransactionInfo();
        if (null == rechargeInfo)
        {
            rechargeInfo = new ZenmeTec.RechargeInfo();
        }
        if (null == rechargeInfo.lstInfo)
        {
            rechargeInfo.lstInfo = new List<ZenmeTec.TransactionInfo>();
        }
        ZenmeTec.TransactionInfo info = GetTransactionInfo(rechargeInfo.lstInfo, transactionIdentifier);
        if (null == info)
        {
            info = new ZenmeTec.TransactionInfo();
            // A new record gets status 1 when nStatus is 0 and 100000 otherwise. For example
            // nStatus 1 stores 100000 and then sends the token below.
            info.Status = (0 == nStatus) ? 1 : 100000;
            info.Time = time.ToString();
            info.TransactionIdentfier = transactionIdentifier;
            info.Identifier = productIdentifier;
            info.Token = token;
            info.Quantity = quantity;
            if (null != ControlPlayer.UserInfo)
            {
                info.AccountID = ControlPlayer.UserInfo.AccountId;
                info.Info = ControlPlayer.UserInfo.Name;
            }
            else
            {
                info.AccountID = 0;
                info.Info = "unknow";
            }
            // Line and server names are saved so IsThisServer can later match the record to the
            // current login.
            info.LineName = ClientLogin.SelLineGsId;
            info.ServerName = ClientLogin.SelSrvName;
            rechargeInfo.lstInfo.Add(info);
            ClientLog.Instance.LogErrorEx("Add transaction to save : " + info.ToString());
        }
        else if (0 == nStatus)
        {
            // 只改一次状态
            info.Status = 1;
        }
        SaveTransactionInfo(rechargeInfo);

        // 如果成功了就发token,失败了就不用发token了
        if (1 == nStatus)
        {
            SendPurchaseToken(transactionIdentifier, token, productIdentifier);
        }
    }

    /// <summary>
    /// Returns false when there is no record or no logged-in user. A record with an empty line or
    /// server name matches any server. Otherwise line, server and account id must all equal the
    /// current login.
    /// </summary>
    bool IsThisServer(ZenmeTec.TransactionInfo info)
    {
        if (null == info)
        {
            return false;
        }
        if (null == ControlPlayer.UserInfo)
        {
            return false;
        }
        if (string.IsNullOrEmpty(info.LineName) || string.IsNullOrEmpty(info.ServerName))
        {
            return true;
        }
        if ((ClientLogin.SelLineGsId == info.LineName) && (ClientLogin.SelSrvName == info.ServerName) && (info.AccountID == ControlPlayer.UserInfo.AccountId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Applies a server status to the saved record with the same transaction id, saves it and
    /// raises UpdateRechargeRecord. The log lines "0" and "1" mark a missing store and an unknown
    /// id.
    /// </summary>
    public void RecvRechageStatus(ZenmeTec.SCRechargeResultMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        ClientLog.Instance.LogErrorEx("RecvRechageStatus    " + msg.TranscationId + "   status " + msg.State.ToString());
        ZenmeTec.RechargeInfo rechargeInfo = ReadTransactionInfo();
        if ((null == rechargeInfo) || (null == rechargeInfo.lstInfo))
        {
            ClientLog.Instance.LogErrorEx("RecvRechageStatus 0");
        }
        else
        {
            ZenmeTec.TransactionInfo info = GetTransactionInfo(rechargeInfo.lstInfo, msg.TranscationId);
            if (null != info)
            {
                info.Status = msg.State;
                SaveTransactionInfo(rechargeInfo);
                EventMgr.Instance.FireEvent(EEventType.UpdateRechargeRecord, info);
            }
            else
            {
                ClientLog.Instance.LogErrorEx("RecvRechageStatus 1 :");
            }
        }
        // States 0 and 2 call FinishTransaction even when no saved record was found.
        if (0 == msg.State || 2 == msg.State)
        {
            FinishTransaction(msg.TranscationId);
        }
    }

    void FinishTransaction(string transactionIdentifier)
    {
    }

    /// <summary>
    /// Clears the wait box, then shows the server's message for a failure or a success tip
    /// otherwise.
    /// </summary>
    public void RecvGameServerRechageResult(bool bScuess, short info)
    {
        PlayWait.Instance.Destroy();
        if (!bScuess)
        {
            GlobalScriptInstanceMgr.Instance._NetWork.Recv_SystemInfo(info, null);
        }
        else
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.RECHARGE_SCUESS, 1.5f);
        }
    }

    /// <summary>
    /// Overload of the index Check: asks the player to confirm, and passes the record through as
    /// the callback parameter.
    /// </summary>
    public void Check(ZenmeTec.TransactionInfo info)
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.CheckRechargeTip, CheckMsgBoxCallback, info);
    }

    /// <summary>
    /// On confirm, sets the record's status to 200000, resends its stored token and raises the
    /// update event. The status change is made on the passed object and is not written through
    /// SaveTransactionInfo here.
    /// </summary>
    public void CheckMsgBoxCallback(bool bOK, object param)
    {
        if (!bOK)
        {
            return;
        }
        ZenmeTec.TransactionInfo info = param as ZenmeTec.TransactionInfo;
        if (null == info)
        {
            return;
        }
        info.Status = 200000;
        SendPurchaseToken(info.TransactionIdentfier, info.Token, info.Identifier);
        EventMgr.Instance.FireEvent(EEventType.UpdateRechargeRecord, info);
    }
}
