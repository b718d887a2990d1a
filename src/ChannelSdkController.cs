/*
 * Routes store SDK calls to a Java class picked by the build version. Only the methods that call
 * callSdkApi reach the SDK. They pass arguments in the order and types that the Java static
 * methods expect. callSdkApi looks up the class through get_SDK_JAVA_CLASS on every call. If the
 * build has no class or Java fails, void calls do nothing and typed calls return default.
 * UC_OnGetSid is the one method that uses a result: it stores the session id and carries login on.
 */
using System;
using UnityEngine;

public class ChannelSdkController
{
    #region pp
    public void PP_InitSDK(int AppId,string AppKey)
    {
    }

    public void PP_Login()
    {
    }

    public void PP_GetSid()
    {
    }

    public void PP_EnterUserCenter()
    {

    }

    public void PP_Pay(string orderNum, string ordertitle, string orderMoney, string Roleid, int serverid)
    {
    }
    #endregion


    #region No
    public void NO_InitSDK(int Appid, string AppKey)
    {
    }

    public void NO_Login()
    {
    }

    public void NO_EnterUserCenter()
    {

    }
    public void NO_Pause()
    {
    }

    public void NO_UserFeedBack()
    {
    }

    public void NO_EnterAppBBS()
    {
    }

    public void NO_GetSid()
    {
    }

    public void NO_Pay(string orderSerial, string PayDes)
    {
    }

    public void NO_LoginEx()
    {
    }

    public void NO_ShowToolBar()
    {        
    }
    public void NO_HideToolBar()
    {        
    }

    public void No_Exit()
    {
    }

    #endregion

    #region UC API
    public void UC_OnInitSDK(int cpid, int gameid, int severid, bool isDebug, int logLevel, bool allowGameUserLogin, string cpServiceContact)
    {
        // The Java initSDK takes the debug flag and log level first, then the three ids, the
        // contact string, a fixed false and allowGameUserLogin last; the C# parameter order
        // differs, so keep this mapping in step with the Java side.
        callSdkApi("initSDK", isDebug, logLevel, cpid, gameid, severid, cpServiceContact, false, allowGameUserLogin);
    }

    public void UC_OnLogin()
    {
        // The Java login receives a bool and a string, both fixed here rather than taken from the
        // caller.
        callSdkApi("login",false,string.Empty);
    }

    public void UC_OnGetSid()
    {
        // A failed call yields null, which the check below treats like an empty id, so nothing
        // further happens.
        string sid = callSdkApi<string>("getSid");
        if (!string.IsNullOrEmpty(sid))
        {
            // The id is stored on the channel logic singleton before login continues, so the login
            // that follows can use it.
            UcChannelLogic.Instance.m_Sid = sid;
            if (null != GlobalScriptInstanceMgr.Instance._ClientLogin)
            {
                // On the first login the generic login path starts with the channel login type and
                // empty credentials, and the cooldown locks the start button; later logins send
                // the channel login message directly.
                if (ClientLogin.FirstLogin)
                {
                    GlobalScriptInstanceMgr.Instance._ClientLogin.OnStartLoginClick(ClientLogin.LoginType.LOGIN_TYPE_CHANNEL, string.Empty, string.Empty, 0);
                    ChannelCommonControl.Instance.StartTimer();
                }
                else
                {
                    UcChannelLogic.Instance.SendLoginMessage();
                }
            }
        }
    }

    public void UC_OnSumitPlayerInfo(string roleid, string rolename, string serverid, string servername)
    {
        // The Java notifyZone receives server name, role id and role name, in that order.
        callSdkApi("notifyZone", servername, roleid, rolename);
    }

    public void UC_OnPayWithPaymentInfo(bool allowContinuousPay, string customInfo, string roleId, string roleName, string grade, int payAmount, int serverId)
    {
        // The amount is boxed as float because Unity derives the Java signature from the argument
        // types, so the lookup targets a float parameter; 30 is sent as 30.0f.
        float tampt = payAmount;
        callSdkApi("pay", allowContinuousPay, tampt, serverId, roleId, roleName, grade, customInfo);
    }

