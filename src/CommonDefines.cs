/*
 * Fixes the build flavour at compile time and answers every version question from it.
 * EVersionDefines lists development, test, release and per-store build ids, and VERSION_BUILD
 * picks one of them. Each Is... method compares against that constant, so changing it switches SDK
 * class selection, reporting, the F value and the region list host together. GetFValueByVersion
 * turns the build into the string that login sends.
 */
using UnityEngine;

public class CommonDefines
{
    /// <summary>
    /// The values are ids, not a sequence, except that VERSION_SDK_BEGIN acts as a threshold: every
    /// id at or above it counts as an SDK build.
    /// </summary>
    enum EVersionDefines
    {
        VERSION_DEVELOPMENT = 0,
        VERSION_INTRANET = 1,
        VERSION_DEV_TEST2 = 2,
        VERSION_RELEASE_IOS_CRACK = 3,
        VERSION_DEMO_RELEASE = 4,
        VERSION_OF_DEPARTMENT_AUDIT = 5,
        VERSION_RELEASE_ANDROID = 6,

        VERSION_RELEASE_IOS = 818000801,
        VERSION_THIRD_PREVIEW = 666666666,
        // *******************SDK*******************
        VERSION_SDK_BEGIN = 1001,
        //IOS
        VERSION_RELEASE_IOS_UC = 818000523,
        VERSION_RELEASE_IOS_91 = 818000524,
        VERSION_RELEASE_IOS_PP = 818000522,
        VERSION_RELEASE_IOS_PPS = 818000530,
        VERSION_RELEASE_IOS_TB = 818000525,
        VERSION_RELEASE_IOS_KW = 818000529,
        VERSION_RELEASE_IOS_91DJ = 818000533,//91多酷

        VERSION_RELEASE_IOS_X1 = 818001103,//IOS 自营
        VERSION_RELEASE_ANDROID_X1 = 818001104,//ANDROID 自营
        //Android        
        VERSION_RELEASE_ANDROID_UC = 818001001,//UC
        VERSION_RELEASE_ANDROID_91 = 818001011,//91
        VERSION_RELEASE_ANDROID_XiaoMi = 818000901,//小米
        VERSION_RELEASE_ANDROID_Downjoy = 818001003,//多酷
        VERSION_RELEASE_ANDROID_KuGou			= 818001002,//酷狗
        VERSION_RELEASE_ANDROID_KW = 818001008,//康王
        VERSION_RELEASE_ANDROID_KKKWan = 818001004,//玩蛋
        VERSION_RELEASE_ANDROID_360 = 818001007,//360
        VERSION_RELEASE_ANDROID_3g = 818001005,//91快玩	
        VERSION_RELEASE_ANDROID_Oppo = 818000905,//oppo
        VERSION_RELEASE_ANDROID_Sougou = 818001035,//搜狗
        VERSION_RELEASE_ANDROID_FeiLiu = 818001026,//飞流
        VERSION_RELEASE_ANDROID_FeiLiu2 = 818001342,//飞流
        VERSION_RELEASE_ANDROID_FeiLiu3 = 818001343,//飞流
        VERSION_RELEASE_ANDROID_ZalteNo = 818001334,//木蚂蚁
        VERSION_MAX = 818001335,
    }

    //*********************************************
    //
    // Version Defines and Switches
    //
    // [Begin]
    //
    //*********************************************
    // 当前正在使用的产品版本

    const EVersionDefines VERSION_BUILD = EVersionDefines.VERSION_RELEASE_ANDROID_UC;

    public static bool IsSDKVersion()
    {
        // Compares raw ints: the current build 818001001 is at least 1001, so this is true; ids 0
        // to 6 give false, while the store release 818000801 and the third preview 666666666 also
        // count as SDK builds.
        return ((int)EVersionDefines.VERSION_SDK_BEGIN <= (int)VERSION_BUILD);
    }

    public static bool IsDevVersion()
    {
        // Only VERSION_DEVELOPMENT matches; it turns off game reporting, picks the development
        // region host and shows FPS.
        return (EVersionDefines.VERSION_DEVELOPMENT == VERSION_BUILD);
    }

