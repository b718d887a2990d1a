/*
 * A Unity component that connects the app to its platform. On Start it finds the network and UC
 * channel components by scene path, then sets up the statistics services and the channel SDKs
 * chosen by CommonDefines build checks. Each frame it watches the back key and either offers an
 * exit box or hands the exit to a channel SDK. On pause and resume it reports run state 0 or 1 to
 * the server, saves contacts, clears the cache file and notifies channel SDKs. Static helpers call
 * into the current Android activity through AndroidJavaObject to run updates, reboot the app and
 * query memory.
 */
using System;
using System.IO;
using UnityEngine;
using ZenmeTec;

public class PlatformControl : MonoBehaviour 
{
	/// <summary>
	/// Null when /CommonScript/ClientNetwork is not found. The run-state senders check for this
	/// before sending.
	/// </summary>
	private ClientNetwork m_ClientNetWork;
    /// <summary>
    /// Set by SendToken before the device token message is built.
    /// </summary>
    public static bool mSendToketen = false;
    public static bool mCanSendToken = false;
    private UcChannelEvent m_UcChannelEvent = null;
    private IOSadController m_IOSadController = null;
    /// <summary>
    /// Stops repeated Escape presses from opening several exit boxes. QuitCallBack clears it on
    /// either answer.
    /// </summary>
    private bool IsCreateMessageBox = false;
	void Start () 
	{
        GameObject obj = GameObject.Find("/CommonScript/ClientNetwork");
		if( null != obj )
		{
			m_ClientNetWork = obj.GetComponent<ClientNetwork>();
		}

        obj = GameObject.Find("/CommonScript/UCChannel");
        if (null != obj)
        {
            m_UcChannelEvent = obj.GetComponent<UcChannelEvent>();
        }
        ClientLog.Instance.LogErrorEx(" PlatformControl Start");
        // Channel setup runs after the component lookups above.
        AllChannelInit();
    }
	