    public void UC_OnIsVip()
    {
        // The void overload is used, so any value the Java method returns is discarded.
        callSdkApi("isUCVip");
    }

    public void UC_OnGetVipInfo()
    {
        callSdkApi("getUCVipInfo");
    }

    public void UC_OnUserCenter()
    {
        callSdkApi("enterUserCenter");
    }

    public void UC_OnGetFriendList(int pageindex, int pagesize, int friendtype)
    {
    }

    public void UC_OnExitSDK()
    {
        callSdkApi("exitSDK");
    }

    public void UcShowToosBar()
    {
        callSdkApi("showToolBar");
    }

    public void UcHideToolsBar()
    {
        callSdkApi("hideToolBar");
    }
    #endregion


    #region TB API
    public void TB_eInitSdk(int Appid)
    {
    }

    public void TB_eLogin()
    {
    }

    public void TB_eGetSid()
    {
    }

    public void TB_eEnterBBS()
    {
    }

    public void TB_eEnterUserCenter()
    {
    }

    public void TB_eEnterBestGameBBS()
    {
    }

    public void TB_ePay(string OrderID, int PayCount, string PayDes)
    {
    }

    public void TB_eCheckUpdate()
    {
    }

    public void TB_eLoginOut()
    {
    }
    #endregion

    #region PPS API
    public void PPS_InitSDK(string GameId, string QuDaoId)
    {

    }

    public void PPS_Login()
    {

    }

    public void PPS_EnterUserCenter(string roleid, string serverid)
    {

    }

    public void PPS_Pay(string roleid, string serverid, string userdata, string money)
    {

    }

    public void PPS_SendCreatePlayerMsgToServer()
    {

    }

    public void PPS_SendEnerMainMsgToServer()
    {

    }


    #endregion

    #region KW API

    public void KW_InitSDK(string GameId, string ServerId)
    {
        try
        {

        }
        catch (Exception ex)
        {
            ClientLog.Instance.LogErrorEx(ex.ToString());
        }
    }

    public void KW_Login()
    {
        try
        {

        }
        catch (Exception ex)
        {
            ClientLog.Instance.LogErrorEx(ex.ToString());
        }
    }

    public void KW_EnterUserCenter()
    {
        try
        {

        }
        catch (Exception ex)
        {
            ClientLog.Instance.LogErrorEx(ex.ToString());
        }

    }

    public void KW_Pay(string orderid, string price)
    {
        try
        {

        }
        catch (Exception ex)
        {
            ClientLog.Instance.LogErrorEx(ex.ToString());
        }
    }

    #endregion

    #region Downjoy
    // 设置AppId和AppKey
    public void DJ_dPaySetAppIdAndKey(int appId, string appKey)
    {
    }
    // 设置渠道ID
    public void DJ_dPaySetChannelId(int channelId)
    {
    }

    // 获取sessionId
    public void DJ_dPayGetSessionId()
    {
    }
    // 登陆
    public void DJ_dPayLogin()
    {
    }
    // 打开自己的用户中心页面
    public void DJ_dPayEnterUserCenter()
    {
    }
    // 判断登录状态
    public void DJ_dPayIsUserLoggedIn()
    {
    }
    // 获取用户userId
    public void DJ_dPayGetUserId()
    {
    }
    // 获取用户userName
    public void DJ_dPayGetUserName()
    {
    }
    // 切换账号
    public void DJ_dPaySwitchAccount()
    {
    }
    // 带充值金额调起支付界面
    public void DJ_dPayEnterRechargeCenterWithCoin(int coin, string uRechargeId, string extra)
    {
    }
    // 进入游戏大厅查看更多游戏
    public void DJ_dPayEnterShoppingMall()
    {
    }
    #endregion


    #region Downjoy
    public void Downjoy_Init(string merchantId, string appId, string serverSeqNum, string appKey)
    {
    }
    public void Downjoy_Login()
    {
    }

    public void Downjoy_Pay(float money, string productName, string orderid)
    {
    }

    public void Downjoy_UserCenter()
    {
    }

    #endregion