    public static bool IsX1ServerVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_ANDROID_X1 == VERSION_BUILD || EVersionDefines.VERSION_RELEASE_IOS_X1 == VERSION_BUILD);
    }

    public static bool IsDevTest2Version()
    {
        return (EVersionDefines.VERSION_DEV_TEST2 == VERSION_BUILD);
    }

    public static bool IsAppStoreIOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS == VERSION_BUILD);
    }

    public static bool IsThirdPreviewVersion()// 第三方投审版本
    {
        return (EVersionDefines.VERSION_THIRD_PREVIEW == VERSION_BUILD);
    }

    public static bool IsIntranetVersion()
    {
        return (EVersionDefines.VERSION_INTRANET == VERSION_BUILD);
    }

    public static bool IsDemoVersion()
    {
        return (EVersionDefines.VERSION_DEMO_RELEASE == VERSION_BUILD);
    }

    public static bool IsVersionOfDepartmentVersion()
    {
        return (EVersionDefines.VERSION_OF_DEPARTMENT_AUDIT == VERSION_BUILD);
    }

    public static bool IsTBIOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS_TB == VERSION_BUILD);
    }

    public static bool IsUCIOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS_UC == VERSION_BUILD);
    }

    public static bool IsIOSVersion()
    {
        // 交给sdk上线
        return
            EVersionDefines.VERSION_RELEASE_IOS == VERSION_BUILD ||
            EVersionDefines.VERSION_RELEASE_IOS_X1 == VERSION_BUILD
            ;

    }

    public static bool Is91DJIOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS_91DJ == VERSION_BUILD);
    }

    public static bool Is91IOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS_91 == VERSION_BUILD);
    }

    public static bool IsKWIOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS_KW == VERSION_BUILD);
    }

    public static bool IsPPIOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS_PP == VERSION_BUILD);
    }
    public static bool IsPPSIOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS_PPS == VERSION_BUILD);
    }
    public static bool IsCRACKIOSVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_IOS_CRACK == VERSION_BUILD);
    }


    public static bool IsOfficialAndroidVersion()
    {
        return (EVersionDefines.VERSION_RELEASE_ANDROID == VERSION_BUILD);
    }

    public static string GetFValueByVersion()
    {
        // For the current build IsSDKVersion is true, so the result is "818001001"; development,
        // intranet, test, demo and audit ids fall through to "1001".
        if ( IsSDKVersion() || IsAppStoreIOSVersion() || IsThirdPreviewVersion() || IsX1ServerVersion() )
        {
            return ((int)VERSION_BUILD).ToString();
        }
        else
        {
            // ChannelCommonControl shows an error box when this value is used at login.
            return "1001";
        }
    }

    // 产品版本中打开显示FPS
    public static bool VersionShowFPS()
    {
        if (IsDevVersion())
        {
            return true;
        }

        return false;
    }

    public static bool NeedReportGameInfo()
    {
        // 内网版不上报
        if (IsDevVersion())
            return false;
        else
            return true;
    }

    public static bool UseReleaseResDownURL()
    {
        // 默认设置
        if (IsDevVersion())
            return false;
        else
            return true;
    }

    // 默认设置
    public static bool NeedReportUMTrack()
    {
        // Always false, so ReportUMTrackOnStart returns at once.
        return false;
    }

    //*********************************************
    //
    // Version Defines and Switches
    //
    // [End]
    //
    //*********************************************

    // 其他强制开关
    public static bool RELEASE_VERSION_USE_DEV_RES = false;

    //region_list_v3
    public static string GetRegionURL()
    {
        // The gateway is the setting GAME_GATEWAY_URL when set; otherwise only development builds use
        // the internal host. The URL carries the client version and F value as query parameters, read
        // each time the method runs.
        return (System.Environment.GetEnvironmentVariable("GAME_GATEWAY_URL") ?? (IsDevVersion() ? "http://10.248.33.34" : "http://gateway.example")) +
                          "/login_gateway/gateway/region_list_v3.json?version=" + GlobalValue.VersionClient + "&f_val=" + GlobalValue.GameFValue;

    }

    //UC
    public static bool IsUCAndroidVersion()
    {
        // This is the predicate that matches the current build, so callSdkApi uses the first class
        // in get_SDK_JAVA_CLASS.
        return EVersionDefines.VERSION_RELEASE_ANDROID_UC == VERSION_BUILD;
    }

    public static bool Is91AndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_91 == VERSION_BUILD;
    }

    public static bool IsXiaoMiAndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_XiaoMi == VERSION_BUILD;
    }

    public static bool IsDownjoyAndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_Downjoy == VERSION_BUILD;
    }

    public static bool IsKuGouAndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_KuGou == VERSION_BUILD;
    }

    public static bool IsKWAndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_KW == VERSION_BUILD;
    }

    public static bool IsKKKWanAndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_KKKWan == VERSION_BUILD;
    }

    public static bool IsQiHoo360AndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_360 == VERSION_BUILD;
    }

    public static bool Is3GAndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_3g == VERSION_BUILD;
    }


    public static bool IsOppoAndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_Oppo == VERSION_BUILD;
    }

    public static bool IsSouGouAndroidVersion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_Sougou == VERSION_BUILD;
    }

    public static bool IsFeiLiuAndroidversion()
    {
        // Three store ids share this predicate, and so share one Java class and one set of
        // methods.
        return (EVersionDefines.VERSION_RELEASE_ANDROID_FeiLiu == VERSION_BUILD) ||
               (EVersionDefines.VERSION_RELEASE_ANDROID_FeiLiu2 == VERSION_BUILD) ||
               (EVersionDefines.VERSION_RELEASE_ANDROID_FeiLiu3 == VERSION_BUILD);
    }

    public static bool IsZalteNoAndroidversion()
    {
        return EVersionDefines.VERSION_RELEASE_ANDROID_ZalteNo == VERSION_BUILD;
    }

}