	//Update is called once per frame
	void Update () 
    {	
		if (Input.GetKeyDown(KeyCode.Escape))
        {       
            // The 91 and 360 Android channels run their own exit flow, so no exit box is shown for
            // them.
            if(CommonDefines.Is91AndroidVersion())
            {
                NOChannelLogic.Instance.No_Exit();
                return;
            }
            if(CommonDefines.IsQiHoo360AndroidVersion())
            {
                QiHoo360ChannelLogic.Instance.QiHooQuit();
                return;
            }
            
            if (IsCreateMessageBox == false)
            {   
                IsCreateMessageBox = true;
                MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.ANDROID_BACK, QuitCallBack, string.Empty);
            }
        }
	}

    public void QuitCallBack(bool bOK, object param)
    {
        if (bOK)
        {
            // The message box is hidden by moving it off-screen and scaling it to zero before the
            // channel exit calls and the quit.
            GlobalScriptInstanceMgr.Instance._DynamicUI.MessageBoxUI.GetUIObject().transform.localPosition = new Vector3(9999, 1, 1);
            GlobalScriptInstanceMgr.Instance._DynamicUI.MessageBoxUI.GetUIObject().transform.localScale = Vector3.zero;
            IsCreateMessageBox = false;
            // Only one channel's exit is called, checked in this order. Builds that match none go
            // straight to quitting.
            if (CommonDefines.IsUCAndroidVersion())
            {
                UcChannelLogic.Instance.exitSDK();
            }
            else if (CommonDefines.Is3GAndroidVersion())
            {
                G3ChannelLogic.Instance.G3_Exit();
            }
            else if (CommonDefines.IsKKKWanAndroidVersion())
            {
                KKKWanChannelLogic.Instance.KKKExit();
            }
            else if (CommonDefines.IsSouGouAndroidVersion())
            {
                SouGouChannelLogic.Instance.SouGou_Exit();
            }
            else if (CommonDefines.IsKuGouAndroidVersion())
            {
                KuGouChannelLogic.Instance.KuGou_Exit();
            }

            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUIAsset(GUIDefines.UI_ASSET_ID.MESSAGEBOX);
            Application.Quit();
        }
        else
        { 
            IsCreateMessageBox = false;
        }

    }

    void AllChannelInit()
    {
        //统计
        TXMTAStatControl.Instance.InitTXMTA();
        // The two statistics initialisers run for every build, before any channel SDK.
        TXMTAStatControl.Instance.InitPigeon();

        //各运营商初始化
        if (CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion())
        {
            // The first chain sets up at most one SDK. The earliest matching check wins, so a
            // build matching two checks gets only the earlier one.
            UcChannelLogic.Instance.UC_InitSDK(UcChannelLogic.Instance.m_Uccpid, UcChannelLogic.Instance.m_Ucgameid, UcChannelLogic.Instance.m_Ucserverid, UcChannelLogic.Instance.m_bDebug, UcChannelLogic.Instance.m_UcLevel, UcChannelLogic.Instance.m_bGameUserLogin, UcChannelLogic.Instance.m_sGamename);
        }
        else if (CommonDefines.Is91IOSVersion() || CommonDefines.Is91AndroidVersion())
        {
            NOChannelLogic.Instance.NO_DoInitSDK();
        }
        else if (CommonDefines.IsPPIOSVersion())
        {
            PPChannelLogic.Instance.PP_OnInitSDK();
        }
        else if (CommonDefines.IsTBIOSVersion())
        {
            TbChannelLogic.Instance.TB_InitSdk();
        }
        else if (CommonDefines.IsPPSIOSVersion())
        {
            PPSChannelLogic.Instance.PPS_InitSDK();
        }
        else if (CommonDefines.IsKWIOSVersion() || CommonDefines.IsKWAndroidVersion())
        {
            KWChannelLogic.Instance.KW_InitSDK();
        }
        else if (CommonDefines.Is91DJIOSVersion())
        {

            NODJChannelLogic.Instance.DJ_dPaySetAppIdAndKey();
            NODJChannelLogic.Instance.DJ_dPaySetChannelId();
        }
        //苹果统计
        if (CommonDefines.IsAppStoreIOSVersion())
        {
            // A second, separate chain. App Store builds set up the ad and conversion trackers,
            // creating one IOSadController on first use, while Android builds set up their own
            // channel SDK.
            if (m_IOSadController == null)
            {
                m_IOSadController = new IOSadController();
            }
            m_IOSadController.ad_InitInmobi();
            m_IOSadController.RequstTayJoyConnect();
            m_IOSadController.ad_pingWithConversionId();
        }
        else if (CommonDefines.IsXiaoMiAndroidVersion())
        {
            XiaoMiChannelLogic.Instance.XiaoMi_InitSDK();
        }
        else if (CommonDefines.IsDownjoyAndroidVersion())
        {
            DownjoyChannelLogic.Instance.Downjoy_Init();

        }
        else if (CommonDefines.IsKKKWanAndroidVersion())
        {
            KKKWanChannelLogic.Instance.KKKWan_init();
        }
        else if (CommonDefines.IsQiHoo360AndroidVersion())
        {
            QiHoo360ChannelLogic.Instance.QiHoo360_Init();
        }
        else if (CommonDefines.Is3GAndroidVersion())
        {
            G3ChannelLogic.Instance.G3_Init();
        }
        else if (CommonDefines.IsKuGouAndroidVersion())
        {
            KuGouChannelLogic.Instance.KuGou_Init();
        }
        else if (CommonDefines.IsOppoAndroidVersion())
        {
            OppoChannelLogic.Instance.Oppo_Init();

        }
        else if (CommonDefines.IsSouGouAndroidVersion())
        {
            SouGouChannelLogic.Instance.SouGou_Init();

        }
        else if (CommonDefines.IsFeiLiuAndroidversion())
        {
            FeiLiuChannelLogic.Instance.FeiLiu_Init();
        }
        else if (CommonDefines.IsZalteNoAndroidversion())
        {
            ZalteNoChannelLogic.Instance.ZalteNo_Init();
        }
        
    }

    void SendToken(string strToken)
    {
        mSendToketen = true;
        // Hyphens are removed from the token before it is placed in CSDeviceTokenMsg.
        strToken = strToken.Replace("-", string.Empty);
        ClientLog.Instance.LogError("Send Toket to Server ..........");
        CSDeviceTokenMsg devToken = new CSDeviceTokenMsg();
        devToken.Token = strToken;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(devToken);
    }

    void OnApplicationPause(bool bPause)
    {
        // Listeners get the pause flag before any of the work below runs.
        EventMgr.Instance.FireEvent(EEventType.AppPause, bPause);
        if (bPause)
        {         
            // On pause, state 0 is sent to the server first, then contacts are saved and the cache
            // file is deleted.
            SendQuitApplitation();
            ChatContactInfoMgr.Instance.SaveAllContactInfo();
            DeleteCachedbOniOS();

            if (CommonDefines.Is91IOSVersion())
            {
                NOChannelLogic.Instance.NO_DoPause();
            }
            else if (CommonDefines.IsOppoAndroidVersion())
            {
                OppoChannelLogic.Instance.Oppo_DismissGameCenter();
            }
            else if (CommonDefines.IsSouGouAndroidVersion())
            {

                // SouGou is given false on pause and true on resume.
                SouGouChannelLogic.Instance.SouGou_SetPause(false);
            }

            //Statistic
            TXMTAStatControl.Instance.StartNewSession();
        }
        else
        {
            if (CommonDefines.Is91AndroidVersion())
            {
                // On resume, the 91 Android channel calls NO_DoPause, just as the 91 iOS channel
                // does on pause.
                NOChannelLogic.Instance.NO_DoPause();
            }
            else if (CommonDefines.IsOppoAndroidVersion())
            {
                OppoChannelLogic.Instance.Oppo_SetmCurrentContext();
            }
            else if (CommonDefines.IsSouGouAndroidVersion())
            {
                SouGouChannelLogic.Instance.SouGou_SetPause(true);
            }
           
            // State 1 is sent on resume. UC builds with m_bUCPay set also restart the UC event
            // ticker, but only if that component was found in Start.
            SendActiveApplitation();
            if (m_UcChannelEvent != null)
            {
                if (CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion())
                {
                    if (UcChannelLogic.Instance.m_bUCPay)
                    {
                        m_UcChannelEvent.StartTick();
                    }
                }
            }
            // The location check runs last on resume.
            RepeatCheckLBS();
        }
    }
	
	void OnApplicationQuit () 
    {
        // Contacts and user info are saved before the cache file is deleted.
        ChatContactInfoMgr.Instance.SaveAllContactInfo();
        ClientLogin.SaveAllUserInfo();
        DeleteCachedbOniOS();
        if (null == PlayerChat.Instance) return;
	}

    //向服务器发送程序进入前台
    void SendActiveApplitation()
    {
        // Nothing is sent when no network component was found or it is disconnected, so the state
        // change is dropped.
        if (null == m_ClientNetWork || m_ClientNetWork.IsConnected() == false)
        {
            return;
        }

        CSRunStateMsg _CSRunStateMsg = new CSRunStateMsg();
        // State 1 marks the foreground; SendQuitApplitation sends 0 for the background.
        _CSRunStateMsg.State = 1;
        m_ClientNetWork.StartSendMsg(_CSRunStateMsg);
        ClientLog.Instance.LogErrorEx(" Send CSRunStateMsg 1");
    }

    //向服务器发送程序进入 退出
    void SendQuitApplitation()
    {
        if (null == m_ClientNetWork || m_ClientNetWork.IsConnected() == false)
        {
            return;
        }

        CSRunStateMsg _CSRunStateMsg = new CSRunStateMsg();
        _CSRunStateMsg.State = 0;
        m_ClientNetWork.StartSendMsg(_CSRunStateMsg);
        ClientLog.Instance.LogErrorEx(" Send CSRunStateMsg 0");

    }

    /// <summary>
    /// 查check应用从后台到前台的时候去请求服务器检查
    /// </summary>
    void RepeatCheckLBS()
    {
        // No location check is made while in a dance room.
        if (MusicDemoMain.InDanceRoom)
        {
            return;
        }
        CityEditorCtrl.StartUpdatingLocation();
    }

    //得到平台的设备描描述
    public static string GetPlatformDeviceDesc()
    {
        // Maps the runtime platform to a short name. Every Windows, Metro, macOS and Linux target
        // reports "pc", and any unlisted platform reports "other".
        if (Application.platform == RuntimePlatform.Android)
        {
            return "android";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return "ios";
        }
        else if (Application.platform == RuntimePlatform.WP8Player)
        {
            return "windowsphone";
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            return "pc";
        }
        else if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            return "pc";
        }
        else if (Application.platform == RuntimePlatform.WindowsWebPlayer)
        {
            return "pc";
        }
        else if (Application.platform == RuntimePlatform.MetroPlayerARM)
        {
            return "pc";
        }
        else if (Application.platform == RuntimePlatform.MetroPlayerX64)
        {
            return "pc";
        }
        else if (Application.platform == RuntimePlatform.MetroPlayerX86)
        {
            return "pc";
        }
        else if (Application.platform == RuntimePlatform.OSXEditor)
        {
            return "pc";
        } 
        else if (Application.platform == RuntimePlatform.OSXPlayer)
        {
            return "pc";
        }
        else if (Application.platform == RuntimePlatform.OSXWebPlayer)
        {
            return "pc";
        }
        else if (Application.platform == RuntimePlatform.LinuxPlayer)
        {
            return "pc";
        }
        return "other";
    }

    void GetGPUInfo(string info)
    {
        // Only a non-empty string overwrites GlobalValue.AndroidGLString. Null or empty input is
        // logged and the previous value is kept.
        if(!String.IsNullOrEmpty(info))
        {
            GlobalValue.AndroidGLString = info;
        }
        else
        {
            ClientLog.Instance.LogError("Android get GPU info error ! Device name : " + SystemInfo.deviceName);
        }
    }

    public static void AndroidCheckUpdateBundle(AndroidUpdateBundle Bundle)
    {
        try
        {
            // Copies each bundle field onto the current activity, then calls its update method.
            // Any exception is logged rather than thrown.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Set<string>("downloadLink", Bundle.downloadLink);
                    jo.Set<string>("downloadfilePath", Bundle.downloadfilePath);
                    jo.Set<string>("errorTitle", Bundle.errorTitle);
                    jo.Set<string>("errorMessage", Bundle.errorMessage);
                    jo.Set<string>("errorPositiveMsg", Bundle.errorPositiveMsg);
                    jo.Set<string>("errorNegativeMsg", Bundle.errorNegativeMsg);
                    jo.Set<string>("downloadProcessTitle", Bundle.downloadProcessTitle);
                    jo.Call("update");
                }
            }
        }
        catch (Exception e) 
        {            
            ClientLog.Instance.LogError("AndroidCheckUpdateBundle error ! " + e.ToString());
        }
    }

    void AndroidCheckUpdateCallBack(string msg)
    {
        // The app closes only for a forced update; otherwise this callback does nothing.
        if (ConfigUpdate.Instance.IsForceUpdate())
        {
            Application.Quit();
        }
    }

   
    /// <summary>
    /// Field names match the activity fields that AndroidCheckUpdateBundle sets.
    /// </summary>
    public class AndroidUpdateBundle
    {
        public string downloadLink;
        public string downloadfilePath;
        public string errorTitle;
        public string errorMessage;
        public string errorPositiveMsg;
        public string errorNegativeMsg;
        public string downloadProcessTitle;
    }
    
    /// <summary>
    /// Android重启应用
    /// </summary>
    public static void ReBootApplication()
    {
        // There is no try/catch here, so an exception from the Java call reaches the caller.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                Debug.Log("android logcat Call reboot");
                jo.Call("reboot");
            }
        }
    }

    /// <summary>
    /// iOS删除缓存
    /// </summary>
    public static void DeleteCachedbOniOS()
    {
        string strIdentifier = GetBundleId();
        ClientLog.Instance.Log("==> BundleId : " + strIdentifier);
        // The path is temporaryCachePath, then the result of GetBundleId, then Cache.db. The file
        // is deleted only if it exists.
        string cachePath = Application.temporaryCachePath + "/" + strIdentifier + "/Cache.db";
        if(File.Exists(cachePath))
        {
            ClientLog.Instance.Log("==> Delete Cache File : " + cachePath);
            File.Delete(cachePath);
        }
    }

    /// <summary>
    /// Android得到BundleId
    /// </summary>
    public static string GetBundleId()
    {
        return string.Empty;
    }

    /// <summary>
    /// 获取手机剩余内存
    /// Return value 1 Means No Support get TotalMemory
    /// Return value 0 Means error
    /// </summary>
    /// <returns></returns>
    public static System.Int64 GetFreeMemory()
    {
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // Returns the activity's value unchanged, or 0 if any exception is raised.
                    return jo.Call<System.Int64>("GetFreeMemory");
                }
            }
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError("GetFreeMemory error ! " + e.ToString());
        }
        return 0;
    }
    //获取总内存..返回值为0表示失败 返回值为1表示系统不支持
    public static int GetTotalMemory()
    {
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // Works like GetFreeMemory: the activity's value is returned, or 0 if the call
                    // throws.
                    return jo.Call<int>("GetTotalMemory");
                }
            }
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogError("GetTotalMemory error ! " + e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// 照相的时候，如果内存不够 需要提示
    /// </summary>
    /// <param name="showMsg"></param>
    /// <returns></returns>
    public static bool CheckPhotoMemEnough(bool showMsg) 
    {
        float freeMem = PlatformControl.GetFreeMemory();
        // A result of 0 or 1 is treated as "cannot tell", and the camera is allowed.
        if (freeMem <= 1) return true;
        IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        // Threshold in megabytes read from the ini, with 30.0 passed as the default.
        float memConfigCanUseCamera = reader.GetFloat("System", "PhotoMem", 30.0f);
        // Dividing by 1048576 (1024 x 1024) compares in megabytes. For example, 20971520 gives 20,
        // which is below a threshold of 30, so the photo is refused.
        float freeM = freeMem / 1048576.0f;

        if (freeM < memConfigCanUseCamera)
        { 
            // The tip is shown only when showMsg is set; the result is false either way.
            if(showMsg) MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.MEM_NOT_ENOUGH_FOR_PHOTO, 3.0f);
            return false;
        }

        return true;
    }
}