    #region XiaoMi
    public void XiaoMiInit(int Appid, string AppKey)
    {
    }

    public void XiaoMiLogin()
    {
    }

    public void XiaoMiGetSid()
    {
    }

    public void XiaoMiPay(string orderId, string userInfo, int price)
    {
    }
    #endregion


    #region 3G
    public void KKKWan_DoInit(string fromid, string client_id, string areaId, string areaName, string notifyUrl, string roleId)
    {
    }
    public void KKKWan_DoLogin()
    {
    }
    public void KKKWanUserCenter()
    {
    }
    public void KKKWanPay(float price, string orderid)
    {
    }
    public void KKKSetToken(string client_secret, string clientToken, string userid)
    {
    }
    public void KKKExit()
    {
    }

    #endregion

    #region Qihoo360

    public void QiHoo360_Init()
    {

    }

    public void QiHoo360_Login()
    {

    }

    public void QiHooRealNameRegister()
    {

    }

    public void QiHooPay(string price, string orderid, string notify_url)
    {

    }

    public void QiHooSwitchAccount()
    {

    }

    public void QiHooQuit()
    {

    }

    public void QiHooAntiAddictionQuery()
    {

    }

    public void QiHoo_SetToken(string token, string userinfo)
    {

    }

    #endregion

    #region G3

    public void G3_Init(int gameid, int cpid)
    {
    }

    public void G3_Login()
    {
    }

    public void G3_Pay(string orderid, string price)
    {
    }

    public void G3_Exit()
    {
    }

    public void G3_Bbs()
    {
    }

    #endregion

    #region KuGou
    public void KuGou_Init(int serverId, string roleName)
    {
    }

    public void KuGou_Login()
    {
    }

    public void KuGou_Pay(string orderId)
    {
    }

    public void KuGou_UserCenter()
    {
    }

    public void KuGou_ShowTools()
    {
    }

    public void KuGou_HideTools()
    {
    }

    public void KuGou_Exit()
    {
    }
    #endregion

    #region Oppo
    public void Oppo_init()
    {
    }

    public void Oppo_Login()
    {
    }

    public void Oppo_ShowGameCenter()
    {
    }

    public void Oppo_Pay(string callBack_url, string orderId, int amount, int count)
    {
    }

    public void Oppo_GetUserInfo()
    {
    }

    public void Oppo_DismissGameCenter()
    {
    }

    public void Oppo_SetmCurrentContext()
    {
    }
    #endregion

    #region SouGou
    public void SouGou_Init(int gid, string gameName, string appKey, bool isDevelop, bool isVertical)
    {
    }

    public void SouGou_Login()
    {
    }

    public void SouGou_Pay(string orderid, int amount)
    {
    }

    public void SouGou_SetIsMainUI(bool mainui)
    {
    }

    public void SouGou_SetPause(bool pause)
    {
    }

    public void SouGou_Exit()
    {
    }
    #endregion

    #region FeiLiu
    public void FeiLiu_Init()
    {
    }

    public void FeiLiu_Login()
    {
    }

    public void FeiLiu_Pay(string orderid, int amount)
    {
    }

    public void FeiLiu_AccountManager()
    {
    }

    public void FeiLiu_Bbs()
    {
    }

    public void FeiLiu_Announcement()
    {
    }

    public void FeiLiu_CustomService()
    {
    }

    public void FeiLiu_Test(string msg)
    {
    }
    #endregion

    #region ZalteNo
    public void ZalteNo_Init(bool testmode, string appkey)
    {
    }

    public void ZalteNo_Login()
    {
    }

    public void ZalteNo_Pay(string orderid, string price)
    {
    }

    public void ZalteNo_CompleteInfo()
    {
    }

    public void ZalteNo_UserCenter()
    {
    }

    #endregion

