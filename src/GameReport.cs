/*
 * Bridges game reporting to a Java report object on Android. Every call resolves the same Java
 * class, asks it for its singleton through getInstance, and invokes a method by name. Activation
 * reports first read the app ID and version from Java and pass them on with the caller's values.
 * Login reports need a user and a role. Bridge failures never reach callers: void calls do
 * nothing, and value calls return the type's default, which is null for the string getters.
 */
using UnityEngine;

// android interface for gamereport
public class GameReport
{
    /// 上报游戏信息
    public static void ReportGameInfo(string szGameId, string szFValue, string szDomain)
    {
        // Development builds, where VERSION_BUILD equals VERSION_DEVELOPMENT, report nothing and
        // skip the app lookups below as well.
        if( CommonDefines.IsDevVersion() )
        {
            return;
        }

		//获取app相关信息
		string strAppID = CallAndroidAPI<string>("getAppID");
		string strAppVersion = CallAndroidAPI<string>("getAppVersion");
		
		
		//上报数据
		CallAndroidAPI("reportActivateEvent", szGameId, szFValue, szDomain, strAppID, strAppVersion);
		
    }

    /// 上报登陆信息
    public static void ReportLoginInfo(string szGameId, string szUserId, string szRoleId, string szPlatformId)
    {
        // A missing user or role id skips the report entirely; the game and platform ids are
        // passed through without any check.
        if( string.IsNullOrEmpty(szUserId) || string.IsNullOrEmpty(szRoleId)) return;

        // Send request
		CallAndroidAPI("reportLoginEvent", szGameId, szUserId, szRoleId, szPlatformId);
			
    }

    public static string GetMacAddr()
    {
		return CallAndroidAPI<string>("getMAC");
    }

    public static string GetIDFA()
    {
        // Returns a fixed string without touching the Java side; _getOpenUDID works the same way.
        return "idfa";
    }

    public static string GetDeviceVersion()
    {
		return CallAndroidAPI<string>("getDeviceVersion");
	}

    public static string GetUUID2()
    {       
		return CallAndroidAPI<string>("getUUID2");
    }

    public static string GetDeviceType()
    {
		return CallAndroidAPI<string>("getDeviceType");
    }

    public static string GetDetailDeviceType()
    {
		return CallAndroidAPI<string>("getDetailDeviceType");
    }

    public static string _getRRFastLoginID()
    {
		return CallAndroidAPI<string>("getRRFastLoginID");
    }

    public static string _getF()
    {
		return CallAndroidAPI<string>("getF");
    }

    public static string _getOpenUDID()
    {
		return "unknow";
    }


    public static void ReportUMTrackOnStart()
    {
		if( !CommonDefines.NeedReportUMTrack() )
        	return;

    }
	
			/// <summary>
		/// 调用Android端无返回值接口
		/// </summary>		
		/// <param name="apiName">Android端的方法名</param>
		/// <param name="args"></param>
		private static void CallAndroidAPI(string apiName,params object[] args)
		{ 
			// Every call creates and disposes both the class handle and the singleton reference
			// through using, so no Java reference outlives the call; any exception, such as
			// running off Android or a missing Java method, is swallowed.
			try {
				// 一般调用  
				 using (AndroidJavaClass jc = new AndroidJavaClass("com.fentevan.games.renrenxiuwu.GameReport")) {
				// The Java class must expose a static getInstance; the named method is then called
				// on that instance with args in the given order, so the Java parameter list must
				// match.
				using( AndroidJavaObject jo = jc.CallStatic<AndroidJavaObject>("getInstance") ) {			
					 jo.Call (apiName, args);
            	}
				}
				} catch (System.Exception ex) { 
					return ;
				}
		}

			/// <summary>
		/// 调用Android端有返回值接口
		/// </summary>
		/// <param name="apiName">Android端的方法名</param>
		/// <param name="args"></param>		
		/// <returns>Unity调用的返回值</returns>
		private static T CallAndroidAPI<T>(string apiName,params object[] args)
		{
			try
			{
		
			using(AndroidJavaClass jc = new AndroidJavaClass("com.fentevan.games.renrenxiuwu.GameReport"))
			{
				using( AndroidJavaObject jo = jc.CallStatic<AndroidJavaObject>("getInstance") ) {	
					return jo.Call<T>(apiName,args);
				}
			}
			}catch(System.Exception ex)
			{
				// Any failure gives the caller default(T), which is null for the string getters
				// above, so callers must accept null.
				return default(T);
			}
		
		}
	}
