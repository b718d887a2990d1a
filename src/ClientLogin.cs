/*
 * Runs the client's login flow as a Unity component: it asks a gateway over HTTP for the region
 * and server list, picks a game line and a login server, opens the socket connection through
 * ClientNetwork, sends the login message that fits the login type, and fades out the login UI once
 * user info arrives. HTTP callbacks only record their outcome (a state, a success flag or an error
 * id) under _LoginLock, and Update consumes it each frame through the m_LoginState machine, so UI
 * work and connect calls are made from Update. A second branch of Update handles automatic
 * reconnection against a 20-second deadline. Recently used accounts and the last chosen server
 * live in static fields and are persisted through ConfigDB as Base64 fields, the accounts inside a
 * JSON array. Start has to run first: it loads the saved data and finds the network, UI and
 * offline components that most other methods rely on.
 */
using System;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static GUILogin;

/// <summary>
/// Most data here is static (selected server, saved users, server list, account and password), so
/// it is shared by every instance and outlives the component; per-instance fields only hold the
/// progress of the current login.
/// </summary>
public class ClientLogin : MonoBehaviour
{
    //登录成功载入主界面状态
    private const float LOGIN_WAIT_TIME = 0.001f;
    private const float LOGIN_ALPHA_TIME = 0.3f;
    /// <summary>
    /// About 3.33 per second; multiplied by the remaining fade time it gives the login UI alpha, so
    /// with 0.15 s left the alpha is 0.5 and it reaches 0 as the fade ends.
    /// </summary>
    private const float LOGIN_ALPHA_SPEED = 1.0f / LOGIN_ALPHA_TIME;
    //保存上次登录的服务器记录
    private const string SPLIT = ";";
    /// <summary>
    /// Minimum gap in seconds between two OnStartLoginClick attempts; the next one is blocked until
    /// this much realtime has passed.
    /// </summary>
    private const float LOGIN_TICK_TIME = 5.0f;
    /// <summary>
    /// Minimum gap in seconds between two OnLogin calls, kept separately from the click gap above.
    /// </summary>
    private const float CONNECT_TICK_TIME = 5.0f;
    //保存的用户数据的标记
    private const string SAVEDATA_USERMSG = "UserMsg";
    private const string SAVEDATA_SRVNAME = "SrvName";
    private const string SAVEDATA_LINENAME = "LineName";
    private const string SAVEDATA_LINEGSID = "LineGsId";
    private const string SAVEDATA_ACCOUNT = "Account";
    private const string SAVEDATA_PASSWORD = "Password";

    /// <summary>
    /// The states are advanced from two sides: HTTP callbacks set CHECKACCOUNT, REGISTERACCOUNT and
    /// GETSERVERLST, and Update handles each one and moves on. A connect runs NONE, then WAIT (or
    /// TRY_CONNECT when already connected), then WAIT_USERINFO after the login message,
    /// CONNECTED_ALPHA once OnRecv_UserInfo fires and CONNECTED after the fade.
    /// </summary>
    private enum LoginEventState
    {
        LOGIN_EVENT_NONE = 0,               // Nothing
        LOGIN_EVENT_CHECKACCOUNT = 1,       // 查询账号是否存在
        LOGIN_EVENT_REGISTERACCOUNT = 2,    // 账号注册
        LOGIN_EVENT_GETSERVERLST = 3,       // 刷新服务器列表信息
        LOGIN_EVENT_SELSRV = 4,             // 选择服务器信息
        LOGIN_EVENT_SELSRV_LOGIN = 5,       // 选择服务器登录
        LOGIN_EVENT_WAIT = 6,               // 操作等待
        LOGIN_EVENT_TRY_CONNECT = 7,        // 尝试连接
        LOGIN_EVENT_WAIT_USERINFO = 8,      // 等待账号信息
        LOGIN_EVENT_CONNECTED_ALPHA = 9,    // 连接成功，短暂显示过渡
        LOGIN_EVENT_CONNECTED = 10,          // 连接成功
    };

    // 登录方式
    public enum LoginType
    {
        LOGIN_TYPE_NONE = 0,
        LOGIN_TYPE_IMMEDIATELY = 1,
        LOGIN_TYPE_NORMAL = 2,
        LOGIN_TYPE_CHANNEL = 3,
    };

    /// <summary>
    /// Written by HTTP callbacks and by Update, both inside _LoginLock; NONE is the only value in
    /// which CanClickLogin lets OnLogin start a new connect.
    /// </summary>
    private LoginEventState m_LoginState = LoginEventState.LOGIN_EVENT_NONE;        // 登录状态
    /// <summary>
    /// When true, Update runs its reconnect branch in place of the normal state handling.
    /// </summary>
    private bool m_bAutoReconnect = false;                      // 是否自动重连游戏
    /// <summary>
    /// Absolute deadline in Time.realtimeSinceStartup seconds, set by TryAutoReconnect; once
    /// passed, Update drops the reconnect attempt.
    /// </summary>
    private float m_fReconnectTimeout = 0.0f;                   // 重连超时时间
	private ClientNetwork m_ClientNetwork = null;				// 网络链接
    private DynamicUI m_DynamicUI = null;
    private OfflinePlay m_OfflinePlay = null;
    private UILabel m_AccountLabel = null;
    private UILabel m_PasswordLabel = null;
    /// <summary>
    /// Chosen in OnStartLoginClick and read by SendLoginMsg after the socket connects, possibly
    /// many frames later.
    /// </summary>
    private LoginType m_LoginType = LoginType.LOGIN_TYPE_NONE;
    private bool m_bIsAccountRight;
    private bool m_bIsPasswordRight;
    private bool m_bRegisterAccRight;
    private bool m_bRegisterPswRight;
    private bool m_bRegisterRePswRight;
    /// <summary>
    /// Carries the result of the account check or register callback to Update, which hands it on
    /// and resets it to false.
    /// </summary>
    private bool m_bIsSucc;
    // 读取本地存储的帐号和密码信息
    private static object _LoginLock = new object();
    /// <summary>
    /// Backing store for Account; SetUserInfo copies it into the saved record and SynchroAccAndPsw
    /// overwrites it with the pending account.
    /// </summary>
    private static string m_szAccount = string.Empty;
    private static string m_szPassword = string.Empty;
    /// <summary>
    /// While true, a successful login destroys all UI and enters the main scene, and the password
    /// message is sent with Reconnect set to false.
    /// </summary>
    private static bool m_bFirstLogin = true;
    //保存最近的账号(最多保存两个账号)
    private static List<SaveUserData> m_SaveUserInfo = null;

    //服务器列表数据
    private static List<GameServerInfo> m_GameServerLst = new List<GameServerInfo>();
    //选择的服务器信息
    private static string m_szSelSrvName = string.Empty;//角色显示的服务器名
    /// <summary>
    /// Together with m_szSelSrvName this is the current server choice: SaveLastServerInfo persists
    /// it and both login messages send the gs id.
    /// </summary>
    private static string m_szSelLineName = string.Empty;
    private static string m_szSelLineGsId = string.Empty;
    /// <summary>
    /// Set by OnSelectRole when a role is clicked and exposed through SelectRoleId.
    /// </summary>
    private long m_lSelectRoleId = 0;
    /// <summary>
    /// Credentials of the login in progress, set before the gateway request or by RegisterAccount
    /// and read by SendLoginMsg once connected; they move into Account and Password only through
    /// SynchroAccAndPsw.
    /// </summary>
    private string m_szTemporaryAcc = string.Empty;
    private string m_SzTemporaryPsw = string.Empty;
    /// <summary>
    /// Set by the gateway callback and by SelectServerLogin, then shown and cleared by Update in
    /// its normal branch; MSG_ID_ERROR stands for a forced update and opens the update UI in place
    /// of a tip.
    /// </summary>
    private MESSAGE_ID m_GatewayErrorId = MESSAGE_ID.NONE;
    /// <summary>
    /// Only shown by the reconnect branch of Update, where it carries the reconnect notice.
    /// </summary>
    private MESSAGE_ID m_LoginErrorId = MESSAGE_ID.NONE;
    /// <summary>
    /// Realtime at which the next OnStartLoginClick is allowed; 0 lets the first click through.
    /// </summary>
    private float m_fLoginTickTime = 0.0f;
    /// <summary>
    /// Realtime at which the next OnLogin is allowed; 0 lets the first call through.
    /// </summary>
    private float m_fConnectTickTime = 0.0f;
    /// <summary>
    /// Countdown shared by the WAIT delay and the fade; -1 means no countdown has been started yet.
    /// </summary>
    private float m_fLoginTime = -1.0f;

    // 设备类型，加入生成fastLoginID
    public static string GetDeciveDetailType()
    {
        // Keeps "-1" on iPhone because that branch assigns nothing; every platform other than
        // iPhone and Android reports "windows".
        string strDeviceInfo = "-1";

        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            strDeviceInfo = GameReport.GetDetailDeviceType();
        }
        else
        {
            strDeviceInfo = "windows";
        }