    private static string get_SDK_JAVA_CLASS()
    {
        // Checks run in order and the first matching build wins; with the current VERSION_BUILD
        // the first branch matches.
        if (CommonDefines.IsUCAndroidVersion())
        {
            return "com.fentevan.uc.sdk.UCGameSdk";
        }
        else if(CommonDefines.Is91AndroidVersion())
        {
            return "com.fentevan.sdk91.Sdk91";
        }
        else if (CommonDefines.IsXiaoMiAndroidVersion())
        {
            return "com.fentevan.xiaomisdk.XiaoMiSdk";
        }
        else if (CommonDefines.IsDownjoyAndroidVersion())
        {
            return "com.fentevan.downjoy.sdk.DownJoySDK";
        }
        else if (CommonDefines.IsKWAndroidVersion())
        {
            return "com.fentevan.kw.sdk.KwSDK";
        }
        else if (CommonDefines.Is3GAndroidVersion())
        {
            return "com.fentevan.jiubang.sdk.JiuBangSDK";
        }
        else if (CommonDefines.IsQiHoo360AndroidVersion())
        {
            return "com.fentevan.sdk.Qihoo.QihooSDK";
        }
        else if (CommonDefines.IsKKKWanAndroidVersion())
        {
            return "com.fentevan.kkkwan.KKKWanSDK";
        }
        else if (CommonDefines.IsKuGouAndroidVersion())
        {
            return "com.fentevan.games.renrenxiuwu.kugou.KuGouSDK";
        }
        else if (CommonDefines.IsOppoAndroidVersion())
        {
            return "com.fentevan.game.opposdk.OppoSDK";
        }
        else if (CommonDefines.IsSouGouAndroidVersion())
        {
            return "com.fentevan.sougousdk.SouGouSDK";
        }
        else if (CommonDefines.IsFeiLiuAndroidversion())
        {
            return "com.fentevan.games.renrenxiuwu.feiliu.FeiLiuSDK";
        }
        else if (CommonDefines.IsZalteNoAndroidversion())
        {
            return "com.fentevan.games.renrenxiuwu.zalteno.ZalteNoSDK";
        }

        // No class for this build: both callSdkApi overloads return before touching Java.
        return string.Empty;
    }

    /* Unity Android共享库调用
     * 请参考如下
     * Android API声明为：
     * public static void AddNumber(int num1,int num2) {}
     * 调用方式为：
     * UnityEngine.AndroidJavaClass jc = new UnityEngine.AndroidJavaClass("com.fentevan.sdk.lib.SdkInvoker");
     * jc.CallStatic("AddNumber",10,20);
     * 
     * Android API声明为：
     * public static string getMessage(string msg) {}
     * 调用方式为：
     * UnityEngine.AndroidJavaClass jc = new UnityEngine.AndroidJavaClass("com.fentevan.sdk.lib.SdkInvoker");
     * string msg = jc.CallStatic<string>("getMessage","test");
     * 
     */
    private static void callSdkApi(string apiName, params object[] args)
    {
        Debug.Log("android logcat callSdkApi apiName=" + apiName);
        // Resolved on each call, but the result depends only on the compile-time VERSION_BUILD, so
        // it is the same every time.
        string java_class_name = get_SDK_JAVA_CLASS();

        if( string.IsNullOrEmpty(java_class_name) )
            return;

        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass(java_class_name))
            {
                Debug.Log("android call " + apiName + " with " + args.ToString());
                // CallStatic needs a static Java method whose parameter types match the boxed
                // argument types; a mismatch throws and is logged below.
                jc.CallStatic(apiName, args);

            }
        }
        catch (System.Exception ex)
        {
            ClientLog.Instance.LogErrorEx(ex.ToString());
            return;
        }
    }

    private static T callSdkApi<T>(string apiName, params object[] args)
    {
        Debug.Log("android logcat callSdkApi T apiName=" + apiName);
        string java_class_name = get_SDK_JAVA_CLASS();
        if( string.IsNullOrEmpty(java_class_name) )
            return default(T);

        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass(java_class_name))
            {
                Debug.Log("android call " + apiName + " with " + args.ToString());
                // The Java result is converted to T; any failure on the way yields default(T),
                // null for strings.
                return jc.CallStatic<T>(apiName, args);
            }
        }
        catch (System.Exception ex)
        {
            ClientLog.Instance.LogErrorEx(ex.ToString());
            return default(T);
        }
    }
}