        return strDeviceInfo;
    }

    // 获取设备类型
    public static string GetDeviceType()
    {
        // Device type as reported by GameReport; sent in both login messages.
        return GameReport.GetDeviceType();
    }

    // 获取设备uniqueIdentifier
    public static string GetMacAddr()
    {
        return GameReport.GetMacAddr();
    }

    // 获取系统版本号
    public static string GetOSVersion()
    {
        return GameReport.GetDeviceVersion();
    }

    //获取OS的全局唯一ID
    public static string GetDeviceUniqueId()
    {
        // Sent as DeviceId in both login messages.
        return GameReport._getRRFastLoginID();
    }

    //游戏区服URL的列表
    public static List<GameServerInfo> GameServerLst
    {
        // Rebuilt by GetServerLstCallback each time the gateway reply holds a region list; empty
        // until then.
        get { return m_GameServerLst; }
    }

    //根据服务器的名字获取服务器
    public static GameServerInfo GetGameServerInfo(string szServerName)
    {
        // Linear scan that returns the first entry whose SrvName matches, skipping null entries;
        // null comes back when nothing matches, which is always the case before the first gateway
        // reply.
        foreach (GameServerInfo sInfo in m_GameServerLst)
        {
            if (null == sInfo) continue;
            if (sInfo.SrvName == szServerName) return sInfo;
        }
        return null;
    }

    //当前选择的角色ID
    public long SelectRoleId
    {
        get { return m_lSelectRoleId; }
        set { m_lSelectRoleId = value; }
    }

    //已保存的登录成功的用户数据
    public static List<SaveUserData> SaveUserLst
    {
        // Null until Start has read the saved data; afterwards a list, possibly empty.
        get { return m_SaveUserInfo; }
    }


    //获取选择的区名
    public static string SelLineName
    {
        get { return m_szSelLineName; }
        set { m_szSelLineName = value; }
    }

    //获取选择的区ID
    public static string SelSrvName
    {
        get { return m_szSelSrvName; }
        set { m_szSelSrvName = value; }
    }

    //获取选择的服务器ID
    public static string SelLineGsId
    {
        get { return m_szSelLineGsId; }
        set { m_szSelLineGsId = value; }
    }


    //最近的一个登录账号数据
    public static SaveUserData LastLoginUserData
    {
        get
        {
            // Index 0 is the most recent login because SetUserInfo always inserts at the front.
            if (null == m_SaveUserInfo
             || m_SaveUserInfo.Count < 1)
            {
                return null;
            }
            return m_SaveUserInfo[0];
        }
    }

    //是否使用这个保存账号数据
    public static SaveUserData IsHaveThisUserData(long lCharId)
    {
        // Matches only on CharId across every saved account and returns the first hit, or null
        // when the list is not loaded or nothing matches.
        if (null == m_SaveUserInfo) return null;
        for (int i = 0; i < m_SaveUserInfo.Count; ++i)
        {
            if (m_SaveUserInfo[i]._SaveMsg.CharId == lCharId)
            {
                return m_SaveUserInfo[i];
            }
        }
        return null;
    }

    //是否是账号数据
    public static SaveUserData GetUserData(string szAccount, long lCharId)
    {
        // Needs both the account and the CharId to match and skips records without a message, so a
        // record saved for another account is not returned for the same CharId.
        if (null == m_SaveUserInfo) return null;
        foreach (SaveUserData data in m_SaveUserInfo)
        {
            if (data._szAccount == szAccount
             && data._SaveMsg != null 
             && data._SaveMsg.CharId == lCharId)
            {
                return data;
            }
        }
        return null;
    }

    // 保存上次登录的服务器信息
    public static void SaveLastServerInfo()
    {
        // All three parts must be set; otherwise nothing is written and the previously stored
        // record stays.
        if (string.IsNullOrEmpty(SelLineName) 
         || string.IsNullOrEmpty(SelSrvName) 
         || string.IsNullOrEmpty(SelLineGsId))
        {
            return;
        }

        // Each part is UTF-8 then Base64 followed by ';', so server "A", line "B" and gs id "1"
        // are stored as "QQ==;Qg==;MQ==;".
        string szReturn = string.Empty;

        byte[] SrvName = System.Text.Encoding.UTF8.GetBytes(SelSrvName);
        szReturn += Convert.ToBase64String(SrvName) + SPLIT;

        byte[] LineName = System.Text.Encoding.UTF8.GetBytes(SelLineName);
        szReturn += Convert.ToBase64String(LineName) + SPLIT;

        byte[] LineGsId = System.Text.Encoding.UTF8.GetBytes(SelLineGsId);
        szReturn += Convert.ToBase64String(LineGsId) + SPLIT;

        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_SAVEDATA_LASTSERVER, szReturn);
    }

    // 读取上次登录的服务器信息
    public static void ReadLastServerInfo()
    {
        string szInfo = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_SAVEDATA_LASTSERVER);
        if(string.IsNullOrEmpty(szInfo))
        {
            return;
        }

        // The trailing ';' gives an empty fourth element, which is ignored; the length checks let
        // a shorter record fill only its leading fields and leave the rest unchanged.
        string[] cInfo = szInfo.Split(SPLIT.ToCharArray());
        if (null == cInfo) return;

        if (cInfo.Length > 0)
        {
            SelSrvName = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(cInfo[0]));
        }

        if (cInfo.Length > 1)
        {
            SelLineName = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(cInfo[1]));
        }

        if (cInfo.Length > 2)
        {
            SelLineGsId = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(cInfo[2]));
        }
    }

    //设置用户信息
    public static void SetUserInfo(ZenmeTec.SCUserInfoMsg Msg)
    {
        // Does nothing until Start has loaded the list, so user info received before that is not
        // saved.
        if (null == m_SaveUserInfo) return;

        // A record with the same CharId is taken out and reused, so the list holds this character
        // once and it moves to the front.
        SaveUserData data = IsHaveThisUserData(Msg.CharId);
        if (null == data)
        {
            data = new SaveUserData();
        }
        else{
            m_SaveUserInfo.Remove(data);
        }
        data._SaveMsg = Msg;

        data._szServerName = SelSrvName;
        data._szLineName = SelLineName;
        data._szLineGsId = SelLineGsId;
        // Stores the static Account and Password, not the temporary login credentials, so these
        // are the values last set by SynchroAccAndPsw or the Account and Password setters.
        data._szAccount = Account;
        data._szPassword = Password;
        m_SaveUserInfo.Insert(0, data);

        // The whole list is written again on every change.
        SaveAllUserInfo();
    }

    //保存所有的用户信息
    public static void SaveAllUserInfo()
    {
        // Writes every record as one JSON object; records with no message are skipped and so
        // disappear from storage on the next write.
        if (null == m_SaveUserInfo) return;

        ArrayList UserInfoLst = new ArrayList();
        string szSaveMsg = string.Empty;
        for (int i = 0; i < m_SaveUserInfo.Count; ++i)
        {
            if (null == m_SaveUserInfo[i] ||
                null == m_SaveUserInfo[i]._SaveMsg)
            {
                continue;
            }

            Dictionary<string, string> InnerData = new Dictionary<string, string>();
            string szServerName = m_SaveUserInfo[i]._szServerName;
            string szLineName = m_SaveUserInfo[i]._szLineName;
            string szLineGsId = m_SaveUserInfo[i]._szLineGsId;
            string szAccount = m_SaveUserInfo[i]._szAccount;
            string szPassword = m_SaveUserInfo[i]._szPassword;

            // Each text field is UTF-8 then Base64; a null or empty field is written as an empty
            // string, which ReadUserInfo decodes back to an empty string.
            if (!string.IsNullOrEmpty(szServerName))
            {
                szServerName = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(szServerName));
            }
            else
            {
                szServerName = string.Empty;
            }

            if (!string.IsNullOrEmpty(szLineName))
            {
                szLineName = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(szLineName));
            }
            else
            {
                szLineName = string.Empty;
            }

            if (!string.IsNullOrEmpty(szLineGsId))
            {
                szLineGsId = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(szLineGsId));
            }
            else
            {
                szLineGsId = string.Empty;
            }

            if (!string.IsNullOrEmpty(szAccount))
            {
                szAccount = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(szAccount));
            }
            else
            {
                szAccount = string.Empty;
            }

            if (!string.IsNullOrEmpty(szPassword))
            {
                szPassword = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(szPassword));
            }
            else
            {
                szPassword = string.Empty;
            }

            // The message is serialized to bytes by ZenmeTec.ClientThriftSerialize and then
            // Base64-encoded so it fits into a JSON string.
            byte []buf = ZenmeTec.ClientThriftSerialize.Serialize(m_SaveUserInfo[i]._SaveMsg);
            szSaveMsg = Convert.ToBase64String(buf);

            InnerData[SAVEDATA_USERMSG] = szSaveMsg;
            InnerData[SAVEDATA_SRVNAME] = szServerName;
            InnerData[SAVEDATA_LINENAME] = szLineName;
            InnerData[SAVEDATA_LINEGSID] = szLineGsId;
            InnerData[SAVEDATA_ACCOUNT] = szAccount;
            InnerData[SAVEDATA_PASSWORD] = szPassword;

            UserInfoLst.Add(InnerData);
        }

        // MiniJSON turns the ArrayList of dictionaries into a JSON array of objects with six
        // string values each, stored under the user-info key.
        string szText = MiniJSON.jsonEncode(UserInfoLst);
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_SAVEDATA_USERINFO, szText);
    }
	
    // 读取本地存储的保存账号数据
    private static List<SaveUserData> ReadUserInfo()
    {
        // Always returns a list, never null, so the static accessors can use m_SaveUserInfo once
        // Start has run; missing or undecodable text gives an empty list.
        List<SaveUserData> LSInfo = new List<SaveUserData>();

        string szInfo = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_SAVEDATA_USERINFO);
        if (string.IsNullOrEmpty(szInfo))
        {
            return LSInfo;
        }

        object jsonObj = MiniJSON.jsonDecode(szInfo);
        if (null == jsonObj)
        {
            return LSInfo;
        }

        ArrayList UserInfoLst = jsonObj as ArrayList;
        foreach (object obj in UserInfoLst)
        {
            // MiniJSON decodes each JSON object as a Hashtable, so each array element is read as
            // one.
            Hashtable InnerData = (Hashtable)obj;
            if (null == InnerData) continue;

            SaveUserData data = new SaveUserData();
            // Every record read back has a non-null message; it stays a default message when the
            // saved object has no message key.
            data._SaveMsg = new ZenmeTec.SCUserInfoMsg();

            if (InnerData.ContainsKey(SAVEDATA_USERMSG))
            {
                byte [] buf = Convert.FromBase64String(InnerData[SAVEDATA_USERMSG].ToString());
                ZenmeTec.ClientThriftSerialize.DeSerialize(data._SaveMsg, buf);
            }

            if (InnerData.ContainsKey(SAVEDATA_SRVNAME))
            {
                // An empty stored field decodes to an empty byte array and so to an empty string.
                data._szServerName = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(InnerData[SAVEDATA_SRVNAME].ToString()));
            }

            if (InnerData.ContainsKey(SAVEDATA_LINENAME))
            {
                data._szLineName = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(InnerData[SAVEDATA_LINENAME].ToString()));
            }

            if (InnerData.ContainsKey(SAVEDATA_LINEGSID))
            {
                data._szLineGsId = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(InnerData[SAVEDATA_LINEGSID].ToString()));
            }

            if (InnerData.ContainsKey(SAVEDATA_ACCOUNT))
            {
                data._szAccount = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(InnerData[SAVEDATA_ACCOUNT].ToString()));
            }

            if (InnerData.ContainsKey(SAVEDATA_PASSWORD))
            {
                data._szPassword = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(InnerData[SAVEDATA_PASSWORD].ToString()));
            }

            LSInfo.Add(data);
        }
        return LSInfo;
    }

    //第一次登录标志，重连和第一次连接逻辑不一样
    public bool AutoReconnect
    {
        get { return m_bAutoReconnect; }
        set { m_bAutoReconnect = value; }
    }

    //登录设置首次登录标志
    public static bool FirstLogin
    {
        get { return m_bFirstLogin; }
        set { m_bFirstLogin = value; }
    }

    /// <summary>
    /// The tick count is truncated to int and seeds UnityEngine.Random, which SelectServerLogin
    /// uses to pick a login server.
    /// </summary>
    void Start()
    {
        UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;
		// Components are looked up by absolute scene path; a missing object leaves its field null,
		// and with no ClientNetwork Update returns at once and CanClickLogin stays false.
		GameObject cnObj = GameObject.Find("/CommonScript/ClientNetwork");
		if (null != cnObj)
		{
            m_ClientNetwork = cnObj.GetComponent<ClientNetwork>();
		}
		
		GameObject gameLogicObj = GameObject.Find("/CommonScript/GameLogic");
		if (null != gameLogicObj)
		{
			m_DynamicUI = gameLogicObj.GetComponent<DynamicUI>();
		}

        GameObject guop = GameObject.Find("/CommonScript/OfflinePlay");
        if (null != guop)
        {
            m_OfflinePlay = guop.GetComponent<OfflinePlay>();
        }

        // The register checks start false, so Update keeps the register button disabled until all
        // three are confirmed.
        m_LoginType = LoginType.LOGIN_TYPE_NONE;
        m_bRegisterAccRight = false;
        m_bRegisterPswRight = false;
        m_bRegisterRePswRight = false;

        //读取保存保存已登录过的账号 szAccount, szPassword
        m_SaveUserInfo = ReadUserInfo();

        //读取上次登录的服务器ID
        ReadLastServerInfo();
    }

    /// <summary>
    /// Called after a reconnect succeeds: an invite room that is not in its dancing state is left,
    /// anything else is kept.
    /// </summary>
    void AutoReconnected()
    {
        if (MatchRoom.Instance.InInviteRoom
         && MatchRoom.Instance.RoomState != MatchRoom.ERoomState.Dancing)
        {
            MatchRoom.Instance.ExitRoom(true, false);
        }
    }

    //自动登录渠道使用的ReconnectServer
    private void AllChannelReConnect()
    {
        if (CommonDefines.IsSDKVersion())
        {
            UcEventClickBtn.AllChannelLogin();
        }
        else
        {
            SendLoginMsg();
        }
    }

	void Update()
    {
		if( null == m_ClientNetwork )
		{
			return;
		}
		
		// The whole state machine runs inside the lock so an HTTP callback cannot swap
		// m_LoginState or m_bIsSucc between reading and resetting them.
		lock (_LoginLock)
		{
			if (!AutoReconnect)
			{
				switch (m_LoginState)
	            {
					// Hands the account-check result to the UI side, then returns to NONE and
					// clears the flag so the same result is not handled twice.
					case LoginEventState.LOGIN_EVENT_CHECKACCOUNT:
					{
						RecvCheckAccount(m_bIsSucc);
						m_LoginState = LoginEventState.LOGIN_EVENT_NONE;
						m_bIsSucc = false;
					} break;
					// Same pattern for the register result; on success RecvRegisterAccount starts
					// a normal login, which can change the state again before this case resets it
					// to NONE.
					case LoginEventState.LOGIN_EVENT_REGISTERACCOUNT:
					{
						RecvRegisterAccount(m_bIsSucc);
						m_LoginState = LoginEventState.LOGIN_EVENT_NONE;
						m_bIsSucc = false;
					} break;
					case LoginEventState.LOGIN_EVENT_GETSERVERLST:
					{
	                    // Moves on to SELSRV in the same frame, so the next frame preselects the
	                    // saved server once the selection UI is open.
	                    m_LoginState = LoginEventState.LOGIN_EVENT_SELSRV;
	                    if (null != m_DynamicUI && m_DynamicUI.LoginUI != null)
	                    {
	                        m_DynamicUI.LoginUI.OpenSelectServerUI();
	                        m_DynamicUI.LoginUI.TweenAccountMgr(false, LOGIN_ALPHA_TIME);
	                        m_DynamicUI.LoginUI.TweenStartGroup(false, LOGIN_ALPHA_TIME);
	                    }
					} break;
					case LoginEventState.LOGIN_EVENT_SELSRV:
					{
	                    m_LoginState = LoginEventState.LOGIN_EVENT_NONE;
	                    // Preselects the remembered line only when the UI, the recent list and a
	                    // saved server name and gs id all exist; otherwise the state just returns
	                    // to NONE and the user chooses.
	                    if (null != m_DynamicUI && m_DynamicUI.LoginUI != null && null != m_DynamicUI.LoginUI.RecentSrvLst && !string.IsNullOrEmpty(SelSrvName) && !string.IsNullOrEmpty(SelLineGsId))
	                    {
	                        bool bFind = false;
	                        // Searches the recent list first and then every server's line list,
	                        // matching on LineGsId and stopping at the first hit; the line name is
	                        // taken from the UI entry, not from the saved value.
	                        foreach (LineInfoBaseUI vLineUI in m_DynamicUI.LoginUI.RecentSrvLst)
	                        {
	                            if (null == vLineUI) continue;

	                            if (null == vLineUI || null == vLineUI.EventScript || vLineUI.EventScript.LineGsId != SelLineGsId)
	                            {
	                                continue;
	                            }
	                            
	                            OnSelectServer(vLineUI, SelSrvName, vLineUI.EventScript.LineName, SelLineGsId, vLineUI.MainObj ? vLineUI.MainObj.transform : null);
	                            bFind = true;
	                            break;
	                        }

	                        if (!bFind)
	                        {
	                            foreach (SrvInfoBaseUI srvUI in m_DynamicUI.LoginUI.SrvLst)
	                            {
	                                if (null == srvUI || null == srvUI.LineLst) continue;

	                                foreach (LineInfoBaseUI vLineUI in srvUI.LineLst)
	                                {
	                                    if (null == vLineUI) continue;

	                                    if (null == vLineUI || null == vLineUI.EventScript || vLineUI.EventScript.LineGsId != SelLineGsId)
	                                    {
	                                        continue;
	                                    }

	                                    OnSelectServer(vLineUI, SelSrvName, vLineUI.EventScript.LineName, SelLineGsId, vLineUI.MainObj ? vLineUI.MainObj.transform : null);
	                                    bFind = true;
	                                    break;
	                                }

	                                if (bFind)
	                                {
	                                    break;
	                                }
	                            }
	                        }
	                    }
					} break;
						// Connects to the currently selected server and line in one step.
						case LoginEventState.LOGIN_EVENT_SELSRV_LOGIN:
						{
							m_LoginState = LoginEventState.LOGIN_EVENT_NONE;
							SelectServerLogin(SelSrvName, SelLineName, SelLineGsId);
						} break;
					case LoginEventState.LOGIN_EVENT_WAIT:
					{
						// Counts the delay set by OnLogin down by frame time and starts the socket
						// connect when it reaches zero; a delay that is not positive leaves the
						// state waiting here.
						if (m_fLoginTime > 0.0f)
						{
							m_fLoginTime -= Time.deltaTime;
							if (m_fLoginTime <= 0.0f)
							{
								m_LoginState = LoginEventState.LOGIN_EVENT_TRY_CONNECT;
								m_ClientNetwork.ConnectToServer();
							}
						}
					} break;
					case LoginEventState.LOGIN_EVENT_TRY_CONNECT:
					{
						// Checked every frame: once connected, the login message is sent and the
						// state waits for user info; if ClientNetwork reports it may try again,
						// the state goes back to NONE so the user can log in again.
						if (m_ClientNetwork.IsConnected())
						{
							m_LoginState = LoginEventState.LOGIN_EVENT_WAIT_USERINFO;
							SendLoginMsg();
						}
						else if(m_ClientNetwork.CanTryConnect())
						{
							ResetConnectEvent();
						}
					} break;
					case LoginEventState.LOGIN_EVENT_WAIT_USERINFO:
					{
						//等待账号信息
					} break;
					case LoginEventState.LOGIN_EVENT_CONNECTED_ALPHA:
					{
						// Fades the login UI over LOGIN_ALPHA_TIME; at 0.1 s remaining the alpha
						// is 3.33 × 0.1 ≈ 0.33.
						if (m_fLoginTime > 0.0f)
						{
							m_fLoginTime -= Time.deltaTime;
							if (m_fLoginTime <= 0.0f)
							{
								m_LoginState = LoginEventState.LOGIN_EVENT_CONNECTED;
						        if (null != m_DynamicUI)
                                {
                                    // Only the first login tears down the login UI, records memory
                                    // in KB and enters the main scene; a later login just reaches
                                    // CONNECTED.
                                    if (FirstLogin)
                                    {
                                        m_DynamicUI.DestroyAllUI(true);
                                        MemoryUseCheck.Instance.BeforeLoginMem = PlatformControl.GetTotalMemory()/1024;
                                        MemoryUseCheck.Instance.OutputMemLog();
                                        GameMainUILogic.EnterGameMainScene();
						            }
                                    m_LoginState = LoginEventState.LOGIN_EVENT_CONNECTED;
						        }
							}
							else 
							{
								//UI alpha
								if(null !=  m_DynamicUI.GetUIObj(GUIDefines.UI_ASSET_ID.LOGINMAIN))
								{
                                    SceneEventControl.RecursiveSetUIAlpha(m_DynamicUI.GetUIObj(GUIDefines.UI_ASSET_ID.LOGINMAIN), LOGIN_ALPHA_SPEED * m_fLoginTime);
								}
							}
						}
						else
						{
							// A fade time that is already zero or negative skips the fade and goes
							// straight to the connected handling.
							m_LoginState = LoginEventState.LOGIN_EVENT_CONNECTED;
							if (null != m_DynamicUI && FirstLogin)
                            {
					            m_DynamicUI.DestroyAllUI(true);
                                MemoryUseCheck.Instance.BeforeLoginMem = PlatformControl.GetTotalMemory()/1024;
                                MemoryUseCheck.Instance.OutputMemLog();
					            GameMainUILogic.EnterGameMainScene();						
					        }
						}
					} break;
	            }

                // Gateway errors are shown after the state switch so an error set by a callback or
                // by SelectServerLogin in this frame appears at once; MSG_ID_ERROR opens the
                // version update, any other id a two-second tip.
                if (MESSAGE_ID.NONE != m_GatewayErrorId)
                {
                    if (m_GatewayErrorId == MESSAGE_ID.MSG_ID_ERROR)
                    {
                        ConfigUpdate.Instance.ShowVersionUpdate();
                    }
                    else
                    {
                        MessageBox.Instance.CreateTipIdBox(m_GatewayErrorId, 2f);
                    }
                    m_GatewayErrorId = MESSAGE_ID.NONE;
                }
			}
			else//客户端正在尝试重连服务器
			{
                //重连超时
                if (m_ClientNetwork.IsConnectStateTimeout() ||
                    m_fReconnectTimeout < Time.realtimeSinceStartup)
                {
                    // Either the network reports its connect state timed out or the 20-second
                    // deadline passed; reconnect mode ends and, with the state at NONE, the switch
                    // below matches nothing and the next frame runs the normal branch.
                    AutoReconnect = false;
                    m_LoginState = LoginEventState.LOGIN_EVENT_NONE;
                }

				switch (m_LoginState)
	            {
					// On reconnect the login goes through AllChannelReConnect rather than
					// SendLoginMsg directly.
					case LoginEventState.LOGIN_EVENT_TRY_CONNECT:
					{
						if (m_ClientNetwork.IsConnected())
						{
							m_LoginState = LoginEventState.LOGIN_EVENT_WAIT_USERINFO;
							AllChannelReConnect();
						}
					} break;
					case LoginEventState.LOGIN_EVENT_WAIT_USERINFO:
					{
						//等待账号信息
					} break;
					// A successful reconnect skips the fade and the scene change; it only returns
					// to normal mode, queues the reconnect notice and runs the room check.
					case LoginEventState.LOGIN_EVENT_CONNECTED_ALPHA:
					{
						m_LoginState = LoginEventState.LOGIN_EVENT_CONNECTED;
						AutoReconnect = false;
						m_LoginErrorId = MESSAGE_ID.AUTO_RECONNECT_MSG;
						AutoReconnected();
					} break;
	            }
				
	            // The notice is shown for three seconds and cleared, so it appears once.
	            if (MESSAGE_ID.NONE != m_LoginErrorId)
	            {
					MessageBox.Instance.CreateTipIdBox(m_LoginErrorId, 3f);
	                m_LoginErrorId = MESSAGE_ID.NONE;
	            }	
			}
        }	
		
        //根据注册输入的检查结果设置注册按钮状态
        if (null != m_DynamicUI && m_DynamicUI.LoginUI != null)
        {
            // The register button is enabled only while all three register inputs have passed
            // their checks; this runs every frame outside the lock and in both branches.
            if (RegisterAccRight && RegisterPswRight && RegisterRePswRight)
            {
                m_DynamicUI.LoginUI.EnableRegisterBtn(true);
            }
            else
            {
                m_DynamicUI.LoginUI.EnableRegisterBtn(false);
            }
        }
    }

    // 尝试重连服务器
    public void TryAutoReconnect()
    {
        // Sets a deadline 20 seconds of realtime ahead and starts connecting right away; Update
        // then watches TRY_CONNECT in its reconnect branch. ClientNetwork must have been found by
        // Start.
        AutoReconnect = true;
        m_fReconnectTimeout = Time.realtimeSinceStartup + 20.0f;
        m_LoginState = LoginEventState.LOGIN_EVENT_TRY_CONNECT;
        m_ClientNetwork.ConnectToServer();
    }
    
    // 是否可以点击登录
	public bool CanClickLogin()
	{
		// A new login is only possible with a network component and an idle state machine.
		return (null != m_ClientNetwork && LoginEventState.LOGIN_EVENT_NONE == m_LoginState);
	}

    // 是否已连接到服务器
    public bool IsConnected()
    {
        // True only after the fade has finished or was skipped, not while waiting for user info.
        return (null != m_ClientNetwork && LoginEventState.LOGIN_EVENT_CONNECTED == m_LoginState);
    }

    //启动登录
    //bType 登录方式
    //szAccount：登录帐号，自己不知道账号获取用LOGIN_TYPE_IMMEDIATELY，
    //szPassword：登录密码，
    //lCharId：角色ID，调用入口：1.进入游戏界面，用lastCharId去查，如果不存在，用账号去查，Password找不到的话弹出帐号登录界面  
    public void OnStartLoginClick(LoginType bType, string szAccount, string szPassword, long lCharId = 0)
    {
        // Memory is recorded in KB before any check, so a blocked click still updates it.
        MemoryUseCheck.Instance.BeforeLoginMem = PlatformControl.GetTotalMemory()/1024;

        //登录间隔限制
        if(Time.realtimeSinceStartup < m_fLoginTickTime)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOGIN_LINK_LIMIT, 2f);
            return;
        }
        else
        {
            // Attempts are rate-limited: a click at 10.0 s blocks further clicks until 15.0 s, and
            // the window starts even when this attempt ends early below.
            m_fLoginTickTime = Time.realtimeSinceStartup + LOGIN_TICK_TIME;
        }

        // Offline mode or no reachable network sends the click to offline play and makes no
        // request.
        if (OfflinePlay.Offline)
        {
            if (null != m_OfflinePlay)
            {
                m_OfflinePlay.OnOfflineClick();
            }
        }
        else if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            if (null != m_OfflinePlay)
            {
                m_OfflinePlay.OnOfflineClick();
            }
        }
        else
        {
            // Params carries the gateway callback; an empty szOrderUrl at the end means no request
            // is sent.
            URLParams Params = new URLParams();
            string szOrderUrl = string.Empty;

            //ClientLogin.LoginType.LOGIN_TYPE_IMMEDIATELY 调用入口：1.进入游戏界面，用lastCharId去查，如果不存在，用账号去查，Password找不到的话弹出帐号登录界面
            if(bType == ClientLogin.LoginType.LOGIN_TYPE_IMMEDIATELY)
            {
                //条件1：已保存账号
                SaveUserData user = GetUserData(szAccount, lCharId);
                // No saved record for this account and character: query the region list when quick
                // start is allowed, otherwise show the account input and stop.
                if (null == user)
                {
                    //条件2：可以QuickStart,直接用Region查
                    if (GlobalValue.CanUseQuickStart())
                    {
                        szOrderUrl = CommonDefines.GetRegionURL();
                        Params.Callback = GetServerLstCallback;
                    }
                    //条件3：输入账号
                    else
                    {
                        //显示输入账号
                        GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.TweenAccountMgr(true, LOGIN_ALPHA_TIME);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.TweenStartGroup(false, LOGIN_ALPHA_TIME);
                        return;
                    }
                }
                else if(!string.IsNullOrEmpty(user._szServerName)
                && !string.IsNullOrEmpty(user._szLineName)
                && !string.IsNullOrEmpty(user._szLineGsId))
                {
                    //直接用密码登录，内部的密码成用于类账号匿名登录
                    if (!string.IsNullOrEmpty(user._szAccount)
                     && !string.IsNullOrEmpty(user._szPassword))
                    {
                        // A saved record with credentials switches to NORMAL so SendLoginMsg sends
                        // the password message; without credentials the type stays IMMEDIATELY and
                        // the passed account and password are used, falling back to a quick login
                        // when either is empty.
                        bType = ClientLogin.LoginType.LOGIN_TYPE_NORMAL;
                        szAccount = user._szAccount;
                        szPassword = user._szPassword;
                    }
                    szOrderUrl = CommonDefines.GetRegionURL();
                    Params.Callback = GetServerLstCallback;

                    // Restoring the saved server choice lets the server-list callback and the
                    // SELSRV state preselect it.
                    SelSrvName = user._szServerName; 
                    SelLineName = user._szLineName;
                    SelLineGsId = user._szLineGsId;
                }
                else
                {
                    // A saved record without full server info still queries the region list and
                    // logs an error.
                    szOrderUrl = CommonDefines.GetRegionURL();
                    Params.Callback = GetServerLstCallback;
                    ClientLog.Instance.LogErrorEx("======LOGIN_TYPE_IMMEDIATELY error! ServerIp is null.");
                }
            }
            else if (bType == ClientLogin.LoginType.LOGIN_TYPE_NORMAL)
            {
                szOrderUrl = CommonDefines.GetRegionURL();
                Params.Callback = GetServerLstCallback;
            }
            else if(bType == ClientLogin.LoginType.LOGIN_TYPE_CHANNEL)
            {
                // Besides the region query, the channel logic's invocation counter is increased
                // and logged on every channel attempt.
                szOrderUrl = CommonDefines.GetRegionURL();
                Params.Callback = GetServerLstCallback;

                //UC
                UcChannelLogic.Instance.m_InvokingUcCount++;
                ClientLog.Instance.LogErrorEx("InvokingUcCount: =========UcToLoginServer:========" + UcChannelLogic.Instance.m_InvokingUcCount);
            }
            else
            {
                // Any other type returns without touching the state or the pending credentials.
                return;
            }
            
            // Back to NONE so the later OnLogin call passes CanClickLogin.
            m_LoginState = LoginEventState.LOGIN_EVENT_NONE;

            // Internal and department builds skip the gateway and connect straight to a fixed
            // address and gs id, still keeping the credentials and login type for SendLoginMsg.
            if (CommonDefines.IsIntranetVersion())
            {
                m_szTemporaryAcc = szAccount;
                m_SzTemporaryPsw = szPassword;
                m_LoginType = bType;
                SelLineGsId = "10012";//内网 --测试公共区
                OnLogin("192.168.128.198", "8080", "test.dance.example");
            }
            else if (CommonDefines.IsVersionOfDepartmentVersion())
            {
                m_szTemporaryAcc = szAccount;
                m_SzTemporaryPsw = szPassword;
                m_LoginType = bType;
                SelLineGsId = "199640";//劲舞无双
                OnLogin("203.0.113.21", "8080", "m2.dance.example");
            }
            else if (!string.IsNullOrEmpty(szOrderUrl))
			{
				m_szTemporaryAcc = szAccount;
				m_SzTemporaryPsw = szPassword;
				m_LoginType = bType;
				
				// Only the gateway request is made here; the rest continues in
				// GetServerLstCallback and Update.
				SendMsgToGateway(szOrderUrl, Params);
			}	            
        }
    }

    // 发送网关消息
    public void SendMsgToGateway(string szUrl, URLParams Params)
    {
        // An empty URL or missing parameters make the call a no-op.
        if (string.IsNullOrEmpty(szUrl)
            || Params == null)
        {
            return;
        }

        HttpUtil.Instance.RequestUrl(szUrl, Params);
    }

    //解析网络区服的数据
    List<GameLineInfo> ParseLines(ArrayList LinesLst)
    {
        // Every line object becomes one GameLineInfo; a missing key or an unparsable value leaves
        // that field at its default, so "onlines": "1535" gives 1535 while "abc" leaves the count
        // untouched.
        List<GameLineInfo> LineLst = new List<GameLineInfo>();
        if (LinesLst == null) return LineLst;

        //解析数据
        //"gsId": "10002", //游戏服id
        //"name": "测试服2",//游戏服名字
        //"onlines": "1535",//在线人数
        //"state": 4,//游戏服状态       
        string szgsId = "gsId";
        string szname = "name";
        string szonlines = "onlines";
        string szstate = "state";
        string szisNewLine = "new";
        string szisRecommend = "recommend";
        foreach (Hashtable hashtable in LinesLst)
        {
            if (null == hashtable) continue;

            GameLineInfo vLine = new GameLineInfo();
            if (hashtable.ContainsKey(szgsId))
            {
                vLine.LineGsId = hashtable[szgsId].ToString();
            }
            if (hashtable.ContainsKey(szname))
            {
                vLine.LineName = hashtable[szname].ToString();
            }
            if (hashtable.ContainsKey(szonlines))
            {
                int onlines = 0;
                // MiniJSON numbers print back as text, so 4 becomes "4" and parses, while a
                // fractional value such as 4.5 fails Int32.TryParse.
                if (Int32.TryParse(hashtable[szonlines].ToString(), out onlines))
                    vLine.OnLinePlayerNum = onlines;
            }
            if (hashtable.ContainsKey(szstate))
            {
                int state = 0;
                if (Int32.TryParse(hashtable[szstate].ToString(), out state))
                    vLine.LineState = state;
            }
            if(hashtable.ContainsKey(szisNewLine))
            {
                bool isNew = false;
                // A JSON true prints as "True", which Boolean.TryParse accepts case-insensitively;
                // "1" or "yes" are not accepted.
                if (Boolean.TryParse(hashtable[szisNewLine].ToString(), out isNew))
                    vLine.IsNewLine = isNew;
            }
            if (hashtable.ContainsKey(szisRecommend))
            {
                bool isRecommend = false;
                if (Boolean.TryParse(hashtable[szisRecommend].ToString(), out isRecommend))
                    vLine.IsRecommend = isRecommend;
            }
            LineLst.Add(vLine);
        }

        return LineLst;
    }

    /// <summary>
    /// Builds one LoginServerInfo per object in the same way; the port only takes values that fit a
    /// 16-bit signed integer, up to 32767, and anything else leaves it unset.
    /// </summary>
    List<LoginServerInfo> ParseLoginSrv(ArrayList LoginSrvLst)
    {
        List<LoginServerInfo> LoginSrv = new List<LoginServerInfo>();
        if (LoginSrvLst == null) return LoginSrv;

        //解析数据
        //"ip": "172.26.0.99","port": 1025,"isOpen": true
        string szip = "ip";
        string szport = "port";
        string szisOpen = "isOpen";
        foreach (Hashtable hashtable in LoginSrvLst)
        {
            if (null == hashtable) continue;

            LoginServerInfo vLoginSrv = new LoginServerInfo();
            if (hashtable.ContainsKey(szip))
            {
                vLoginSrv.LoginSrvIp = hashtable[szip].ToString();
            }
            if (hashtable.ContainsKey(szport))
            {
                short port = 0;
                if (Int16.TryParse(hashtable[szport].ToString(), out port))
                    vLoginSrv.LoginSrvPort = port;
            }
            if (hashtable.ContainsKey(szisOpen))
            {
                bool isOpen = false;
                if (Boolean.TryParse(hashtable[szisOpen].ToString(), out isOpen))
                    vLoginSrv.LoginSrvIsOpen = isOpen;
            }

            LoginSrv.Add(vLoginSrv);
        }
        return LoginSrv;
    }

    // 向网关请求所有服务器信息回调方法
    public void GetServerLstCallback(HttpStatusCode statusCode, Hashtable tabel, ArrayList list)
    {
        // Runs under _LoginLock and only records results; Update opens the selection UI or shows
        // the error afterwards.
        lock(_LoginLock)
        {
            if (HttpStatusCode.OK == statusCode)//网关连接成功
            {
                //网关返回错误状态信息
                string szstatus = "status";
                // A non-zero numeric status marks a gateway-side failure and stops before the
                // server list is touched.
                if (tabel.ContainsKey(szstatus) && 0 != (double)tabel[szstatus])
                {
                    m_GatewayErrorId = MESSAGE_ID.GATEWAY_SERVER_EXCEPTION;
                    return;
                } 

                //服务器增加了强更功能，这里直接返回强更操作信息
                string szpack_addr = "pack_addr";
                // A pack_addr entry means a forced update: a non-empty value is passed to
                // ConfigUpdate as a force-update message and MSG_ID_ERROR makes Update open the
                // update UI; either way the login state does not advance.
                if (tabel.ContainsKey(szpack_addr))
                {
                    string ret = tabel[szpack_addr].ToString();
                    if (string.IsNullOrEmpty(ret))
                    {
                        m_GatewayErrorId = MESSAGE_ID.GATEWAY_SERVER_EXCEPTION;
                    }
                    else
                    {
                        ZenmeTec.SCCheckClientVersionMsg Msg = new ZenmeTec.SCCheckClientVersionMsg();
                        Msg.VersionType = ZenmeTec.VersionUpdateType.Force;
                        Msg.TipInfo = ret;
                        ConfigUpdate.Instance.Recv_CheckVersion(Msg, false);
                        m_GatewayErrorId = MESSAGE_ID.MSG_ID_ERROR;
                    }
                    
                    return;
                }

                //语音服务器ID
                //"soundServerId": "1"
                string szsoundServerId = "soundServerId";
                // The voice and picture upload server ids are stored globally whenever present,
                // even if no region list follows.
                if (tabel.ContainsKey(szsoundServerId))
                {
                    GlobalValue.VoiceUploadServerId = tabel[szsoundServerId].ToString();
                }
                //图片服务器ID
                //"picServerId": "3",
                string szpicServerId = "picServerId";
                if (tabel.ContainsKey(szpicServerId))
                {
                    GlobalValue.PictureUploadServerId = tabel[szpicServerId].ToString();
                }

                //网关连接成功
                //解析游戏服务器列表
                string szregionList = "regionList";
                string szwsName = "wsName";
                string szdomain = "domain";
                string szgameLines = "gameLines";
                string szloginServers = "loginServers";
                // The list is cleared and rebuilt only when the reply has a region list; otherwise
                // the previous list stays.
                if (null != m_GameServerLst && null != tabel && tabel.ContainsKey(szregionList))
                {
                    m_GameServerLst.Clear();

                    ArrayList RegionLst = (ArrayList)tabel[szregionList];
                    foreach (Hashtable hashtable in RegionLst)
                    {
                        if (null == hashtable) continue;
                        GameServerInfo server = new GameServerInfo();

                        //WsName
                        if (hashtable.ContainsKey(szwsName))
                        {
                            server.SrvName = hashtable[szwsName].ToString();
                        }
                        //domain
                        if (hashtable.ContainsKey(szdomain))
                        {
                            server.Domain = hashtable[szdomain].ToString();
                        }
                        //gameLines
                        if (hashtable.ContainsKey(szgameLines))
                        {
                            server.LineLst = ParseLines((ArrayList)hashtable[szgameLines]);
                        }
                        //loginServers
                        if (hashtable.ContainsKey(szloginServers))
                        {
                            server.LoginSrvLst = ParseLoginSrv((ArrayList)hashtable[szloginServers]);
                        }

                        //X1.0 and 2.0 刨除不同版本中的服务器
                        if (CommonDefines.IsX1ServerVersion() && !X1ServerDomain.CheckIn(server.Domain))
                        {
                            continue;
                        }

                        m_GameServerLst.Add(server);
                    }
                }
                
                {
                    // If the remembered server and line still exist in the new list, the line name
                    // is refreshed from the server data; a choice that no longer exists is left as
                    // it was.
                    GameServerInfo gs = GetGameServerInfo(SelSrvName);
                    if (null != gs)
                    {
                        GameLineInfo line = gs.GetGameLineInfo(SelLineGsId);
                        if (null != line)
                        {
                            SelLineName = line.LineName;
                            SelLineGsId = line.LineGsId;
                        }
                    }
                }

                // Update sees this on its next frame and opens the server selection.
                m_LoginState = LoginEventState.LOGIN_EVENT_GETSERVERLST;
            }
            else//网关连接超时
            {
                // A non-OK status is reported as a gateway timeout and the state stays where it
                // was.
                m_GatewayErrorId = MESSAGE_ID.GATEWAY_SERVER_TIMEOUT;
                return;
            }
        }        
    }
    
    // 排序：游戏服务器按在线人数排序
    public static int SortByOnlines(GameLineInfo a, GameLineInfo b)
    {
        // Ascending by online count: a negative result puts the line with fewer players first, so
        // 100 vs 250 gives -150.
        return a.OnLinePlayerNum - b.OnLinePlayerNum;
    }

    //选择服务器后登录
    public void SelectServerLogin(string szSrvName, string szLineName, string szGiId)
    {
        // The server has to exist and be open, and the chosen line has to be open too; otherwise
        // maintenance is reported through m_GatewayErrorId and nothing connects.
        GameServerInfo SrvInfo = GetGameServerInfo(szSrvName);
        if (null != SrvInfo && SrvInfo.IsOpen())
        {
            string szLineGsId = string.Empty;
            string szIp = string.Empty;
            string szPort = string.Empty;
            string szDomain = SrvInfo.Domain;
            //当前服务器中的在线区
            GameLineInfo Line = SrvInfo.GetGameLineInfo(szGiId);
            if (null != Line && Line.IsOpen())
            {
                //认为gsId是服务器唯一标识
                szLineGsId = Line.LineGsId;
                
                //一个服务器，一个端口，可能需要取消息
                List<LoginServerInfo> CanLoginSrvLst = SrvInfo.GetCanLoginSrv();
                // The login server is picked uniformly at random; Random.Range with int bounds
                // excludes the upper bound, so three servers give an index of 0, 1 or 2. With none
                // available, IP and port stay empty and OnLogin is still called with them.
                if (null != CanLoginSrvLst && CanLoginSrvLst.Count > 0)
                {
                    int RandomNum = UnityEngine.Random.Range(0, CanLoginSrvLst.Count);
                    szIp = CanLoginSrvLst[RandomNum].LoginSrvIp;
                    szPort = CanLoginSrvLst[RandomNum].LoginSrvPort.ToString();
                }
            }
            else
            {
                m_GatewayErrorId = MESSAGE_ID.SERVER_MAINTENANCE;
                return;
            }
            
            //赋值给当前项
            SelSrvName = szSrvName;
            // The stored gs id is the one from the server data, not necessarily the passed szGiId
            // string.
            SelLineName = szLineName;
            SelLineGsId = szLineGsId;

            OnLogin(szIp, szPort, szDomain);
        }
        else
        {
            m_GatewayErrorId = MESSAGE_ID.SERVER_MAINTENANCE;
        }
    }



    //点击登录按钮
	public void OnLogin(string szIp, string szPort, string szDomain)
	{
        //登录区间限制
        if(Time.realtimeSinceStartup < m_fConnectTickTime)
        {
            return;
        }
        else
        {
            m_fConnectTickTime = Time.realtimeSinceStartup + CONNECT_TICK_TIME;
        }

		if (!CanClickLogin())
        {
            return;
        }

		// With a live connection the WAIT delay is skipped and Update sends the login message on
		// its next frame.
		if(m_ClientNetwork.IsConnected())
		{
			m_LoginState = LoginEventState.LOGIN_EVENT_TRY_CONNECT;
		}
		else
		{
        	m_LoginState = LoginEventState.LOGIN_EVENT_WAIT;
		}
        m_fLoginTime = LOGIN_WAIT_TIME;
		
		// ConnectToServer runs from Update in a later frame, after the address, port and domain
		// set here.
		m_ClientNetwork.IPAddr = szIp;
		m_ClientNetwork.ServerPort = szPort;
		GlobalValue.Domain = szDomain;
	}

    // 点击登录按钮
    public void OnAccountLoginClick()
    {
		if( null == m_ClientNetwork || LoginEventState.LOGIN_EVENT_NONE != m_LoginState)
		{
			return;
		}
    }

    // 接收服务绑定输入的帐号回调
    public void Recv_BindUserName(ZenmeTec.SCBindUserNameMsg MsgData)
    {
        // The server asked to bind a name: the account input is shown prefilled with that name,
        // the server selection hidden and a bind-login tip displayed.
        if (null == MsgData) return;

        GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.TweenAccountMgr(true, LOGIN_ALPHA_TIME);

        GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.TweenStartGroup(false, LOGIN_ALPHA_TIME);

        GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.VisbleSelectSrv(false);

        //这个时候已经有选择的服务器
        GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.LoginAcc = MsgData.Name;

        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.BIND_LOGIN_ERROR, 3f);
    }

    // 发送快速登录消息
    private void Send_QuickLoginMsg()
    {
        // Sends a login without account or password, identified by device data and the selected gs
        // id.
        if (null == m_ClientNetwork)
        {
            return;
        }
		
		ZenmeTec.CSQuickLoginMsg sendMsg = new ZenmeTec.CSQuickLoginMsg();
		short type = ZenmeTec.CSMessageHelper.getMessageType(sendMsg.GetType());
		// When CommonHeader.CheckSendMsg refuses this message type with a 2-second argument, the
		// link-limit tip is shown and nothing is sent.
		if(!CommonHeader.CheckSendMsg(type, 2f))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOGIN_LINK_LIMIT, 2f);
			return;
		}

        sendMsg.FVal = GlobalValue.GameFValue;
		sendMsg.DeviceId = GetDeviceUniqueId();
		sendMsg.MacId = GetMacAddr();
		sendMsg.DeviceType = GetDeviceType();
		sendMsg.DeviceMode = GetDeciveDetailType();
		sendMsg.DeviceVersion = GetOSVersion();
        sendMsg.Device = PlatformControl.GetPlatformDeviceDesc();

        sendMsg.Version = "1.5.0.0";
        sendMsg.ResourceVersion = GlobalValue.DataVersion;
        sendMsg.GsId = SelLineGsId;
        m_ClientNetwork.StartSendMsg(sendMsg);
        ClientLog.Instance.LogWarning("Send QuickLoginMsg, GameFValue = " + sendMsg.FVal + ", DataVersion = " + sendMsg.ResourceVersion);
    }

    // 发送 -- 向服务器发送玩家帐号和密码内容信息
    private void Send_UserPasswordMsg(string szAcc, string szPsw)
    {
        // Sends the account and password together with the same device and version data as the
        // quick login.
        if (null == m_ClientNetwork)
        {
            return;
        }
		
		ZenmeTec.CSUserPasswdMsg sendMsg = new ZenmeTec.CSUserPasswdMsg();

		short type = ZenmeTec.CSMessageHelper.getMessageType(sendMsg.GetType());
		if(!CommonHeader.CheckSendMsg(type, 2f))
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOGIN_LINK_LIMIT, 2f);
			return;
		}

        sendMsg.FVal = GlobalValue.GameFValue;
        sendMsg.Name = szAcc;
        sendMsg.Passwd = szPsw;
		sendMsg.DeviceId = GetDeviceUniqueId();
		sendMsg.MacId = GetMacAddr();
		sendMsg.DeviceMode = GetDeciveDetailType();
		sendMsg.DeviceType = GetDeviceType();
		sendMsg.DeviceVersion = GetOSVersion();
        sendMsg.Device = PlatformControl.GetPlatformDeviceDesc();
        sendMsg.Version = "1.5.0.0";
        sendMsg.ResourceVersion = GlobalValue.DataVersion;
        sendMsg.GsId = SelLineGsId;
        // Any login after the first is flagged to the server as a reconnect.
        sendMsg.Reconnect = !FirstLogin;
        m_ClientNetwork.StartSendMsg(sendMsg);
        // The log line includes the account but not the password.
        ClientLog.Instance.LogWarning("Send CS_USER_PASSWD, Account = " + sendMsg.Name + ", GameFValue = " + GlobalValue.GameFValue + ", LineGsId = " + SelLineGsId + ", DataVersion = " + sendMsg.ResourceVersion);
    }
	
    //按渠道发送登录消息
    private void AllChannelSendLoginMsg()
    {
        // The first matching build check decides the channel; a build matching none of them sends
        // no login message.
        if(CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion())
        {
            UcChannelLogic.Instance.SendLoginMessage();
        }
        else if (CommonDefines.Is91IOSVersion() || CommonDefines.Is91AndroidVersion())
        {
            NOChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsPPIOSVersion())
        {
            PPChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsTBIOSVersion())
        {
            TbChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsPPSIOSVersion())
        {
            PPSChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsKWIOSVersion() || CommonDefines.IsKWAndroidVersion())
        {
            KWChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.Is91DJIOSVersion())
        {
            NODJChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsDownjoyAndroidVersion())
        {
            DownjoyChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsXiaoMiAndroidVersion())
        {
            XiaoMiChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsKKKWanAndroidVersion())
        {
            KKKWanChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsQiHoo360AndroidVersion())
        {
            QiHoo360ChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.Is3GAndroidVersion())
        {
            G3ChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsKuGouAndroidVersion())
        {
            KuGouChannelLogic.Instance.SendLoginMsg();
        }
        else if(CommonDefines.IsOppoAndroidVersion())
        {
            OppoChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsSouGouAndroidVersion())
        {
            SouGouChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsFeiLiuAndroidversion())
        {
            FeiLiuChannelLogic.Instance.SendLoginMsg();
        }
        else if (CommonDefines.IsZalteNoAndroidversion())
        {
            ZalteNoChannelLogic.Instance.SendLoginMsg();
        }
    }

    //发送登录消息
    private void SendLoginMsg()
    {
        // Called only once the socket is connected, from the TRY_CONNECT state or a reconnect;
        // IMMEDIATELY uses the password message when both temporary credentials are set and the
        // quick login otherwise.
        if (m_LoginType == LoginType.LOGIN_TYPE_IMMEDIATELY)
        {
            //自动使用账号登录
			if(!string.IsNullOrEmpty(m_szTemporaryAcc)
				&& !string.IsNullOrEmpty(m_SzTemporaryPsw))
			{
				Send_UserPasswordMsg(m_szTemporaryAcc, m_SzTemporaryPsw);
			}
			else
			{
            	Send_QuickLoginMsg();
			}
        }
        else if (m_LoginType == LoginType.LOGIN_TYPE_NORMAL)
        {
            Send_UserPasswordMsg(m_szTemporaryAcc, m_SzTemporaryPsw);
        }
        else if(m_LoginType == LoginType.LOGIN_TYPE_CHANNEL)
        {
            AllChannelSendLoginMsg();
        }
        else
        {
            // An unset login type shows a failure and returns before the data version check and
            // the reports below.
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOGIN_FAILD, 2.0f);
            return;
        }

        // 检查客户端更新数据
        ConfigUpdate.Instance.CheckDataVersionUpdate(false);

        //日志上报
        GameReport.ReportGameInfo("dance", GlobalValue.GameFValue,  GlobalValue.Domain);
        GameReport.ReportUMTrackOnStart();
    }

    //接受服务器返回的用户信息，确认登录成功，开始载入主界面
    public void OnRecv_UserInfo()
	{
		// Starts the 0.3-second fade handled by Update and clears offline mode; on the first login
		// the UI is destroyed here and the active notices are requested.
		m_LoginState = LoginEventState.LOGIN_EVENT_CONNECTED_ALPHA;
        m_fLoginTime = LOGIN_ALPHA_TIME;
        OfflinePlay.Offline = false;

        if (FirstLogin)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            NoticeLogic.Instance.Send_QueryActiveNotice();
        }
	}
	
	// 重置链接状态，使客户端可以尝试重连
	public void ResetConnectEvent()
	{
		// Returns the state machine to NONE so CanClickLogin allows another attempt.
		m_LoginState = LoginEventState.LOGIN_EVENT_NONE;
	}
	
	//外部调用，重置客户端连接
	public void ResetClientConnect()
	{
        // Switches to offline mode, stops any login state and closes the socket if there is one.
        OfflinePlay.Offline = true;
		m_LoginState = LoginEventState.LOGIN_EVENT_NONE;
		if( null != m_ClientNetwork)
		{
			m_ClientNetwork.CloseConnect();
		}
	}
	
	#region 上层界面相调方法
	
    //UI界面显示错误
    public bool AccountRight
    {
        get { return m_bIsAccountRight; }
        set { m_bIsAccountRight = value; }
    }

    public bool PasswordRight
    {
        get { return m_bIsPasswordRight; }
        set { m_bIsPasswordRight = value; }
    }

    public bool RegisterAccRight
    {
        get { return m_bRegisterAccRight; }
        set { m_bRegisterAccRight = value; }
    }

    public bool RegisterPswRight
    {
        get { return m_bRegisterPswRight; }
        set { m_bRegisterPswRight = value; }
    }
    
    public bool RegisterRePswRight
    {
        get { return m_bRegisterRePswRight; }
        set { m_bRegisterRePswRight = value; }
    }

    public void CheckAccountCallback(HttpStatusCode statusCode, Hashtable tabel, ArrayList list)
    {
        // Only a valid value of exactly "Y" counts as success; a null table returns without
        // changing the state, so Update never sees a result.
        lock(_LoginLock)
        {
            if (null == tabel) return;

            m_bIsSucc = false;
            string szvalid = "valid";
            if (tabel.ContainsKey(szvalid))
            {
                m_bIsSucc = tabel[szvalid].ToString() == "Y" ? true : false;
            }
            m_LoginState = LoginEventState.LOGIN_EVENT_CHECKACCOUNT;
        }
    }

    /// <summary>
    /// A failed check shows the already-registered error and marks the account as not usable.
    /// </summary>
    public void RecvCheckAccount(bool bIsSucc)
    {
        if (bIsSucc)
        {
            AccountRight = true;
        }
        else
        {
            ShowError(REGISTER_ERROR_CODE.Registered);
            AccountRight = false;
        }
    }

    public void ShowError(REGISTER_ERROR_CODE eCode)
    {
        if (null != m_DynamicUI && m_DynamicUI.LoginUI != null)
        {
            m_DynamicUI.LoginUI.ShowError(eCode);
        }
    }

    /// <summary>
    /// Rejects an empty account, an empty password or confirmation, and two passwords that differ,
    /// each with its own tip, before any request is made.
    /// </summary>
    public void RegisterAccount(string szAccount, string szPassword, string szRePassword)
    {
        //账号非空
        if (string.IsNullOrEmpty(szAccount))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACCOUNT_EMPTY, 2f);
            return;
        }
        //密码非空
        if (string.IsNullOrEmpty(szPassword)
         || string.IsNullOrEmpty(szRePassword))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSWORD_EMPTY, 2f);
            return;
        }
        //两次输入密码一致
        if (szPassword != szRePassword)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSWORD_DIFFER, 2f);
            return;
        }

        // Kept so a successful registration can log straight in with the same credentials.
        m_szTemporaryAcc = szAccount;
        m_SzTemporaryPsw = szPassword;

        // Both values are percent-escaped for the query string, so "a&b" becomes "a%26b"; the
        // password is sent as its own confirmation because the two were checked to be equal.
        string szEscAccount = Uri.EscapeDataString(szAccount);
        string szEscPassword = Uri.EscapeDataString(szPassword);
        string szUrl = "http://passport.game.example/user/lpRegister?name=" + szEscAccount + "&password=" + szEscPassword + "&repassword=" + szEscPassword + "&user_agree=1&needCaptcha=N&f=" + GlobalValue.GameFValue;
        //请求链接
        URLParams Params = new URLParams();
        Params.Callback = RegisterAccountCallback;
        HttpUtil.Instance.RequestUrl(szUrl, Params);
    }

    public void RegisterAccountCallback(HttpStatusCode statusCode, Hashtable tabel, ArrayList list)
    {
        // Records the result under the lock and lets Update call RecvRegisterAccount; a null table
        // leaves the state unchanged.
        lock(_LoginLock)
        {
            if (null == tabel) return;

            m_bIsSucc = false;
            string szResult = "result";
            //{"result":true,"msg":""}
            if (tabel.ContainsKey(szResult))
            {
                m_bIsSucc = tabel[szResult].ToString() == "true" ? true : false;
            }
            m_LoginState = LoginEventState.LOGIN_EVENT_REGISTERACCOUNT;
        }
    }

    public void RecvRegisterAccount(bool bIsSucc)
    {
        if (bIsSucc)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.REGISTER_SUCC, 2f);
            // Success starts a normal login with the registered credentials and no character id.
            OnStartLoginClick(LoginType.LOGIN_TYPE_NORMAL, m_szTemporaryAcc, m_SzTemporaryPsw,0);
        }
        else
        {
            //帐号已经被注册
            ShowError(REGISTER_ERROR_CODE.Registered);
        }
    }

    /// <summary>
    /// Moves the login UI to the given position over 0.5 seconds, or back to its stored account
    /// position when deselected.
    /// </summary>
    public void OnSelect(bool bIsSelect, Vector3 MovePos)
    {
        if (null == m_DynamicUI || m_DynamicUI.LoginUI == null) { return; }

        if (bIsSelect)
        {
            m_DynamicUI.LoginUI.MoveUI(new Vector3(MovePos.x, MovePos.y, MovePos.z), 0.5f);
        }
        else
        {
            m_DynamicUI.LoginUI.MoveUI(m_DynamicUI.LoginUI.AccountMgrOldPos, 0.5f);
        }
    }

    /// <summary>
    /// Remembers the chosen role and enables the role confirm button.
    /// </summary>
    public void OnSelectRole(long lCharId, Vector3 vPos)
    {
        if (null != m_DynamicUI && m_DynamicUI.LoginUI != null)
        {
            m_DynamicUI.LoginUI.SetSelectBackPos(vPos);
            m_DynamicUI.LoginUI.SetSelectRoleOkBtnState(true);
        }

        m_lSelectRoleId = lCharId;
    }

    /// <summary>
    /// Highlights the chosen line, enables the server confirm button and stores the choice that the
    /// login messages and SaveLastServerInfo use.
    /// </summary>
    public void OnSelectServer(LineInfoBaseUI BaseUI, string szServerName, string szLineName, string szGsId, Transform transRoot)
    {
        if (null != m_DynamicUI && m_DynamicUI.LoginUI != null)
        {
            m_DynamicUI.LoginUI.SetSelectServer(BaseUI);
            m_DynamicUI.LoginUI.SetSelectServerOkBtnState(true);
        }

        SelSrvName = szServerName;
        SelLineName = szLineName;
        SelLineGsId = szGsId;
    }

    public static string Account
    {
        get {return m_szAccount;}
        set { m_szAccount = value; }
    }

    public static string Password
    {
        get { return m_szPassword; }
        set { m_szPassword = value; }
    }

    // 确认切换帐号之后，把临时账号密码，赋值之前存储的账号密码下
	public void SynchroAccAndPsw()
	{
		// Copies the pending credentials into the static Account and Password, which SetUserInfo
		// writes into the saved record.
		Account = m_szTemporaryAcc;
		Password = m_SzTemporaryPsw;
	}

    // 开发阶段存储用户仍然使用账号密码登录
    public string TemporaryAcc
    {
        get { return m_szTemporaryAcc; }
        set { m_szTemporaryAcc = value; }
    }

    public string TemporaryPsw
    {
        get { return m_SzTemporaryPsw; }
        set { m_SzTemporaryPsw = value; }
    }

    public LoginType eLoginType
    {
        get { return m_LoginType; }
        set { m_LoginType = value; }
    }
    
    public void Quit(bool b)
    {
        Application.Quit();
    }

	#endregion
}
