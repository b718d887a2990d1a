/*
 * Keeps a single game-server socket connection running inside a Unity component and routes every
 * received message to the client's feature singletons. Each frame, Update counts down any pending
 * forced restart and retries or re-establishes the connection. Once role info has arrived, it also
 * sends a ping every five seconds. It closes the socket after about sixty seconds without a
 * received message, or when the device loses internet, and shows at most one queued disconnect
 * tip. It then drains the socket's queue through ProcessMsg, which refreshes the liveness timer,
 * logs each message and switches on its type. Server tip codes become text through Recv_SystemInfo
 * and MakeSystemInfo2.
 */
using UnityEngine;
using Thrift.Protocol;
using System;

/// <summary>
/// All timers and flags below are plain instance fields touched from Update and the methods it
/// calls. ProcessMsg is only reached from the loop at the end of Update, so every message handler
/// runs after that frame's connection checks have already set flags such as OfflinePlay.Offline or
/// m_CanPingCheck.
/// </summary>
public class ClientNetwork : MonoBehaviour
{
    /// <summary>
    /// Null until ConnectToServer first runs. While it is null, the query methods return false,
    /// StartSendMsg and CloseConnect do nothing, and Update stops right after the version
    /// countdown. Every ConnectToServer call replaces it with a new client, closing the previous
    /// one first.
    /// </summary>
    private ZenmeTec.SocketClient m_SocketClient;
    /// <summary>
    /// These four references are looked up once in Start by fixed scene paths and stay null if an
    /// object or component is missing. Several message cases check m_MusicDemoMain, m_PlayerControl
    /// or m_PlayerChat for null before use and silently drop the message when it is absent.
    /// </summary>
    private MusicDemoMain m_MusicDemoMain;
    private PlayerControl m_PlayerControl;
    private ClientLogin m_ClientLogin;

    private PlayerChat m_PlayerChat;

    /// <summary>
    /// Gates both the receive timeout and the periodic ping in Update. It becomes true only when
    /// the role info message arrives, and goes back to false when the receive timeout closes the
    /// socket. After such a timeout no pings are sent and no further timeout can fire until role
    /// info is received again.
    /// </summary>
    private bool m_CanPingCheck = false;
    private DateTime m_LastRecvMsgTime;

    /// <summary>
    /// Seconds of frame time left before the server is considered silent. The starting -1 never
    /// triggers a close: the check is gated by m_CanPingCheck, which the role info case sets only
    /// after ProcessMsg has already put this to 60. Example: with messages arriving every 10
    /// seconds the value falls from 60 to about 50 and is reset, so the socket stays open.
    /// </summary>
    private float m_fRecvPingTime = -1;
    /// <summary>
    /// Absolute Time.realtimeSinceStartup at which the next ping is due; a value of zero or below
    /// disables sending. Login success and role info both set it five seconds ahead, and each sent
    /// ping pushes it another five seconds forward.
    /// </summary>
    private float m_fSendPingTime = -1;
    /// <summary>
    /// Minimum realtime spacing between reconnect attempts made after a connection timeout; it is
    /// added to the current realtime to form m_fAutoReconnectTime.
    /// </summary>
    private const float RECONNECT_TIME = 30.0f;
    /// <summary>
    /// Value the receive countdown is reset to on each received message. It is decremented with
    /// Time.deltaTime, so it tracks scaled frame time rather than wall-clock time.
    /// </summary>
    private const float PING_DISCONNECT_TIME = 60;
    /// <summary>
    /// Interval between client pings, added to realtimeSinceStartup both for the first ping after
    /// login and for each following one.
    /// </summary>
    private const float SEND_PING_TIME = 5.0f;
    /// <summary>
    /// Defaults to the GAME_SERVER_HOST environment variable when set, otherwise the loopback
    /// address. The initializer runs once when the component is constructed, so after that only the
    /// IPAddr setter can change the host.
    /// </summary>
    private string m_strIPAddr = Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "127.0.0.1";

    public string IPAddr
    {
        get { return m_strIPAddr; }
        // Empty strings are ignored, so the previous address stays in effect. The value's Length
        // is read without a null check, so callers must pass a non-null string. The new address
        // takes effect at the next ConnectToServer call, the only place the host is read.
        set
        {
            if (value.Length > 0)
            {
                m_strIPAddr = value;
            }
        }
    }

    /// <summary>
    /// The port is kept as a string and passed unchanged to the socket client constructor. It
    /// defaults to GAME_SERVER_PORT or 7070, and its setter likewise ignores empty strings.
    /// </summary>
    private string m_strServerPort = Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "7070";

    public string ServerPort
    {
        get { return m_strServerPort; }
        set
        {
            if (value.Length > 0)
            {
                m_strServerPort = value;
            }
        }
    }

    public bool m_bLoad = false;

    /// <summary>
    /// Update sets this back to true on every frame in which the socket is connected. It is cleared
    /// whenever this class queues a disconnect tip or closes the socket itself, so one
    /// disconnection produces at most one DISCONNECT_SERVER tip from the disconnected-state branch.
    /// </summary>
    private bool m_bCanShowDisconnect;
    // 能否显示重连过程中丢失连接的提示语
    public bool CanShowDisconnect
    {
        get { return m_bCanShowDisconnect; }
        set { m_bCanShowDisconnect = value; }
    }

    /// <summary>
    /// Countdown length in seconds for the forced restart. It starts at 5 and is overwritten by
    /// every ShowVersionErrorMsg call, so the re-arm after a reboot uses the last requested
    /// duration.
    /// </summary>
    private float m_fCheckVersionLimitTime = 5.0f;
    /// <summary>
    /// Realtime before which no new timeout reconnect is attempted. Update zeroes it on every
    /// connected frame, so the first timeout after a working connection retries at the next
    /// one-second check.
    /// </summary>
    private float m_fAutoReconnectTime;
    /// <summary>
    /// Throttles the disconnected-state checks to roughly once per second. It starts at 0, so on
    /// the first disconnected frame it already drops below zero and the checks run immediately.
    /// </summary>
    private float m_fCheckDisconnectTime;
    /// <summary>
    /// Realtime at which the next internet reachability test is due. Starting at 0 makes the first
    /// connected frame run the test.
    /// </summary>
    private float m_fTickNetTime;
    /// <summary>
    /// Tip waiting to be shown at the end of the connection section of Update; NONE means nothing
    /// is pending. Several assignments within one frame collapse into a single box.
    /// </summary>
    private MESSAGE_ID m_eErrorMsgId;

    /// <summary>
    /// Remaining seconds of the forced-restart countdown, decreased only while m_bCheckVersionStart
    /// is true.
    /// </summary>
    private float m_fCheckVersionTimeLeft;
    private bool m_bCheckVersionStart;
    #region MonoBehaviour
    void Start()
    {
        // GameObject.Find with a leading slash matches from the root of the hierarchy, so each
        // lookup depends on the exact scene layout under /CommonScript. A missing object leaves
        // the related field null without an error.
        GameObject GameLogic = GameObject.Find("/CommonScript/GameLogic");

        if (null != GameLogic)
        {
            m_MusicDemoMain = GameLogic.GetComponent<MusicDemoMain>();
            m_PlayerControl = GameLogic.GetComponent<PlayerControl>();
        }

        GameObject ClientScript = GameObject.Find("/CommonScript/ClientNetwork");

        if (null != ClientScript)
        {
            m_ClientLogin = ClientScript.GetComponent<ClientLogin>();
        }

        GameObject ChatScript = GameObject.Find("/CommonScript/Chat");
        if (null != ChatScript)
        {
            m_PlayerChat = ChatScript.GetComponent<PlayerChat>();
        }

        // Arms the countdown at its default length without starting it; only ShowVersionErrorMsg
        // sets the start flag.
        m_fCheckVersionTimeLeft = m_fCheckVersionLimitTime;
        m_bCheckVersionStart = false;
    }

    /// <summary>
    /// 显示版本错误，待检查更新提示框
    /// </summary>
    /// <param name="MsgID"></param>
    /// <param name="fTime"></param>
    public void ShowVersionErrorMsg(MESSAGE_ID MsgID, float fTime)
    {
        // The given duration becomes the new countdown length, the connection is closed through
        // the global instance manager, and a tip with the same duration is shown.
        // CheckVersionErrorMsgUpdate then reboots the application once that many seconds of frame
        // time have passed. Example: a server exit message with RemainTimes 10 closes the
        // connection now and restarts about ten seconds later.
        m_fCheckVersionLimitTime = fTime;
        m_fCheckVersionTimeLeft = m_fCheckVersionLimitTime;
        m_bCheckVersionStart = true;
        GlobalScriptInstanceMgr.Instance._NetWork.CloseConnect();
        MessageBox.Instance.CreateTipIdBox(MsgID, fTime);
    }

    private void CheckVersionErrorMsgUpdate()
    {
        // Runs every frame from Update. Example: with fTime 5 at 60 frames per second, about 300
        // frames each subtract 1/60 until the value reaches zero. A duration of zero or less
        // reboots on the very next frame.
        if (m_bCheckVersionStart)
        {
            m_fCheckVersionTimeLeft -= Time.deltaTime;
            if (m_fCheckVersionTimeLeft <= 0.0)
            {
                // After the reboot call the countdown is re-armed and stopped, so it does not fire
                // again if the application keeps running.
                PlatformControl.ReBootApplication();
                m_fCheckVersionTimeLeft = m_fCheckVersionLimitTime;
                m_bCheckVersionStart = false;
            }
        }
    }

    private bool CanAutoReconnect()
    {
        // Automatic reconnection is allowed only outside the dance room, and only when offline
        // play still holds avatar data from the last online session. Otherwise a disconnection
        // leads to the tip path instead.
        return (!MusicDemoMain.InDanceRoom) && GlobalScriptInstanceMgr.Instance._OfflinePlay.IsHaveLastOnlineAvatarData();
    }

    void Update()
    {
        // Called before the null check so a forced restart still counts down when no socket client
        // exists.
        CheckVersionErrorMsgUpdate();
        if (null == m_SocketClient)
        {
            return;
        }

        // 重新连接服务器
        if (m_SocketClient.ClientConnectState == ZenmeTec.EClientConnectState.CONNECT_STATE_DO_TRY_CONNECT)
        {
            // While the socket client reports this state, a connection attempt is started every
            // frame until the state changes.
            m_SocketClient.TryConnect();
        }

        // 连接断掉后重连服务器
        if (!m_SocketClient.IsConnected())
        {
            m_fCheckDisconnectTime -= Time.deltaTime;
            if (m_fCheckDisconnectTime < 0)
            {
                // Re-arming to one second limits the two recovery branches below to about one run
                // per second. The first branch covers a socket that lost its link while its state
                // still reads CONNECTED and the login component believes it is connected. The
                // second covers an attempt that ended in CONNECT_STATE_TIME_OUT. Any other state
                // does nothing here.
                m_fCheckDisconnectTime = 1.0f;
                // 服务器主动断开连接或者因为切换场景断开连接
                // 用以更新服务器列表等等功能
                if (m_SocketClient.ClientConnectState == ZenmeTec.EClientConnectState.CONNECT_STATE_CONNECTED && m_ClientLogin.IsConnected())
                {
                    // 舞房内不自动断线重连
                    if (CanAutoReconnect())
                    {
                        // Reconnection is handed to the login component; the socket client state
                        // is left as it is.
                        m_ClientLogin.TryAutoReconnect();
                    }
                    else if (CanShowDisconnect)
                    {
                        // Without auto reconnect the game drops to offline play and queues the
                        // disconnect tip. Clearing CanShowDisconnect keeps this from repeating
                        // every second until a connected frame sets it again.
                        OfflinePlay.Offline = true;
                        CanShowDisconnect = false;
                        m_eErrorMsgId = MESSAGE_ID.DISCONNECT_SERVER;
                    }
                }
                else if (m_SocketClient.ClientConnectState == ZenmeTec.EClientConnectState.CONNECT_STATE_TIME_OUT && CanAutoReconnect())
                {
                    // 手机无网络的情况下不自动断线重连
                    if (m_fAutoReconnectTime < Time.realtimeSinceStartup && Application.internetReachability != NetworkReachability.NotReachable)
                    {
                        // Example: a timeout noticed at realtime 100 s with the deadline at 0
                        // retries immediately and sets the next allowed attempt to 130 s, so the
                        // checks from 101 to 129 s skip. No attempt is made while the device
                        // reports no internet, and the deadline is not moved then, so a retry
                        // happens at the first check after the network returns.
                        m_fAutoReconnectTime = Time.realtimeSinceStartup + RECONNECT_TIME;
                        m_ClientLogin.TryAutoReconnect();
                    }
                }
            }
        }
        else
        {
            // Holds the absolute realtimeSinceStartup, which is compared below with the absolute
            // deadlines m_fSendPingTime and m_fTickNetTime.
            float delta = Time.realtimeSinceStartup;

            if (m_CanPingCheck)
            {
                // The countdown runs on scaled frame time and is refilled by every received
                // message. The Offline check stops a second close once the game is already
                // offline.
                m_fRecvPingTime -= Time.deltaTime;
                if (m_fRecvPingTime <= 0.0f && !OfflinePlay.Offline)
                {
                    // On timeout the socket is closed, offline play starts, the tip is queued
                    // once, and ping checking stops until role info is received again.
                    m_SocketClient.Close();
                    OfflinePlay.Offline = true;
                    CanShowDisconnect = false;
                    m_CanPingCheck = false;
                    m_eErrorMsgId = MESSAGE_ID.DISCONNECT_SERVER;

                    ClientLog.Instance.LogError("Ping timeout, Close network at time : " + GlobalValue.ServerSysTime.ToString());
                }

                // Example: role info at realtime 20 s sets the due time to 25 s; the first frame
                // after 25 s sends a ping and moves the due time to about 30 s. The ping goes
                // through StartSendMsg, so it is dropped if the socket has disconnected.
                if (m_fSendPingTime > 0.0f && delta > m_fSendPingTime)
                {
                    m_fSendPingTime = delta + SEND_PING_TIME;
                    ZenmeTec.CSClientPingMsg cs = new ZenmeTec.CSClientPingMsg();
                    StartSendMsg(cs);
                }
            }

            // Reachability is tested about once per realtime second rather than every frame.
            if (delta >= m_fTickNetTime)
            {
                m_fTickNetTime = delta + 1.0f;
                if (Application.internetReachability == NetworkReachability.NotReachable)
                {
                    // Only the first detection closes the socket and queues the tip. Offline is
                    // set afterwards in either case, so repeated checks stay quiet.
                    if (!OfflinePlay.Offline)
                    {
                        m_SocketClient.Close();
                        CanShowDisconnect = false;
                        m_eErrorMsgId = MESSAGE_ID.DISCONNECT_SERVER;
                        ClientLog.Instance.LogError("Close socket : No Internet !!!");
                    }
                    OfflinePlay.Offline = true;
                }
            }

            // 断线重连完成之后重置对应参数
            CanShowDisconnect = true;
            // Zeroing the retry deadline means a later timeout retries at the next one-second
            // check instead of waiting out an old 30-second window.
            m_fAutoReconnectTime = 0.0f;
        }

        if (m_eErrorMsgId != MESSAGE_ID.NONE)
        {
            // The pending tip is shown for 3 seconds and then cleared, so at most one disconnect
            // box is raised per frame.
            MessageBox.Instance.CreateTipIdBox(m_eErrorMsgId, 3.0f);
            m_eErrorMsgId = MESSAGE_ID.NONE;
        }

        // Starts the timing window for the slow-processing warning; the window covers
        // HandleReceiveMsgs as well as every handler. Message handling runs on every frame that
        // has a socket client, whether or not the socket is currently connected.
        float fTime1 = Time.realtimeSinceStartup;
        // 处理消息队列
        m_SocketClient.HandleReceiveMsgs();
        // The count is read once before the loop, so the loop runs at most that many times this
        // frame.
        int nHandleCount = m_SocketClient.GetHandleMsgCount();
        ZenmeTec.ThriftSCMessage msg;
        for (int i = 0; i < nHandleCount; ++i)
        {
            // 收取要处理的消息
            msg = m_SocketClient.PopHandleMsg();
            // A null pop ends the loop early, even if the count said more messages were waiting.
            if ( null == msg )
                break;

            // 处理消息
            ProcessMsg(msg);
        }
        
        // The check uses realtime, so a slow batch is reported even when scaled time is paused.
        // Only a log line is written; nothing is interrupted.
        if( Time.realtimeSinceStartup - fTime1 > 5.0f )
        {
            ClientLog.Instance.LogError("Process Msg Time > 5f");
        }
    }
    #endregion

    #region Network
    /// <summary>
    /// This is the only place a socket client is created, so network features stay inactive until
    /// it runs. The local copy lets DNS resolution replace the host for this attempt without
    /// changing the stored IPAddr.
    /// </summary>
    public void ConnectToServer()
    {
        string IPAddr = this.IPAddr;

        // Host names are resolved only in builds where this check holds. Other builds pass the
        // stored string to the socket client as it is.
        if (CommonDefines.IsVersionOfDepartmentVersion())
        {
            try
            {
                System.Net.IPHostEntry host = System.Net.Dns.GetHostEntry(IPAddr);
                if (null != host)
                {
                    // The first resolved address is used. A lookup failure or an empty address
                    // list throws; the catch logs it, and the original host string is kept for the
                    // connection.
                    IPAddr = host.AddressList[0].ToString();
                }
            }
            catch (Exception e)
            {
                ClientLog.Instance.LogError("Resolve host failed : " + e.Message);
            }
        }
        
        // Both branches construct a fresh client. The null check only decides whether an old one
        // has to be closed first, so repeated calls never keep two clients open.
        if (null == m_SocketClient)
        {
            m_SocketClient = new ZenmeTec.SocketClient(IPAddr, ServerPort);
        }
        else
        {
            m_SocketClient.Close();
            m_SocketClient = new ZenmeTec.SocketClient(IPAddr, ServerPort);
        }

        // If the new client is not yet connected, its address status is reset before the first
        // attempt. Further attempts come from Update whenever the client reports the try-connect
        // state.
        if (!m_SocketClient.IsConnected())
        {
            m_SocketClient.ResetServerAddressStatus();
            m_SocketClient.TryConnect();
        }
    }

    // 关闭与服务器的连接
    public void CloseConnect()
    {
        // Only closes the socket and keeps the client object. IsConnected and
        // IsConnectStateTimeout keep querying it, and Update keeps running its recovery checks on
        // it.
        if (null == m_SocketClient)
            return;

        m_SocketClient.Close();
    }

    // 能否重连服务器
    public bool CanTryConnect()
    {
        // Without a client the answer is false, so callers cannot start a retry before
        // ConnectToServer has run once.
        if (null == m_SocketClient)
        {
            return false;
        }

        return m_SocketClient.CanTryConnect();
    }

    // 服务器是否连接中
    public bool IsConnected()
    {
        if (null == m_SocketClient)
            return false;
        return m_SocketClient.IsConnected();
    }

    // 服务器是否超时，或网络异常
    public bool IsConnectStateTimeout()
    {
        if (null == m_SocketClient)
            return false;
        // True only for the timeout state, not for other disconnected states. The same state is
        // what enables the timed reconnect branch in Update.
        return m_SocketClient.ClientConnectState == ZenmeTec.EClientConnectState.CONNECT_STATE_TIME_OUT;
    }

	public void StartSendMsg(TBase msgContent)
	{
		// Messages are dropped silently when there is no client or it is not connected. Nothing is
		// queued for later, so anything sent while disconnected has to be sent again after
		// reconnecting.
		if (null == m_SocketClient || !m_SocketClient.IsConnected())
			return;

        // Every outgoing message, including periodic pings, is logged with the server clock and
        // its ToString text before it is sent.
        ClientLog.Instance.LogErrorEx("send msg at time " + GlobalValue.ServerSysDateTime.ToString("HHmmss") + " : " + msgContent.ToString());

		m_SocketClient.SendMessage(msgContent);
	}

	private void ProcessMsg(ZenmeTec.ThriftSCMessage thriftMsg)
    {
		TBase Msg = thriftMsg.getContent();
		// An empty payload returns before the liveness timer is touched, so it does not count as
		// server activity.
		if (null == Msg)
			return;

        m_fRecvPingTime = PING_DISCONNECT_TIME;// 收到任意消息重置收发Ping检查时间
        if (CommonDefines.IsDevVersion())
        {
            // Only dev builds record the local time of the last received message.
            m_LastRecvMsgTime = DateTime.Now;
        }

        // The type code drives both the logging choice below and the dispatch switch. Types
        // without a case, and cases that only break, are still logged and still refresh the
        // liveness timer.
        int msgType = thriftMsg.GetMsgType();
        // 含令牌或Cookie的消息不记录内容
        if (msgType == (int)MESSAGE_TYPE.ID_SC_TokenMsg || msgType == (int)MESSAGE_TYPE.ID_SCSetCookieMsg)
        {
            ClientLog.Instance.LogErrorEx("Recv msg : " + Msg.GetType().Name);
        }
        else
        {
            ClientLog.Instance.LogErrorEx("Recv msg : " + Msg.ToString());
        }

		// Each case casts Msg to the concrete type it expects. A mismatch throws
		// InvalidCastException, which leaves ProcessMsg and ends the Update loop for the rest of
		// that frame.
		switch (msgType)
		{
            case (int)MESSAGE_TYPE.ID_SC_TokenMsg:
                {//360安全插件：快速友游
                    // The branch that runs depends on the build checks in CommonDefines. Each
                    // branch passes the token fields on only when every field it uses is
                    // non-empty. In all other builds this message is only logged, by type name.
                    if (CommonDefines.IsKKKWanAndroidVersion())
                    {
                        ZenmeTec.SCLocalTokenMsg ResponseData = (ZenmeTec.SCLocalTokenMsg)Msg;
                        string clientSecret = ResponseData.ClientSecret;
                        string token = ResponseData.Token;
                        string uid = ResponseData.UserId;

                        if (!string.IsNullOrEmpty(token) &&
                            !string.IsNullOrEmpty(clientSecret) &&
                            !string.IsNullOrEmpty(uid))
                        {
                            KKKWanChannelLogic.Instance.KKKSetToken(clientSecret, token, uid);
                        }
                    }
                    else if (CommonDefines.IsQiHoo360AndroidVersion())
                    {
                        ZenmeTec.SCLocalTokenMsg ResponseData = (ZenmeTec.SCLocalTokenMsg)Msg;
                        string ClientToken = ResponseData.Token;
                        string Uid = ResponseData.UserId;

                        if (!string.IsNullOrEmpty(ClientToken) &&
                            !string.IsNullOrEmpty(Uid))
                        {
                            QiHoo360ChannelLogic.Instance.ClientToken = ClientToken;
                            QiHoo360ChannelLogic.Instance.Userid = Uid;
                            QiHoo360ChannelLogic.Instance.SetToken();
                        }
                    }
                }
                break;
			case (int)MESSAGE_TYPE.ID_SC_RoleInfo:
				{
					// Role info marks the client as online: the account is saved locally first,
					// offline play is switched off, and pinging is enabled with the first ping
					// five seconds later. ProcessMsg has already set the receive countdown to 60
					// by this point, so the timeout check starts from a full window.
					m_ClientLogin.SynchroAccAndPsw();	// 本地保存帐户，避免到登陆界面再次登陆又重新生成帐号

					OfflinePlay.Offline = false;
                    m_fSendPingTime = Time.realtimeSinceStartup + SEND_PING_TIME;
                    m_CanPingCheck = true;

				    ZenmeTec.SCUserInfoMsg RoleInfoMsg = (ZenmeTec.SCUserInfoMsg)Msg;

					// 设置服务器下发的最高版本
					CommonHeader.NEED_UPDATE_VERSION = RoleInfoMsg.NewClientVersion;
                    if (RoleInfoMsg != null)
                    {
                        // A page size of zero from the server is replaced by 50, so mail paging
                        // does not run with a zero page size.
                        MailLogic.Instance.MailPageMaxCount = RoleInfoMsg.MailPageSize;
                        if (MailLogic.Instance.MailPageMaxCount == 0)
                        {
                            //防止服务端没配邮件页数量
                            MailLogic.Instance.MailPageMaxCount = 50;
                        }
                    }

                    // The player data is handed to ControlPlayer before the other singletons below
                    // are notified. Several of those later steps read further fields from the same
                    // message.
                    ControlPlayer.OnRecvUserInfo(RoleInfoMsg);

                    PPSChannelLogic.Instance.PPS_SendCreatePlayerMsgToServer();
                    PPSChannelLogic.Instance.PPS_SendEnerMainMsgToServer();
               
                    TXMTAStatControl.Instance.TrackGameUser( RoleInfoMsg.CharId.ToString() , ClientLogin.SelSrvName , "1" );
                    BindLogic.Instance.IsCanBind = true;

                    //开始检测图片下载
                    StageShowPicture.Instance.CheckDownload();

				    //好评
				    UserGradeLogic.Instance.CurClientVersion = RoleInfoMsg.AwordVersion;
				    UserGradeLogic.Instance.LoadLimitTime();
				    UserGradeLogic.Instance.LoadStartTime();
                    UserGradeLogic.Instance.bStart = true;

                    //startTime使用
                    LevelUpLogic.Instance.TransformationData();
                    //求婚搞配置信息
                    WeddingProcessLogic.Instance.loadWeddingCfgData();
				}
				break;
            case (int)MESSAGE_TYPE.ID_SC_SyncMarkInfoMsg:
                {
                    ZenmeTec.SCSyncMarkInfoMsg MarkMsg = (ZenmeTec.SCSyncMarkInfoMsg)Msg;

                    GlobalScriptInstanceMgr.Instance._MusicMain.Recv_SysMarkInfo(MarkMsg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_AskCanWatchMsg:
                {
                    ZenmeTec.SCAskCanWatchMsg RespMsg = (ZenmeTec.SCAskCanWatchMsg)Msg;

                    RoomListMgrNew.Instance.RecvAskJoinWatchRoom(RespMsg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCDanceInputStatusMsg:
                {
                    ZenmeTec.SCDanceInputStatusMsg RespMsg = (ZenmeTec.SCDanceInputStatusMsg)Msg;
                    GlobalScriptInstanceMgr.Instance._MusicMain.Recv_DanceInputStatusMsg(RespMsg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SC_GenerateTraditonalInput:
                {
					ZenmeTec.SCGenerateTraditionalInputMsg InputMsg = (ZenmeTec.SCGenerateTraditionalInputMsg)Msg;
					TraditionMode.Instance.Recv_TraInputs(InputMsg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_OperResultMsg:
                Recv_OperResult(Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SC_StartDance:
                if (null != m_MusicDemoMain)
                {
                    // Dance messages that need the music component are dropped without notice when
                    // that component was not found in Start.
                    m_MusicDemoMain.Recv_StartDance(Msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SC_VipQueryRedPrizeMsg:
                {
                    ZenmeTec.SCVipQueryRedPrizeMsg msgInfo = (ZenmeTec.SCVipQueryRedPrizeMsg)Msg;
                    VMIPMgr.Instance.Recv_RedDiamondAward(msgInfo);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_DanceStatusMsg:
                if (null != m_MusicDemoMain)
                {
                    m_MusicDemoMain.Recv_DanceStatus(Msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_STATUREMODIFYMSG:
                ZenmeTec.SCStatureModifyMsg msgStatureModify = (ZenmeTec.SCStatureModifyMsg)Msg;

                if (null != m_PlayerControl && null != m_PlayerControl.ControlPlayer)
                {
                    m_PlayerControl.ControlPlayer.RecvStatureModify(msgStatureModify);
                }
                break;
            case (int)MESSAGE_TYPE.ID_MO_BG:
                if (null != m_PlayerChat)
                {
                    m_PlayerChat.Recv_ChatMsg(Msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_WHISPER_MSG:
                if (null != m_PlayerChat)
                {
                    m_PlayerChat.Recv_WhisperMsg(Msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_RestartDance:
                if (null != m_MusicDemoMain)
                {
                    m_MusicDemoMain.Recv_RestartDance(Msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_ExitRoom:
                if (null != m_MusicDemoMain)
                {
                    // The exit is passed on with true as the second argument. The wedding effect
                    // for the leaving character is removed whether or not the music component
                    // exists.
                    m_MusicDemoMain.Recv_ExitRoom(Msg, true);
                }
                ZenmeTec.SCExitRoomMsg EXE = (ZenmeTec.SCExitRoomMsg)Msg;
                WeddingProcessLogic.Instance.DelWeddingLoversEffect(EXE.CharId);
                break;
            case (int)MESSAGE_TYPE.ID_SERVERPING:
                Recv_ServerPing(Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCReplaceLeaderMsg:
                ZenmeTec.SCReplaceLeaderMsg leader = (ZenmeTec.SCReplaceLeaderMsg)Msg;

                MatchRoom.Instance.RecvUpdateLeader(leader);
                break;
            case (int)MESSAGE_TYPE.ID_SCSitDownMsg:
                ZenmeTec.SCSitDownMsg SitDown = (ZenmeTec.SCSitDownMsg)Msg;

                // The room records the seat change first; only then is the lovers effect
                // re-evaluated.
                MatchRoom.Instance.RecvSitDown(SitDown);
                WeddingProcessLogic.Instance.DealCanPlayLoversEffect();
                break;
            case (int)MESSAGE_TYPE.ID_SCStandUpMsg:
                ZenmeTec.SCStandUpMsg StandUp = (ZenmeTec.SCStandUpMsg)Msg;

                MatchRoom.Instance.RecvStandUp(StandUp);
                WeddingProcessLogic.Instance.DelWeddingLoversEffect(StandUp.CharId);
                break;
            case (int)MESSAGE_TYPE.ID_SC_InputRoomPassword:
                ZenmeTec.SCInputRoomPasswordMsg Respaswd = (ZenmeTec.SCInputRoomPasswordMsg)Msg;

                RoomListMgrNew.Instance.RecvInputPassword(Respaswd);
                break;
            case (int)MESSAGE_TYPE.ID_DANCE_RESULT:
                if (null != m_MusicDemoMain)
                {
                    m_MusicDemoMain.Recv_DanceMarkResult(Msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_SellItemPrice:

				ZenmeTec.SCSellItemPriceMsg PriceMsg = (ZenmeTec.SCSellItemPriceMsg)Msg;

				Wardrobe.Instance.RecvSellItemPrice(PriceMsg);

                break;
            case (int)MESSAGE_TYPE.ID_SC_SyncDanceProcess:
                ZenmeTec.SCSyncDanceProcessMsg timeProcessMsg = (ZenmeTec.SCSyncDanceProcessMsg)Msg;
                if (null != m_MusicDemoMain)
                {
                    m_MusicDemoMain.RecvMusicTimeProcess(timeProcessMsg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_SyncDanceRoomCountDownProcess:
                ZenmeTec.SCRoomCountDownProcessMsg countdown = (ZenmeTec.SCRoomCountDownProcessMsg)Msg;
                RoomListMgrNew.Instance.RecvDanceCountDownProcess(countdown);
                break;
            case (int)MESSAGE_TYPE.ID_SC_PopLevelUp:
                // Popularity level-ups are ignored when no controlled player exists yet.
                if (null != m_PlayerControl.ControlPlayer)
                {
                    ZenmeTec.SCPopularityLevelUpMsg popularLev = (ZenmeTec.SCPopularityLevelUpMsg)Msg;
                    m_PlayerControl.ControlPlayer.RecvPopularLev(popularLev);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SC_MallVersionMsg:
                ZenmeTec.SCMallVersionMsg mallVMsg = (ZenmeTec.SCMallVersionMsg)Msg;
                Mall.Instance.RecvMallVersion(mallVMsg);
                break;

            // This type is accepted and ignored; like the other empty cases, it only counts as
            // server activity.
            case (int)MESSAGE_TYPE.ID_BodyItemInfoMVS2C:
                break;

            case (int)MESSAGE_TYPE.ID_SC_SyncBodyAvatarMsg:
                ZenmeTec.SCSyncBodyAvatarMsg syncBodyAvatarMsg = (ZenmeTec.SCSyncBodyAvatarMsg)Msg;
                Bag.Instance.RecvSyncBodyAvatar(syncBodyAvatarMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_StartPrepareDance:
                if (null != m_MusicDemoMain)
                {
                    m_MusicDemoMain.Recv_StartPrepareDance(Msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_MallItemsInfoMsg:

                ZenmeTec.SCMallItemsInfoMsg ItemsInfoMsg = (ZenmeTec.SCMallItemsInfoMsg)Msg;

                Mall.Instance.RecvMallItemInfo(ItemsInfoMsg);

                break;
            case (int)MESSAGE_TYPE.ID_SC_LoginServerSucMsg:

                // Login success brings the game online and starts character creation. The ping due
                // time is set here, but pings are sent only once role info has enabled
                // m_CanPingCheck.
                OfflinePlay.Offline = false;
                CreatePlayerLogic.Instance.Create();
                m_fSendPingTime = Time.realtimeSinceStartup + SEND_PING_TIME;
                break;

            // 建立人物返回
            case (int)MESSAGE_TYPE.ID_SC_CreateCharacterMsg:
                CreatePlayerLogic.Instance.Recv_CreatePlayer(Msg);

                // A create-character reply flags the session as a first login for the rating
                // logic.
                UserGradeLogic.Instance.bFirstLogin = true;
                break;
            // 返回随机昵称
            case (int)MESSAGE_TYPE.ID_SC_RandomNicknameMsg:
                CreatePlayerLogic.Instance.Recv_RandName(Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SC_TempUserBind:
                BindLogic.Instance.Recv_TempUserBind(Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SC_PopLevelPrize:
                ZenmeTec.SCPopLevelPrizeTipMsg MsgPopPrizeTip = (ZenmeTec.SCPopLevelPrizeTipMsg)Msg;

                // The message's tip code is shown through the normal system-info path, with no
                // format arguments.
                Recv_SystemInfo(MsgPopPrizeTip.ErrorId, null);

                break;
		    // 收到玩家信息更新时间
		    case (int)MESSAGE_TYPE.ID_SC_UpdateCharPropertyMsg:
			    ZenmeTec.SCUpdateCharPropertyMsg MsgUpChar = (ZenmeTec.SCUpdateCharPropertyMsg)Msg;

                ControlPlayer.RecvUpdateCharProperty(MsgUpChar);
			    break;

            case (int)MESSAGE_TYPE.ID_SC_ActiveLevelUp:
                ZenmeTec.SCActiveLevelUpMsg MsgVipLivenessLvlUp = (ZenmeTec.SCActiveLevelUpMsg)Msg;
                // The level is stored on the controlled player only when one exists, but the
                // level-up entry is queued either way.
                if (null != m_PlayerControl && null != m_PlayerControl.ControlPlayer)
                {
                    m_PlayerControl.ControlPlayer.VipLivenessLvl = MsgVipLivenessLvlUp.CurrentLevel;
                }
                LevUpMgr.Instance.AddItem(ELevKind.VipLiveness, MsgVipLivenessLvlUp);
			    break;
            case (int)MESSAGE_TYPE.ID_SC_ChangeAvatarMsg:
                ZenmeTec.SCChangeAvatarMsg MsgChgAvar = (ZenmeTec.SCChangeAvatarMsg)Msg;
                GlobalScriptInstanceMgr.Instance._PlayerControl.RecvChangeAvatar(MsgChgAvar);
                break;

            case (int)MESSAGE_TYPE.ID_SC_SystemInfoMsg:
                ZenmeTec.SCSystemInfoMsg MsgSystemInfo = (ZenmeTec.SCSystemInfoMsg)Msg;

                // 传入的参数没有判空的地方，所以判断参数是否有效
                if (MsgSystemInfo.Argv == null)
                {
                    MsgSystemInfo.Argv = new System.Collections.Generic.List<string>();
                }
                
                // An empty list becomes a zero-length array, which is not null, so the template
                // still goes through StringFormat.Format with no arguments.
                Recv_SystemInfo(MsgSystemInfo.TipId, MsgSystemInfo.Argv.ToArray());
                break;
            case (int)MESSAGE_TYPE.ID_SC_GameServerAppPurchaseInfo:
                {
                    RechargeSystem.Instance.RecvGameServerAppPurchaseInfo( (ZenmeTec.SCAppPurchaseInfosMsg)Msg );
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_GetCollectExchangePrizeResult:
                {
                    ComposeMgr.Instance.RecvGetCollectExchangePrizeRltMsg((ZenmeTec.SCGetCollectExchangePrizeResultMsg)Msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SC_ComposeActivityVesionMsg:
                {
                    ComposeMgr.Instance.RecvVersion((ZenmeTec.SCComposeActivityVesionMsg)Msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SC_ComposeActivityMsg:
                {
                    ComposeMgr.Instance.RecvComposeInfo((ZenmeTec.SCComposeActivityMsg)Msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SC_ComposeActivityDetailMsg:
                {
                    ComposeMgr.Instance.RecvComposeDetail((ZenmeTec.SCComposeActivityDetailMsg)Msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SC_AddBagItemsMsg:
                {
                    ZenmeTec.SCAddBagItemsMsg msgAddBagItem;

                    msgAddBagItem = (ZenmeTec.SCAddBagItemsMsg)Msg;

                    // 传入的 参数 没有判空的地方，需要判断参数是否有效
                    if (null == msgAddBagItem.BaseItems)
                    {
                        msgAddBagItem.BaseItems = new System.Collections.Generic.List<ZenmeTec.BaseItemInfo>();
                    }
                    // Instance ids are collected only for the log line. Example: items with ids 11
                    // and 12 give " 11 12"; null entries are skipped and add nothing.
                    string addedInstanceIds = string.Empty;
                    for (int i = 0; i < msgAddBagItem.BaseItems.Count; i++)
                    {
                        if (msgAddBagItem.BaseItems[i] == null)
                        {
                            continue;
                        }
                        addedInstanceIds += " " + msgAddBagItem.BaseItems[i].InstanceId.ToString();

                        // 道具
                        if (msgAddBagItem.BaseItems[i].Type == 1)
                        {
                            // Type 1 entries are added as props and type 2 entries as avatars,
                            // each only when the data loader knows the template id. Any other
                            // type, or an unknown template, is skipped without a log.
                            BaseItem itemInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(msgAddBagItem.BaseItems[i].TemplateId);
                            if (itemInfo != null)
                            {
                                Bag.Instance.AddProps(msgAddBagItem.BaseItems[i]);
                            }
                        }
                        else if (msgAddBagItem.BaseItems[i].Type == 2)
                        {
                            BaseAvatar avatarInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(msgAddBagItem.BaseItems[i].TemplateId);

                            if (avatarInfo != null)
                            {
                                // Avatars are stored as a separate AvatarItemInfo, copied field by
                                // field from the base item info: template, instance, DiyAreas,
                                // count, validity time and bind flag.
                                ZenmeTec.AvatarItemInfo avatartemp = new ZenmeTec.AvatarItemInfo();
                                avatartemp.TemplateId = msgAddBagItem.BaseItems[i].TemplateId;
                                avatartemp.InstanceId = msgAddBagItem.BaseItems[i].InstanceId;
                                avatartemp.DiyAreas = msgAddBagItem.BaseItems[i].DiyAreas;
                                avatartemp.Count = msgAddBagItem.BaseItems[i].Count;
                                avatartemp.ValidTime = msgAddBagItem.BaseItems[i].ValidTime;
                                avatartemp.Bind = msgAddBagItem.BaseItems[i].Bind;

                                Bag.Instance.AddAvatar(avatartemp);
                            }
                        }
                    }

                    // The add event fires once after the whole batch, even when every entry was
                    // skipped. Default equipment is initialised after the bag already holds the
                    // new items.
                    EventMgr.Instance.FireEvent(EEventType.Item_Add, null);

                    ClientLog.Instance.LogErrorEx("AddBagItem : " + addedInstanceIds);

                    Bag.Instance.InitDefaultEquip();
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_BagItemsInfoMsg:

                // A full bag sync. Capacity and used count are always applied. The unlock cost is
                // applied only when the base config and its package section exist, so a missing
                // config leaves the previous cost.
                ZenmeTec.SCBagItemsInfoMsg BagItemsInfoMsg = (ZenmeTec.SCBagItemsInfoMsg)Msg;
                    //背包大小
                    Bag.Instance.MaxCellCount = BagItemsInfoMsg.MaxBagCount;
                    Bag.Instance.CellCount = BagItemsInfoMsg.BagCount;

                    BaseCfg config = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
                    if (config != null && config.Package != null)
                    {
                        Bag.Instance.UnlockCost = config.Package.UnlockCost;
                    }

                    // 传入的 参数 没有判空的地方，需要判断参数是否有效
                    if (null == BagItemsInfoMsg.Items)
                    {
                        // This return leaves ProcessMsg, not just the case. With a null item list
                        // the capacity has been updated, but the current bag contents are kept and
                        // no log line is written.
                        return;
                    }
                    string bagInstanceIds = string.Empty;
                    // Props and avatars are cleared before the rebuild, so the bag ends up holding
                    // exactly the listed items that pass the type and template checks.
                    Bag.Instance.ClearProps();
                    Bag.Instance.ClearAvatars();
                    for (int i = 0; i < BagItemsInfoMsg.Items.Count; i++)
                    {
                        if (BagItemsInfoMsg.Items[i] == null)
                        {
                            continue;
                        }
                        
                            bagInstanceIds += " " + BagItemsInfoMsg.Items[i].InstanceId.ToString();

                        // 道具
                        if (BagItemsInfoMsg.Items[i].Type == 1)
                        {
                            BaseItem tempItem = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(BagItemsInfoMsg.Items[i].TemplateId);
                            if (tempItem != null)
                            {
                                Bag.Instance.AddProps(BagItemsInfoMsg.Items[i]);
                            }
                        }
                        else if (BagItemsInfoMsg.Items[i].Type == 2)
                        {
                            BaseAvatar avatarInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(BagItemsInfoMsg.Items[i].TemplateId);

                            if (avatarInfo != null)
                            {
                                ZenmeTec.AvatarItemInfo avatartemp = new ZenmeTec.AvatarItemInfo();
                                avatartemp.TemplateId = BagItemsInfoMsg.Items[i].TemplateId;
                                avatartemp.InstanceId = BagItemsInfoMsg.Items[i].InstanceId;
                                avatartemp.Count = BagItemsInfoMsg.Items[i].Count;
                                avatartemp.DiyAreas = BagItemsInfoMsg.Items[i].DiyAreas;
                                avatartemp.ValidTime = BagItemsInfoMsg.Items[i].ValidTime;
                                avatartemp.Bind = BagItemsInfoMsg.Items[i].Bind;
                                Bag.Instance.AddAvatar(avatartemp);
                            }
                        }
                    }
                    ClientLog.Instance.LogErrorEx("BagItemInfo " + bagInstanceIds);
                break;
            case (int)MESSAGE_TYPE.ID_SC_BodyItemsInfoMsg:
                // Equipped items are rebuilt from scratch. VIP avatars are cleared and set per
                // body part, then equipment is cleared and re-added. Only after that are the
                // controlled player, the login component and the saved avatar data updated.
                ZenmeTec.SCBodyItemsInfoMsg BodyItemsInfoMsg = (ZenmeTec.SCBodyItemsInfoMsg)Msg;

                // 空引用
                if (null == BodyItemsInfoMsg.AvatarItems)
                {
                    BodyItemsInfoMsg.AvatarItems = new System.Collections.Generic.List<ZenmeTec.AvatarItemInfo>();
                }

                //清除所有VIP信息
                Bag.Instance.ClearVipAvatar();

                //设置VIP
                if (null != BodyItemsInfoMsg.VipAvatarInfoList)
                {
                    // Entries whose template is unknown are skipped. When two entries map to the
                    // same part, the later one is the last value passed for that part.
                    for (int i = 0; i < BodyItemsInfoMsg.VipAvatarInfoList.Count; i++)
                    {
                        BaseAvatar baseAvatar_Vip = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(BodyItemsInfoMsg.VipAvatarInfoList[i].TemplateId);
                        if (null == baseAvatar_Vip)
                            continue;
                        
                        Bag.Instance.SetVipAvatarByPart(baseAvatar_Vip.ePart, BodyItemsInfoMsg.VipAvatarInfoList[i].TemplateId);
                    }
                }
                    
                Bag.Instance.ClearEquips();

                for (int i = 0; i < BodyItemsInfoMsg.AvatarItems.Count; i++)
                {
                    if (BodyItemsInfoMsg.AvatarItems[i] == null)
                    {
                        continue;
                    }

                    BaseAvatar avatarInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(BodyItemsInfoMsg.AvatarItems[i].TemplateId);

                    if (avatarInfo != null)
                    {
                        Bag.Instance.AddPlayerEquip(BodyItemsInfoMsg.AvatarItems[i]);
                    } else {
                        // Unknown templates are logged and left out of the equipment.
                        ClientLog.Instance.LogErrorEx("body null");
                    }
                }

                if (null != m_PlayerControl)
                {
                    // The player is created only after the equipment is in place; the argument is
                    // the inverse of the first-login flag. The business card query uses the
                    // created player's character id.
                    m_PlayerControl.CreateControlPlayer(!ClientLogin.FirstLogin);
                    if (null != m_PlayerControl.ControlPlayer)
                    {
                        BusinessCardMgr.Instance.QueryBusinessCardInfo(m_PlayerControl.ControlPlayer.CharId);
                    }
                }
                if (null != m_ClientLogin)
                {
                    m_ClientLogin.OnRecv_UserInfo();
                }

                // Runs last because it reads Bag.Instance.EquipsAvatar, which the loop above has
                // just rebuilt.
                SaveAvatarInfo();
                break;
            case (int)MESSAGE_TYPE.ID_SC_DeleteItemMsg:
                ZenmeTec.SCDeleteItemMsg MsgDelItem = (ZenmeTec.SCDeleteItemMsg)Msg;
				Wardrobe.Instance.RecvDelItemScuess(MsgDelItem);

				// The wardrobe is told first, and the delete event then carries the removed
				// instance id.
				if (null != MsgDelItem)
				{
                    EventMgr.Instance.FireEvent(EEventType.UpdateDeleteItem, MsgDelItem.InstanceId);
				}

                break;
            case (int)MESSAGE_TYPE.ID_SC_UpdateItemInfoMsg:
                ZenmeTec.SCUpdateItemInfoMsg UpdateItemMsg = (ZenmeTec.SCUpdateItemInfoMsg)Msg;

                // The loop condition also covers a null list, so a message without updates only
                // fires the final wardrobe event.
                for (int i = 0; null != UpdateItemMsg.UpdateItems && i < UpdateItemMsg.UpdateItems.Count; i++)
                {
                    if (UpdateItemMsg.UpdateItems[i] == null)
                    {
                        continue;
                    }

                    Bag.Instance.UpdateItem(UpdateItemMsg.UpdateItems[i].InstanceId, UpdateItemMsg.UpdateItems[i].Count, UpdateItemMsg.UpdateItems[i].ValidTime);
                    EventMgr.Instance.FireEvent(EEventType.UpdateItemCount, UpdateItemMsg.UpdateItems[i].InstanceId);
                }

                // One event per updated item carries its instance id, then a single event carries
                // the whole message.
                EventMgr.Instance.FireEvent(EEventType.Wardrobe_UpdateItemNew, UpdateItemMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_UseItemResultMsg:
                break;
            case (int)MESSAGE_TYPE.ID_SC_ServerInfoMsg:
                ZenmeTec.SCServerInfoMsg ServerInfoMsg = (ZenmeTec.SCServerInfoMsg)Msg;
                // After the server info is stored, IntegralWallLogic is asked to refresh over
                // HTTP.
                ServerInfoMgr.Instance.Recv_ServerInfo(ServerInfoMsg);

                //更新广告
                IntegralWallLogic.Instance.RequestAdLstFromHttp();
                break;
            case (int)MESSAGE_TYPE.ID_SC_CouponScoreMsg:
                OfflineScoreLogic.Instance.RecvOfflineCoupon(Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SC_UserFeedbackMsg:
                ActiveFeedbackLogic.Instance.RecvFeedbackMsg(Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SC_GameAnnouceMsg:
                PlayerChat.Instance.Recv_GameNotice(Msg);
                break;
                //积分
            case (int)MESSAGE_TYPE.ID_SC_ServerPointLimitMsg:

                ZenmeTec.SCServerPointLimitMsg sPointLimitMsg = (ZenmeTec.SCServerPointLimitMsg)Msg;

                ScoreExchangeMgr.Instance.RecvExchangeLimit(sPointLimitMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_EmailCheckCodeMsg:
                ZenmeTec.SCEmailCheckCodeMsg sCheckCodeMsg = (ZenmeTec.SCEmailCheckCodeMsg)Msg;

                ScoreExchangeMgr.Instance.RecvMailCheckCodeResult(sCheckCodeMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_BindEmailMsg:
                ZenmeTec.SCBindEmailMsg sBindEmailMsg = (ZenmeTec.SCBindEmailMsg)Msg;

                ScoreExchangeMgr.Instance.RecvBindMailResult(sBindEmailMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_PointOrderIDMsg:
                ZenmeTec.SCPointOrderIdMsg sOrderIDMsg = (ZenmeTec.SCPointOrderIdMsg)Msg;

                ScoreExchangeMgr.Instance.RecvExchangeCheckCodeResult(sOrderIDMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_PointOrderMsg:
                ZenmeTec.SCPointOrderMsg sOrderMsg = (ZenmeTec.SCPointOrderMsg)Msg;

                ScoreExchangeMgr.Instance.RecvQueryOrderInfo(sOrderMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_PointOrderAppealMsg:
                ZenmeTec.SCPointOrderAppealMsg sAppealMsg = (ZenmeTec.SCPointOrderAppealMsg)Msg;

                ScoreExchangeMgr.Instance.RecvAppealOrder(sAppealMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_PointOrderCheckMsg:
                ZenmeTec.SCPointOrderCheckMsg sCheckMsg = (ZenmeTec.SCPointOrderCheckMsg)Msg;

                ScoreExchangeMgr.Instance.RecvExchangeResult(sCheckMsg);
                break;

            case (int)MESSAGE_TYPE.ID_SC_GameAnnouceMsgN:
                PlayerChat.Instance.Recv_WorldNotice(Msg);
                break;
            case (int)MESSAGE_TYPE.ID_UserPrizeInfosMsg:
                ZenmeTec.SCUserPrizeInfosMsg MsgUserPrizeInfosMsg = (ZenmeTec.SCUserPrizeInfosMsg)Msg;
                AwardBagMgr.Instance.RecvMsg_UserPrizeInfos(MsgUserPrizeInfosMsg);
                break;
            case (int)MESSAGE_TYPE.ID_NewGMPrizesMsg:
                ZenmeTec.SCNewGMPrizesMsg MsgNewGMPrizesMsg = (ZenmeTec.SCNewGMPrizesMsg)Msg;
                GMActiveAward.Instance.RecvGMAward(MsgNewGMPrizesMsg);
                break;
            case (int)MESSAGE_TYPE.ID_QUICKMATCHCHARLIST:
                ZenmeTec.SCQuickMatchCharList MsgQuickMatchCharList = (ZenmeTec.SCQuickMatchCharList)Msg;
                RandMatchPlayer.Instance.RecvRandList(MsgQuickMatchCharList);
                break;
            case (int)MESSAGE_TYPE.ID_SC_ZENVALOR_ROOMACTION:
                ZenmeTec.SCRoomActionMsg MsgSCRoomActionMsg = (ZenmeTec.SCRoomActionMsg)Msg;
                MatchRoom.Instance.RecvPlayAction(MsgSCRoomActionMsg);
                break;
            case (int)MESSAGE_TYPE.ID_BeginCountDownMsg:
                ZenmeTec.SCBeginCountDownMsg MsgCountDown = (ZenmeTec.SCBeginCountDownMsg)Msg;
                MatchRoom.Instance.RecvStartCountDown(MsgCountDown);
                break;
            case (int)MESSAGE_TYPE.ID_UpdateMusicMsg:
                ZenmeTec.SCUpdateRoomMusicMsg MsgUpdateRoomMusicMsg = (ZenmeTec.SCUpdateRoomMusicMsg)Msg;
                MatchRoom.Instance.RecvMusicID(MsgUpdateRoomMusicMsg);
                break;
            case (int)MESSAGE_TYPE.ID_ADDROOMMEMBERMSG:
                ZenmeTec.SCAddRoomMemberMsg MsgSCAddRoomMemberMsg = (ZenmeTec.SCAddRoomMemberMsg)Msg;
                MatchRoom.Instance.RecvAddMember(MsgSCAddRoomMemberMsg, true);
                WeddingProcessLogic.Instance.DealCanPlayLoversEffect();
                break;
            case (int)MESSAGE_TYPE.ID_SCDanceRoomNoticeMsg:
                ZenmeTec.SCDanceRoomNoticeMsg MsgSCDanceRoomNoticeMsg = (ZenmeTec.SCDanceRoomNoticeMsg)Msg;
                MatchRoom.Instance.RecvNotice(MsgSCDanceRoomNoticeMsg);
                break;
            case (int)MESSAGE_TYPE.ID_SCFriendDanceRoomInfosMsg:
                ZenmeTec.SCFriendDanceRoomInfosMsg MsgSCFriendDanceRoomInfosMsg = (ZenmeTec.SCFriendDanceRoomInfosMsg)Msg;
                RoomListMgrNew.Instance.RecvRoomInfo(MsgSCFriendDanceRoomInfosMsg);
                break;
            case (int)MESSAGE_TYPE.ID_JoinDanceRoomMsg:
                ZenmeTec.SCJoinDanceRoomMsg MsgJoinRoom = (ZenmeTec.SCJoinDanceRoomMsg)Msg;
                MatchRoom.Instance.RecvJoinRoomMsg(MsgJoinRoom);
                // Joining a room also runs the wedding download check before the lovers effect is
                // re-evaluated.
                WeddingProcessLogic.Instance.QueryDownLoadDataFinish();
                WeddingProcessLogic.Instance.DealCanPlayLoversEffect();
                break;
            case (int)MESSAGE_TYPE.ID_InvitePlayerInfosMsg:
                ZenmeTec.SCInvitePlayerInfosMsg MsgInviteList = (ZenmeTec.SCInvitePlayerInfosMsg)Msg;
                InvitePlayerMgr.Instance.RecvInviteList(MsgInviteList);
                break;
            case (int)MESSAGE_TYPE.ID_InvitedJoinDanceRoomMsg:
                ZenmeTec.SCInvitedJoinDanceRoomMsg MsgInvite = (ZenmeTec.SCInvitedJoinDanceRoomMsg)Msg;
                InvitePlayerMgr.Instance.RecvInvite(MsgInvite);
                break;
            case (int)MESSAGE_TYPE.ID_SearchInvitePlayerInfosMsg:
                ZenmeTec.SCSearchInvitePlayerInfosMsg MsgSearch = (ZenmeTec.SCSearchInvitePlayerInfosMsg)Msg;
                InvitePlayerMgr.Instance.RecvSearchResult(MsgSearch);
                break;
            case (int)MESSAGE_TYPE.ID_SCFriendCharIdListMsg:
                FriendLogicMain.Instance.OnQueryFriendCharIdList((ZenmeTec.SCFriendCharIdListMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_RecvOnlineIdList:
                // The online id list is not cast here; the raw message goes to event listeners,
                // which must cast it themselves.
                EventMgr.Instance.FireEvent(EEventType.RecvOnlineIdList, Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCFriendListMsg:
                FriendLogicMain.Instance.OnQueryFriendList((ZenmeTec.SCFriendListMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCShowBusinessCardInfoResultMsg:
                BusinessCardMgr.Instance.RecvBusinessCardInfo((ZenmeTec.SCShowBusinessCardInfoResultMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCFriendOnlineStatusMsg:
                FriendLogicMain.Instance.OnFriendOnlineState((ZenmeTec.SCFriendOnlineStatusMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCConversationListMsg:
                FriendLogicMain.Instance.OnQueryFriendVoiceBox((ZenmeTec.SCConversationListMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCExpandBagResultMsg:
                Wardrobe.Instance.RecvExpandBag((ZenmeTec.SCExpandBagResultMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCUseItemResultMsg:
                Bag.Instance.RecvUseItemResult((ZenmeTec.SCUseItemResultMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCVoiceMailListMsg:
                FriendLogicMain.Instance.OnRecvFriendVoiceMsgList((ZenmeTec.SCVoiceMailListMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCSendVoiceMailResultMsg:
                FriendLogicMain.Instance.OnSendVoiceMailResult((ZenmeTec.SCSendVoiceMailResultMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCNearCharacterMsg:
                FriendLogicMain.Instance.RecvQueryNearCharacter((ZenmeTec.SCNearCharacterMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCCloseFriendsListMsg:
                CloseFriendLogicMain.Instance.OnQueryCloseFriend((ZenmeTec.SCCloseFriendsListMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCAddCloseFriendResultMsg:
                CloseFriendLogicMain.Instance.OnAddCloseFriend((ZenmeTec.SCAddCloseFriendResultMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCAddCloseFriendRequestMsg:
                CloseFriendLogicMain.Instance.RecvAddCloseFriendRequest((ZenmeTec.SCAddCloseFriendRequestMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCDeleteCloseFriendResultMsg:                
                {
                    ZenmeTec.SCDeleteCloseFriendResultMsg msg = (ZenmeTec.SCDeleteCloseFriendResultMsg)Msg;
                    // Lover status decides which logic handles the message: a lover goes to the
                    // lover logic and anyone else to the close-friend logic. The save-result cases
                    // below make the same test with ToCharId.
                    if (null != msg)
                    {
                        if (LoverLogicMain.Instance.IsLover(msg.CharId))
                        {
                            LoverLogicMain.Instance.OnDelLover(msg);
                        }
                        else
                        {
                            CloseFriendLogicMain.Instance.OnDelCloseFriend(msg);
                        }
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCDeleteCloseFriendNotifyMsg:
                {
                    ZenmeTec.SCDeleteCloseFriendNotifyMsg msg = (ZenmeTec.SCDeleteCloseFriendNotifyMsg)Msg;
                    if (null != msg)
                    {
                        if (LoverLogicMain.Instance.IsLover(msg.CharId))
                        {
                            LoverLogicMain.Instance.OnDelLoverNotify(msg);
                        }
                        else
                        {
                            CloseFriendLogicMain.Instance.OnDelCloseFriendNotify(msg);
                        }
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCSaveRelationshipResultMsg:
                {
                    ZenmeTec.SCSaveRelationshipResultMsg msg = (ZenmeTec.SCSaveRelationshipResultMsg)Msg;
                    if (null != msg)
                    {
                        if (LoverLogicMain.Instance.IsLover(msg.ToCharId))
                        {
                            LoverLogicMain.Instance.OnSaveRelationship(msg);
                        }
                        else
                        {
                            CloseFriendLogicMain.Instance.OnSaveRelationship(msg);
                        }
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCSaveMoodMessageResultMsg:
                {
                    ZenmeTec.SCSaveMoodMessageResultMsg msg = (ZenmeTec.SCSaveMoodMessageResultMsg)Msg;
                    if (null != msg)
                    {
                        if (LoverLogicMain.Instance.IsLover(msg.ToCharId))
                        {
                            LoverLogicMain.Instance.OnSaveMoodWordsMsg(msg);
                        }
                        else
                        {
                            CloseFriendLogicMain.Instance.OnSaveMoodWordsMsg(msg);
                        }
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCSavePoseResultMsg:
                {
                    ZenmeTec.SCSavePoseResultMsg msg = (ZenmeTec.SCSavePoseResultMsg)Msg;
                    if (null != msg)
                    {
                        if (LoverLogicMain.Instance.IsLover(msg.ToCharId))
                        {
                            LoverLogicMain.Instance.OnSavePose(msg);
                        }
                        else
                        {
                            CloseFriendLogicMain.Instance.OnSavePose(msg);
                        }
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCTouchingRecordsMsg:
                BusinessCardMgr.Instance.OnQueryTouchRecord((ZenmeTec.SCTouchingRecordsMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCLoverInfoMsg:
                LoverLogicMain.Instance.OnQueryLover((ZenmeTec.SCLoverInfoMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCBeLoversResultMsg:
                LoverLogicMain.Instance.OnAddLover((ZenmeTec.SCBeLoversResultMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCBeMyLoverRequestMsg:
                LoverLogicMain.Instance.RecvAddLoverRequest((ZenmeTec.SCBeMyLoverRequestMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCSpecialDaysMsg:
                LoverLogicMain.Instance.OnQuerySpecialDay((ZenmeTec.SCSpecialDaysMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCCurrentIntimacyMsg:
                {
                    ZenmeTec.SCCurrentIntimacyMsg msg = (ZenmeTec.SCCurrentIntimacyMsg)Msg;
                    if (null != msg)
                    {
                        // Unlike the deletion cases, these three checks are independent. A
                        // character that appears in several lists gets the intimacy value in each
                        // of them.
                        if (LoverLogicMain.Instance.IsLover(msg.CharId))
                        {
                            LoverLogicMain.Instance.OnCurrentIntimacy(msg.Intimacy, msg.CharId);
                        }
                        if (CloseFriendLogicMain.Instance.HaveThisCloseFriend(msg.CharId))
                        {
                            CloseFriendLogicMain.Instance.OnCurrentIntimacy(msg.Intimacy, msg.CharId);
                        }
                        if (FriendLogicMain.Instance.HaveThisFriend( msg.CharId))
                        {
                            FriendLogicMain.Instance.OnCurrentIntimacy(msg.Intimacy, msg.CharId);
                        }
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCTakeRingMsg:
                LoverLogicMain.Instance.OnTakeWeddingRing((ZenmeTec.SCTakeRingMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCYearsOfMarriedMsg:
                LoverLogicMain.Instance.OnQueryWeddingAge((ZenmeTec.SCYearsOfMarriedMsg)Msg);
                break;                                
            case (int)MESSAGE_TYPE.ID_SCNotificationListMsg:
                NoticeSystem.Instance.OnQueryDynamicList((ZenmeTec.SCNotificationListMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_LoadMusicProcessMsg:
                ZenmeTec.SCRoomLoadMusicProcessMsg MsgMusicProcess = (ZenmeTec.SCRoomLoadMusicProcessMsg)Msg;
                MatchRoom.Instance.RecvMusicPrecess(MsgMusicProcess);
                break;
            case (int)MESSAGE_TYPE.ID_BeginLoadMusicMsg:
                ZenmeTec.SCBeginLoadMusicMsg MsgSCBeginLoadMusicMsg = (ZenmeTec.SCBeginLoadMusicMsg)Msg;
                MatchRoom.Instance.RecvStart(MsgSCBeginLoadMusicMsg);
                break;
            case (int)MESSAGE_TYPE.ID_SCMusicScoreMsg:
                break;
            case (int)MESSAGE_TYPE.ID_SCMusicHighScoreMsg:
                ZenmeTec.SCMusicHighScoreMsg MsgMusicScore = (ZenmeTec.SCMusicHighScoreMsg)Msg;
                SelectMuscMgr.Instance.RecvHighestScore(MsgMusicScore);
                break;
            case (int)MESSAGE_TYPE.ID_UpdateLockStatus:
                ZenmeTec.SCUpdateRoomLockStateMsg MsgSCUpdateRoomLockStateMsg = (ZenmeTec.SCUpdateRoomLockStateMsg)Msg;
                MatchRoom.Instance.RecvLock(MsgSCUpdateRoomLockStateMsg);
                break;
            case (int)MESSAGE_TYPE.ID_PrepareDanceStatusMsg:
                ZenmeTec.SCPrepareDanceStatusMsg readyMsg = (ZenmeTec.SCPrepareDanceStatusMsg)Msg;
                MatchRoom.Instance.RecvStatue(readyMsg);
                break;
            case (int)MESSAGE_TYPE.ID_SCBecomeFriendMsg:
                FriendLogicMain.Instance.OnAddNewFriend((ZenmeTec.SCBecomeFriendMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCDeleteFriendMsg:
                FriendLogicMain.Instance.OnDelFriend((ZenmeTec.SCDeleteFriendMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCDeletedByFriendMsg:
                FriendLogicMain.Instance.OnDeletedByFriend((ZenmeTec.SCDeletedByFriendMsg)Msg);
                break;
			case (int)MESSAGE_TYPE.ID_SCRandomCharacterMsg:
                ZenmeTec.SCRandomCharacterMsg msgScRandomCharacterMsg = (ZenmeTec.SCRandomCharacterMsg)Msg;
				FriendLogicMain.Instance.OnRandomCharacterMsg(msgScRandomCharacterMsg);
				break;
            case (int)MESSAGE_TYPE.ID_SCAddFriendNotifyMsg:
                FriendLogicMain.Instance.OnAddFriendNotify((ZenmeTec.SCAddFriendNotifyMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCQuickDanceEnterInfoMsg:
                ZenmeTec.SCQuickDanceEnterInfoMsg MsgSCQuickDanceEnterInfoMsg = (ZenmeTec.SCQuickDanceEnterInfoMsg)Msg;
                RandMatchPlayer.Instance.RecvMsg_QuickDanceEnterInfo(MsgSCQuickDanceEnterInfoMsg);
                break;
            case (int)MESSAGE_TYPE.ID_SCSysVersionInfoForAppNewestMsg:

                break;
            case (int)MESSAGE_TYPE.ID_SCBattleDanceSyncInfoMsg:
                ZenmeTec.SCBattleDanceSyncInfoMsg MsgSCBattleDanceSyncInfoMsg = (ZenmeTec.SCBattleDanceSyncInfoMsg)Msg;
                BattleModeLogic.Instance.RecvMsg_DanceSyncInfo(MsgSCBattleDanceSyncInfoMsg);
                break;
            case (int)MESSAGE_TYPE.ID_SCNewItemNotificationMsg:
				
                break;
            case (int)MESSAGE_TYPE.ID_SCBattleDanceInputInfoMsg:
                ZenmeTec.SCBattleDanceInputInfoMsg MsgInput = (ZenmeTec.SCBattleDanceInputInfoMsg)Msg;

                BattleModeLogic.Instance.RecvMsg_DanceInputInfos(MsgInput);
                break;
            case (int)MESSAGE_TYPE.ID_SCBattleDanceTeamInfoMsg:
                BattleModeLogic.Instance.UpdateDanceTeamInfo((ZenmeTec.SCBattleDanceTeamInfoMsg)Msg);
                break;
            case (int)MESSAGE_TYPE.ID_SCBattleDancePartResultInfoMsg:
                ZenmeTec.SCBattleDancePartResultInfoMsg MsgResult = (ZenmeTec.SCBattleDancePartResultInfoMsg)Msg;
                BattleModeLogic.Instance.RecvMsg_DancePartResultInfo(MsgResult);
                break;
                case ((int)MESSAGE_TYPE.ID_ExpireVIPMsg):
				ZenmeTec.SCExpireVIPMsg MsgSCExpireVIPMsg = (ZenmeTec.SCExpireVIPMsg)Msg;
				DiamondMemberMgr.Instance.RecvExpireVIPMsg(MsgSCExpireVIPMsg);
				break;
			case ((int)MESSAGE_TYPE.ID_BecomeVIPMsg):
				ZenmeTec.SCBecomeVIPMsg MsgSCBecomeVIPMsg = (ZenmeTec.SCBecomeVIPMsg)Msg;
				DiamondMemberMgr.Instance.RecvPayScuessMsg(MsgSCBecomeVIPMsg);
				break;
			case (int)MESSAGE_TYPE.ID_PutOnVIPDecalMsg:
				ZenmeTec.SCPutOnSuccessMsg MsgSCPutOnSuccessMsg = (ZenmeTec.SCPutOnSuccessMsg)Msg;
				Mall.Instance.RecvPutOnVipAvatarScuess(MsgSCPutOnSuccessMsg);
				break;
			case (int)MESSAGE_TYPE.ID_VIPAvatarListMsg:
				ZenmeTec.SCVIPAvatarListMsg MsgSCVIPAvatarListMsg = (ZenmeTec.SCVIPAvatarListMsg)Msg;
				Bag.Instance.RecvVipAvatar(MsgSCVIPAvatarListMsg);
				break;
			case (int)MESSAGE_TYPE.ID_VIPPriceMsg:
				ZenmeTec.SCVIPPriceMsg MsgSCVIPPriceMsg = (ZenmeTec.SCVIPPriceMsg)Msg;
				DiamondMemberMgr.Instance.RecvPrice(MsgSCVIPPriceMsg);
				break;
            case (int)MESSAGE_TYPE.ID_SCSetVipDecalResultMsg:
            {
                ZenmeTec.SCSetVipDecalResultMsg msgDecal = (ZenmeTec.SCSetVipDecalResultMsg)Msg;
                
                VMIPMgr.Instance.Recv_SetVipDecal(msgDecal);
            }
                break;
            case (int)MESSAGE_TYPE.ID_SCVipPrizeInfoMsg:
                {
                    ZenmeTec.SCVipPrizeInfoMsg msgInfo = (ZenmeTec.SCVipPrizeInfoMsg)Msg;
                    VMIPMgr.Instance.Recv_QueryLivenessPrizeInfo(msgInfo);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCVipGetPrizeInfoMsg:
                {
                    ZenmeTec.SCVipGetPrizeInfoMsg msgInfo = (ZenmeTec.SCVipGetPrizeInfoMsg)Msg;
                    VMIPMgr.Instance.Recv_GetLivenessPrize(msgInfo);
                }
                break;
			case (int)MESSAGE_TYPE.ID_SCMallInfosMsg:
				ZenmeTec.SCMallInfosMsg MsgSCMallInfosMsg = (ZenmeTec.SCMallInfosMsg)Msg;
				ShoppingCart.Instance.OnRecvMallInfoMsg(MsgSCMallInfosMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCMusicLockInfoMsg:
				ZenmeTec.SCMusicLockInfoMsg MsgSCMusicLockInfoMsg = (ZenmeTec.SCMusicLockInfoMsg)Msg;
				SelectMuscMgr.Instance.Recv_QueryMusicLockInfo(MsgSCMusicLockInfoMsg);
				break;
            case (int)MESSAGE_TYPE.ID_SCUnlockMusicMsg:
				ZenmeTec.SCUnlockMusicMsg MsgSCUnlockMusicMsg = (ZenmeTec.SCUnlockMusicMsg)Msg;
				SelectMuscMgr.Instance.Recv_UnLockMusic(MsgSCUnlockMusicMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCHotMusicListMsg:
				ZenmeTec.SCHotMusicListMsg MsgSCHotMusicListMsg = (ZenmeTec.SCHotMusicListMsg)Msg;
				SelectMuscMgr.Instance.Recv_QueryHotMusicLst(MsgSCHotMusicListMsg);
				break;
            case (int)MESSAGE_TYPE.ID_SC_ActivityNoticeMsg:
				ZenmeTec.SCActivityNoticeMsg MsgSCActivityNoticeMsg = (ZenmeTec.SCActivityNoticeMsg)Msg;
				NoticeLogic.Instance.Recv_ActiveNotice(MsgSCActivityNoticeMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCSaveBusinessCardInfoOKMsg:
				ZenmeTec.SCSaveBusinessCardInfoOKMsg MsgSCSaveBusinessCardInfoOKMsg = (ZenmeTec.SCSaveBusinessCardInfoOKMsg)Msg;
				BusinessCardMgr.Instance.RecvSaveBusinessCardInfoOKMsg(MsgSCSaveBusinessCardInfoOKMsg);
				break;
            case (int)MESSAGE_TYPE.ID_SCRankListMsg:
				ZenmeTec.SCRankListMsg MsgSCRankListMsg = (ZenmeTec.SCRankListMsg)Msg;
				RankingsLogic.Instance.RecvQueryRankingList(MsgSCRankListMsg);
                break;
            case (int)MESSAGE_TYPE.ID_SCQueryMusicActivityMsg:
                ZenmeTec.SCQueryMusicActivityMsg MsgSCQueryMusicActivityMsg = (ZenmeTec.SCQueryMusicActivityMsg)Msg;
                RankingsLogic.Instance.RecvQueryMusicActivity(MsgSCQueryMusicActivityMsg);
                break;
			case (int)MESSAGE_TYPE.ID_SCPicturesMsg:
				ZenmeTec.SCPicturesMsg MsgSCPicturesMsg = (ZenmeTec.SCPicturesMsg)Msg;
				PhotoAlbumMgr.Instance.RecvQueryPhotoAlbum(MsgSCPicturesMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCPicActionResultMsg:
				ZenmeTec.SCPicActionResultMsg MsgSCPicActionResultMsg = (ZenmeTec.SCPicActionResultMsg)Msg;
				PhotoAlbumMgr.Instance.RecvPhotoAction(MsgSCPicActionResultMsg);
				break;
            case (int)MESSAGE_TYPE.ID_SCPicUploadOkMsg:
				ZenmeTec.SCPicUploadOkMsg MsgSCPicUploadOkMsg = (ZenmeTec.SCPicUploadOkMsg)Msg;
				PhotoAlbumMgr.Instance.RecvUploadPhoto(MsgSCPicUploadOkMsg);
                break;
            case (int)MESSAGE_TYPE.ID_SCUnfavouriteImageMsg:
                break;
            case (int)MESSAGE_TYPE.ID_SCFavouriteImageMsg:
                break;
            case (int)MESSAGE_TYPE.ID_SCSetImageNameResultMsg:
                break;
			case (int)MESSAGE_TYPE.ID_SCWishListMsg:
				ZenmeTec.SCWishListMsg MsgSCWishListMsg = (ZenmeTec.SCWishListMsg)Msg;
				WishingSystem.Instance.RecvQueryWishingMsg(MsgSCWishListMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCMakeWishOkMsg:
				ZenmeTec.SCMakeWishOkMsg MsgSCMakeWishOkMsg = (ZenmeTec.SCMakeWishOkMsg)Msg;
				WishingSystem.Instance.RecvMakeWishMsg(MsgSCMakeWishOkMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCDelWishOkMsg:
				ZenmeTec.SCDelWishOkMsg MsgSCDelWishOkMsg = (ZenmeTec.SCDelWishOkMsg)Msg;
				WishingSystem.Instance.RecvDelWishingMsg(MsgSCDelWishOkMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCOverWishOkMsg:
				ZenmeTec.SCOverWishOkMsg MsgSCOverWishOkMsg = (ZenmeTec.SCOverWishOkMsg)Msg;
				WishingSystem.Instance.RecvAchieveWishing(MsgSCOverWishOkMsg);
				break;
            case (int)MESSAGE_TYPE.ID_SCDelMailOkMsg:
				ZenmeTec.SCDelMailOkMsg MsgSCDelMailOkMsg = (ZenmeTec.SCDelMailOkMsg)Msg;
				break;
			case (int)MESSAGE_TYPE.ID_SCNewMailMsg:
				ZenmeTec.SCNewMailMsg MsgSCNewMailMsg = (ZenmeTec.SCNewMailMsg)Msg;
				MailLogic.Instance.RecvNewMailMsg(MsgSCNewMailMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCReciveMailMsg:
				ZenmeTec.SCReciveMailMsg MsgSCReciveMailMsg = (ZenmeTec.SCReciveMailMsg)Msg;
				MailLogic.Instance.RecvMailListMsg(MsgSCReciveMailMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCShowMailInfoMsg:
				ZenmeTec.SCShowMailInfoMsg MsgSCShowMailInfoMsg = (ZenmeTec.SCShowMailInfoMsg)Msg;
				MailLogic.Instance.RecvShowMailInfoMsg(MsgSCShowMailInfoMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCGetRewardByMailOkMsg:
				ZenmeTec.SCGetRewardByMailOkMsg MsgSCGetRewardByMailOkMsg = (ZenmeTec.SCGetRewardByMailOkMsg)Msg;
				MailLogic.Instance.RecvRewardMailMsg(MsgSCGetRewardByMailOkMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCDonateOkMsg:
				ZenmeTec.SCDonateOkMsg MsgSCDonateOkMsg = (ZenmeTec.SCDonateOkMsg)Msg;
				PresentSystem.Instance.RecvSendPresentOk(MsgSCDonateOkMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCMyDonatesMsg:
				ZenmeTec.SCMyDonatesMsg MsgSCMyDonatesMsg = (ZenmeTec.SCMyDonatesMsg)Msg;
				PresentSystem.Instance.RecvMyDonatesMsg(MsgSCMyDonatesMsg);
				break;
            case (int)MESSAGE_TYPE.ID_SCMyGiftsMsg:
				ZenmeTec.SCMyGiftsMsg MsgSCMyGiftsMsg = (ZenmeTec.SCMyGiftsMsg)Msg;
				PresentSystem.Instance.RecvMyGiftsMsg(MsgSCMyGiftsMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCDonteGiftMsg:
				ZenmeTec.SCDonteGiftMsg MsgSCDonteGiftMsg = (ZenmeTec.SCDonteGiftMsg)Msg;
				PresentSystem.Instance.RecvSendPresentEffect(MsgSCDonteGiftMsg);
				break;
			case (int)MESSAGE_TYPE.ID_SCLevelUpMsg:
                // The level-up is applied only when a controlled player exists; otherwise the
                // message is dropped and no UI is refreshed.
                if (null != m_PlayerControl.ControlPlayer)
                {
                    ZenmeTec.SCLevelUpMsg LevelUpMsg = (ZenmeTec.SCLevelUpMsg)Msg;
                    PhysicalSystemLogic.Instance.nSourceLevel = LevelUpMsg.SourceLevel;
                    PhysicalSystemLogic.Instance.nCurrLevel = LevelUpMsg.CurrentLevel;
                    
                    // The new level is written to both the player and its business card before the
                    // card event fires, so listeners receive the updated card.
                    m_PlayerControl.ControlPlayer.Level = LevelUpMsg.CurrentLevel;
                    m_PlayerControl.ControlPlayer.selfBusinessCardInfo.Level = LevelUpMsg.CurrentLevel;

                    EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_UpdateBusinessCardInfo, m_PlayerControl.ControlPlayer.selfBusinessCardInfo);
                    LevUpWithUIMgr.Instance.AddItem(ELevKind.Lev, LevelUpMsg);

                    // The main UI may not exist yet, so both the dynamic UI holder and its main UI
                    // are checked before the level label is refreshed.
                    if (null != GlobalScriptInstanceMgr.Instance._DynamicUI)
                    {
                        if(GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI != null)
                        {
                            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.RefreshControlPlayerLv();
                        }
                    }
                    LevelUpLogic.Instance.DealLevelUp();
                    // DealLevelUp runs before the physical point maximum is recalculated for the
                    // new level.
                    PhysicalSystemLogic.Instance.setPhysicalPointMaxValue(LevelUpMsg.CurrentLevel);  
                }
				break;
            case (int)MESSAGE_TYPE.ID_SCGetGMActivityInfoMsg:
                {
                    ZenmeTec.SCGetGMActivityInfoMsg msgGMActivityInfo = (ZenmeTec.SCGetGMActivityInfoMsg)Msg;
                    GMActivePublishLogic.Instance.Recv_GetGMActivityInfo(msgGMActivityInfo);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCActiveUseCodeResultMsg:
                {
                    ZenmeTec.SCActiveUseCodeResultMsg msgRecvActiveKey = (ZenmeTec.SCActiveUseCodeResultMsg)Msg;
                    ActiveMgr.Instance.Recv_UseActiveCode(msgRecvActiveKey);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCNewAwardNotificationMsg:
                {
                    ZenmeTec.SCNewAwardNotificationMsg msgNotify = (ZenmeTec.SCNewAwardNotificationMsg)Msg;
                    ActiveMgr.Instance.Recv_NewAwardNotification(msgNotify);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCGenerateOrderMsg:
				{
					ZenmeTec.SCGenerateOrderMsg msg = (ZenmeTec.SCGenerateOrderMsg)Msg;

					string OrderId = msg.OrderId;
					
                    // The generated order id is handed to whichever channel payment flow matches
                    // this build.
                    Recv_ChannelPayOrder(OrderId);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SC_RechargeResultMsg:
				{
					ZenmeTec.SCRechargeResultMsg msgRechargeResult = (ZenmeTec.SCRechargeResultMsg)Msg;

                    RechargeSystem.Instance.RecvRechageStatus(msgRechargeResult);							
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCRechargeSuccOrderListMsg:
				{
					ZenmeTec.SCRechargeSuccOrderListMsg msgRechargeOrdersuccList = (ZenmeTec.SCRechargeSuccOrderListMsg)Msg;
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCSetCookieMsg:
				{
					ZenmeTec.SCSetCookieMsg msgCookieMsg = (ZenmeTec.SCSetCookieMsg)Msg;

					ControlPlayer.Recv_SetCookie(msgCookieMsg);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCBindUserNameMsg:
				{
					ZenmeTec.SCBindUserNameMsg msgBindUserNameMsg = (ZenmeTec.SCBindUserNameMsg)Msg;
					m_ClientLogin.Recv_BindUserName(msgBindUserNameMsg);
				}
				break;

			case (int)MESSAGE_TYPE.ID_SC_BuySingleItem:
				{
					ZenmeTec.SCBuySingleItemSuccMsg msgBuySingleItem = (ZenmeTec.SCBuySingleItemSuccMsg)Msg;
					ShoppingCart.Instance.RecvBuySingleSucess(msgBuySingleItem);
				}
				break;

            case (int)MESSAGE_TYPE.ID_SC_ZenvaLor_BeginShow:
				m_MusicDemoMain.Recv_BeginShow(Msg);
				break;

            case (int)MESSAGE_TYPE.ID_SCAcceptCourseTaskMsg:
                {
                    ZenmeTec.SCAcceptCourseTaskMsg msgCourse = (ZenmeTec.SCAcceptCourseTaskMsg)Msg;
                    CourseLogic.Instance.Recv_AcceptTask(msgCourse);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCActiveCourseTaskResultMsg:
                {
                    ZenmeTec.SCActiveCourseTaskResultMsg msgResult = (ZenmeTec.SCActiveCourseTaskResultMsg)Msg;
                    CourseLogic.Instance.Recv_ActiveTask(msgResult);
                }
                break;

		    case (int)MESSAGE_TYPE.ID_SCVipAlmirahVersionMsg:
			    {
				    ZenmeTec.SCVipAlmirahVersionMsg msgRedWardrobeVersion = (ZenmeTec.SCVipAlmirahVersionMsg)Msg;
				    RedDiamondRight.Instance.RecvRedWardrobeVersion(msgRedWardrobeVersion);
			    }
			    break;
		    case (int)MESSAGE_TYPE.ID_SCVipAlmirahListMsg:
			    {
				    ZenmeTec.SCVipAlmirahListMsg msgRedWardrobe = (ZenmeTec.SCVipAlmirahListMsg)Msg;
				    RedDiamondRight.Instance.RecvRedWardrobe(msgRedWardrobe);
			    }
			    break;
		
            case (int)MESSAGE_TYPE.ID_SCCompleteCourseTaskResultMsg:
                {
                    ZenmeTec.SCCompleteCourseTaskResultMsg msgCourse = (ZenmeTec.SCCompleteCourseTaskResultMsg)Msg;
                    CourseLogic.Instance.Recv_CompleteTask(msgCourse);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCShelveCourseTaskResultMsg:
                {
                    ZenmeTec.SCShelveCourseTaskResultMsg msgCourse = (ZenmeTec.SCShelveCourseTaskResultMsg)Msg;
                    CourseLogic.Instance.Recv_GiveupTask(msgCourse);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCRefreshDailyCourseTaskResultMsg:
                {
                    ZenmeTec.SCRefreshDailyCourseTaskResultMsg msgCourse = (ZenmeTec.SCRefreshDailyCourseTaskResultMsg)Msg;
                    CourseLogic.Instance.Recv_RefreshDailyTask(msgCourse);
                }
                break;            
            case (int)MESSAGE_TYPE.ID_SCNewItemNotificationMsg2:
                {
                    ZenmeTec.SCSyncCourseTaskProcessMsg msg = (ZenmeTec.SCSyncCourseTaskProcessMsg)Msg;
                    CourseLogic.Instance.Recv_UpdateTaskData(msg);
                }
                break;
			case (int)MESSAGE_TYPE.ID_SCNextCourseMsg:
				{
					ZenmeTec.SCNextCourseMsg msg = (ZenmeTec.SCNextCourseMsg)Msg;
					CourseLogic.Instance.Recv_QueryNextTask(msg);
				}
				break;
            case (int)MESSAGE_TYPE.ID_SCGuildSyncCourseTaskProcessMsg:
                {
                    ZenmeTec.SCGuildSyncCourseTaskProcessMsg msg = (ZenmeTec.SCGuildSyncCourseTaskProcessMsg)Msg;
                    GuildCourseMgr.Instance.RecvGuildSyncCourseTaskProcess(msg);
                }
                break;

			case (int)MESSAGE_TYPE.ID_SCExitClientMsg:
				{
					ZenmeTec.SCExitClientMsg msg = (ZenmeTec.SCExitClientMsg)Msg;

					// The server's exit request reuses the forced-restart path. TipId becomes the
					// tip shown, and RemainTimes the countdown in seconds before the application
					// restarts.
					ShowVersionErrorMsg((MESSAGE_ID)msg.TipId, msg.RemainTimes);
				}
				break;

            case (int)MESSAGE_TYPE.ID_SCReqConstellationLotteryMsg:
                {
                    ZenmeTec.SCReqConstellationLotteryMsg msg = (ZenmeTec.SCReqConstellationLotteryMsg)Msg;
                    ConstellationLotteryLogicMain.Instance.Recv_Lottery(msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCConstellationItemsMsg:
                {
                    ZenmeTec.SCConstellationItemsMsg msg = (ZenmeTec.SCConstellationItemsMsg)Msg;
                    ConstellationSwapLogicMain.Instance.Recv_SwapItems(msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SCUpdateMusicRankInfoMsg:
                {
                    ZenmeTec.SCUpdateMusicRankInfoMsg msg = (ZenmeTec.SCUpdateMusicRankInfoMsg)Msg;
                    PlayStatLogic.Instance.Recv_UpdataMusicRank(msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SCAddActionListMsg:
                {
                    ZenmeTec.SCAddActionListMsg msg = (ZenmeTec.SCAddActionListMsg)Msg;
                    ChatContactInfoMgr.Instance.Recv_AddActionListMsg(msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCCheckClientVersionMsg:
                {
                    ZenmeTec.SCCheckClientVersionMsg msg = (ZenmeTec.SCCheckClientVersionMsg)Msg;
                    ConfigUpdate.Instance.Recv_CheckVersion(msg, true);
                }
                break;
            case(int)MESSAGE_TYPE.ID_SCLotteryResultMsg:
                {
                    ZenmeTec.SCLotteryResultMsg msg = (ZenmeTec.SCLotteryResultMsg)Msg;
                    LotteryMgr.Instance.Recv_LotteryResultMsg(msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SCGetKeyActiveMsg:
                {
                    ZenmeTec.SCGetKeyActiveMsg msg = (ZenmeTec.SCGetKeyActiveMsg)Msg;
                    ActivityKeyMgr.Instance.Recv_GetKeyActiveMsg(msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SCGetConstellationIdsMsg:
                {
                    ZenmeTec.SCGetConstellationIdsMsg msg = (ZenmeTec.SCGetConstellationIdsMsg)Msg;
                    ConstellationLotteryLogicMain.Instance.Recv_GetConsOpen(msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SCVipLevelPrizeMsg:
                {
                    ZenmeTec.SCVipLevelPrizeMsg msgInfo = (ZenmeTec.SCVipLevelPrizeMsg)Msg;
                    VMIPMgr.Instance.Recv_QueryVipLvlPrizeInfo(msgInfo);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCVipGetLevelPrizeMsg:
                {
                    ZenmeTec.SCVipGetLevelPrizeMsg msgInfo = (ZenmeTec.SCVipGetLevelPrizeMsg)Msg;
                    VMIPMgr.Instance.Recv_GetVipLvlPrizeInfo(msgInfo);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCVipLevelUpMsg:
                {
                    if (null != m_PlayerControl.ControlPlayer)
                    {
                        ZenmeTec.SCVipLevelUpMsg msgVipLevelUp = (ZenmeTec.SCVipLevelUpMsg)Msg;
                        // The VIP level is stored, the level-up entry is queued and the liveness
                        // tick task is re-initialised, all only when a controlled player exists.
                        m_PlayerControl.ControlPlayer.VipLvl = msgVipLevelUp.CurrentLevel;
                        LevUpWithUIMgr.Instance.AddItem(ELevKind.VipLvl, msgVipLevelUp);

                        VMIPMgr.Instance.InitLivenessTickTask();
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCGMActivityListMsg:
            {
				ZenmeTec.SCGMActivityListMsg msgGMActivity = (ZenmeTec.SCGMActivityListMsg)Msg;
				RechargeActiveMgr.Instance.Recv_SignInInfoMsg(msgGMActivity);
            }
                break;
		    case (int)MESSAGE_TYPE.ID_SC_SignInAwards:
			    {
				    ZenmeTec.SCSignInAwardsMsg msgActiveSingIn = (ZenmeTec.SCSignInAwardsMsg)Msg;
				    ActiveSingIn.Instance.RecvSignInAwards(msgActiveSingIn);
			    }
			    break;
		    case (int)MESSAGE_TYPE.ID_SC_SignInResult:
			    {
				    ZenmeTec.SCSignInResultMsg msgActiveSignInMsg = (ZenmeTec.SCSignInResultMsg)Msg;
				    ActiveSingIn.Instance.RecvSignInResult(msgActiveSignInMsg);
			    }
			    break;
		    case (int)MESSAGE_TYPE.ID_SC_SignInState:
			    {
				    ZenmeTec.SCSignInStateMsg msgActiveSignInState = (ZenmeTec.SCSignInStateMsg)Msg;
				    ActiveSingIn.Instance.RecvSignInState(msgActiveSignInState);
			    }
			    break;
			case (int)MESSAGE_TYPE.ID_SCUrlInfoMsg:
				{
                    ZenmeTec.SCUrlInfoMsg msgUrlInfo = (ZenmeTec.SCUrlInfoMsg)Msg;
					PlatformToolsLogicMain.Instance.Recv_GetUrlMsg(msgUrlInfo);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCAppStoreRateMsg:
				{
					ZenmeTec.SCAppStoreRateMsg msgAppStoreRate = (ZenmeTec.SCAppStoreRateMsg)Msg;
					UserGradeLogic.Instance.Recv_UserGrade(msgAppStoreRate);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCActivityUpdateMsg:
				{
					ZenmeTec.SCActivityUpdateMsg msgActivityUpdate = (ZenmeTec.SCActivityUpdateMsg)Msg;
					ActiveMgr.Instance.Recv_ActivityUpdateMsg(msgActivityUpdate);
				}
				break;
            case (int)MESSAGE_TYPE.ID_SCVipPrizeUpdateMsg:
				{
                    ZenmeTec.SCVipPrizeUpdateMsg msgVipUpdate = (ZenmeTec.SCVipPrizeUpdateMsg)Msg;
					ActiveMgr.Instance.Recv_VipPrizeUpdateMsg(msgVipUpdate);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCGuildListResultMsg:
				{
					ZenmeTec.SCGuildListResultMsg msgGuildList = (ZenmeTec.SCGuildListResultMsg)Msg;
					GuildLogicMain.Instance.Recv_SCGuildListResultMsg(msgGuildList);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCMyGuildInfoResultMsg:
				{
					ZenmeTec.SCMyGuildInfoResultMsg msgMyGuildInfo = (ZenmeTec.SCMyGuildInfoResultMsg)Msg;
					GuildLogicMain.Instance.Recv_SCMyGuildInfoResultMsg(msgMyGuildInfo);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCGuildMemListResultMsg:
				{
					ZenmeTec.SCGuildMemListResultMsg msgGuildMemberList = (ZenmeTec.SCGuildMemListResultMsg)Msg;
					GuildLogicMain.Instance.Recv_SCGuildMemListResultMsg(msgGuildMemberList);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCApplyListResultMsg:
				{
					ZenmeTec.SCApplyListResultMsg msgApplyList = (ZenmeTec.SCApplyListResultMsg)Msg;
					GuildLogicMain.Instance.Recv_SCApplyListResultMsg(msgApplyList);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCGuildMemberJoinMsg:
				{
					ZenmeTec.SCGuildMemberJoinMsg msgMemberJoin = (ZenmeTec.SCGuildMemberJoinMsg)Msg;
					GuildLogicMain.Instance.Recv_SCGuildMemberJoinMsg(msgMemberJoin);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCGuildMemberQuitMsg:
				{
					ZenmeTec.SCGuildMemberQuitMsg msgMemberQuit = (ZenmeTec.SCGuildMemberQuitMsg)Msg;
					GuildLogicMain.Instance.Recv_SCGuildMemberQuitMsg(msgMemberQuit);
				}
				break;
            case (int)MESSAGE_TYPE.ID_SCCollectExcharngeActivityInfoMsg:
                {
                    ZenmeTec.SCCollectExcharngeActivityInfoMsg msgActTimeInfo = (ZenmeTec.SCCollectExcharngeActivityInfoMsg)Msg;
                    ActiveExchangeMgr.Instance.Recv_GetCollectExchangeInfoMsg(msgActTimeInfo);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCGetCollectExchangePrizeResult:
                {
                    ZenmeTec.SCGetCollectExchangePrizeResultMsg msg = (ZenmeTec.SCGetCollectExchangePrizeResultMsg)Msg;
                    ComposeMgr.Instance.RecvGetCollectExchangePrizeRltMsg((ZenmeTec.SCGetCollectExchangePrizeResultMsg)Msg);

                    ActiveExchangeMgr.Instance.Recv_GetCollectExchangePrizeRltMsg(msg);	
                }
                break;
			case (int)MESSAGE_TYPE.ID_SCApplyGuildResultMsg:
				{
					ZenmeTec.SCApplyGuildResultMsg msgApplyResult = (ZenmeTec.SCApplyGuildResultMsg)Msg;
					GuildLogicMain.Instance.Recv_SCApplyGuildResultMsg(msgApplyResult);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCGuildTransferLeaderMsg:
				{
					ZenmeTec.SCGuildTransferLeaderMsg msgTransferLeader = (ZenmeTec.SCGuildTransferLeaderMsg)Msg;
					GuildLogicMain.Instance.Recv_SCGuildTransferLeaderMsg(msgTransferLeader);
				}
				break;
            case (int)MESSAGE_TYPE.ID_SCGuildUpdateMemberStatusMsg:
				{
					ZenmeTec.SCGuildUpdateMemberStatusMsg msgGuildUpdateMemberStatus = (ZenmeTec.SCGuildUpdateMemberStatusMsg)Msg;
					GuildLogicMain.Instance.Recv_SCGuildUpdateMemberStatusMsg(msgGuildUpdateMemberStatus);
				}
                break;

            case (int)MESSAGE_TYPE.ID_GUILDTASKLIST:
                {
                    ZenmeTec.SCGuildTaskListMsg msgGuildCourseList = (ZenmeTec.SCGuildTaskListMsg)Msg;
                    GuildCourseMgr.Instance.RecvCourse(msgGuildCourseList);
                }
                break;
            case (int)MESSAGE_TYPE.ID_QUERYGUILDACCEPTTASKLIST:
                {
                    ZenmeTec.SCGuildAcceptTaskIdsMsg msgCanGuildCourseList = (ZenmeTec.SCGuildAcceptTaskIdsMsg)Msg;
                    GuildCourseMgr.Instance.RecvCanAcceptCourse(msgCanGuildCourseList);
                }
                break;

            case (int)MESSAGE_TYPE.ID_TAKEGUILDALLREWARD:
                {
                    //拿到的奖励
                    ZenmeTec.SCAllGuildRewardsMsg msgRankingAward = (ZenmeTec.SCAllGuildRewardsMsg)Msg;

                    EventMgr.Instance.FireEvent(EEventType.Guild_RankingAward, msgRankingAward);
                }
                break;
            case (int)MESSAGE_TYPE.ID_TAKEGUILDREWARD:
                {
                    //拿到的奖励
                    ZenmeTec.SCTakeGuildRewardMsg msgTakeRankingAward = (ZenmeTec.SCTakeGuildRewardMsg)Msg;

                    EventMgr.Instance.FireEvent(EEventType.Guild_TakeRankingAward, msgTakeRankingAward);
                }
                break;
            case (int)MESSAGE_TYPE.ID_UPDATEGUILDMEMBERSTATUS:
                break;

            case (int)MESSAGE_TYPE.ID_TeamInfo:
                {
                    ZenmeTec.SCSyncTeamInfoMsg msgInfo = (ZenmeTec.SCSyncTeamInfoMsg)Msg;
                    TeamMgr.Instace.Recv_SyncTeamInfo(msgInfo);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SCLoversModeInitMsg:
                {
                    ZenmeTec.SCLoversModeInitMsg msg = (ZenmeTec.SCLoversModeInitMsg)Msg;
                    if (null != m_MusicDemoMain)
                    {
                        m_MusicDemoMain.Recv_InitGameMode(msg);
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCLoversGameMsg:
                {
                    ZenmeTec.SCLoversGameMsg msg = (ZenmeTec.SCLoversGameMsg)Msg;
                    if (null != m_MusicDemoMain)
                    {
                        m_MusicDemoMain.Recv_LoversGameMsg(msg);
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SC_SyncTouchHeartProcessMsg:
                {
                    ZenmeTec.SCSyncTouchHeartProcessMsg msg = (ZenmeTec.SCSyncTouchHeartProcessMsg)Msg;
                    if (null != m_MusicDemoMain)
                    {
                        m_MusicDemoMain.Recv_SyncLoversGameTouchHeartMsg(msg);
                    }
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCDanceBurstMsg:
				{
					ZenmeTec.SCDanceBurstMsg msg = (ZenmeTec.SCDanceBurstMsg)Msg;
                    if (null != m_MusicDemoMain)
                    {
                        m_MusicDemoMain.Recv_DanceBurst(msg);
                    }
				}
                break;
            case (int)MESSAGE_TYPE.ID_WeddingBlessCountMsg:
                {
                    ZenmeTec.SCWeddingBlessCountMsg msg = (ZenmeTec.SCWeddingBlessCountMsg)Msg;
                    if (null != msg)
                    {
                        WeddingProcessLogic.Instance.BlessCount = msg.BlessCount;
                        WeddingProcessLogic.Instance.setWeddingWishCount(msg.BlessCount);
                    }
                }
                break;
            //求婚仪式见证人信息
            case (int)MESSAGE_TYPE.ID_ASKWEDDINGWITNESSMSG:
                {
                    ZenmeTec.SCAskWeddingWitnessMsg msg = (ZenmeTec.SCAskWeddingWitnessMsg)Msg;
                    // Only the leader's character id is passed on from the witness message.
                    WeddingProcessLogic.Instance.RevcShowAskWithnessMsg(msg.LeaderCharId);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCWeddingStepMsg:
                {
                    ZenmeTec.SCWeddingStepMsg msg = (ZenmeTec.SCWeddingStepMsg)Msg;
                    // A next step of zero returns from ProcessMsg without touching the wedding
                    // state.
                    if (0 == (int)msg.NextWeddingStep)
                        return;

                    WeddingProcessLogic.Instance.bStart = true;
                    // The step number is cast directly to WeddingProcessState, so both must use
                    // the same numbering. The room buttons are updated before the step itself is
                    // processed.
                    WeddingProcessLogic.Instance.eWeddingProcessState = (WeddingProcessState)msg.NextWeddingStep;
                    WeddingProcessLogic.Instance.ChangeRoomBtn();
                    WeddingProcessLogic.Instance.Deal_WeddingStep();
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCUpdateGuildPropertyMsg:
                {
                    ZenmeTec.SCUpdateGuildPropertyMsg msg = (ZenmeTec.SCUpdateGuildPropertyMsg)Msg;
                    GuildLogicMain.Instance.Recv_SCUpdateGuildPropertyMsg(msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCUpdateGuildBaseInfoMsg:
                {
                    ZenmeTec.SCUpdateGuildBaseInfoMsg msg = (ZenmeTec.SCUpdateGuildBaseInfoMsg)Msg;
                    GuildLogicMain.Instance.Recv_SCUpdateGuildBaseInfoMsg(msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCGuildLevelUpMsg:
                {
                    ZenmeTec.SCGuildLevelUpMsg msg = (ZenmeTec.SCGuildLevelUpMsg)Msg;
                    GuildLogicMain.Instance.Recv_SCGuildLevelUpMsg(msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SCGuildPointUploadMsg:
                break;
            case (int)MESSAGE_TYPE.ID_SCGetSignInInfoResultMsg:
                break;
            case (int)MESSAGE_TYPE.ID_SCSlotPrizePoolMsg:
                {
                    ZenmeTec.SCSlotPrizePoolMsg msg = (ZenmeTec.SCSlotPrizePoolMsg)Msg;
                    FruitSlotsMgr.Instance.Recv_RefreshSlotPrizePoolMsg(msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCSlotDoDrawMsg:
                {
                    ZenmeTec.SCSlotDoDrawMsg msg = (ZenmeTec.SCSlotDoDrawMsg)Msg;
                    FruitSlotsMgr.Instance.Recv_StartSlotMsg(msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_SCUserCharListMsg:
                {
                    // The character list is used only during the first login; after that, it is
                    // ignored by returning from ProcessMsg.
                    if(!ClientLogin.FirstLogin)
                    {
                        return;
                    }

                    ZenmeTec.SCUserCharListMsg msg = (ZenmeTec.SCUserCharListMsg)Msg;
                    SeverBandLogin.Instance.Rev_setCharList(msg);
                }
                break;

            case (int)MESSAGE_TYPE.ID_BindUserName:
                {
                    ZenmeTec.SCBindUserNameResMsg msg = (ZenmeTec.SCBindUserNameResMsg)Msg;
                    SeverBandLogin.Instance.Binded(msg);
                }
                break;
			case (int)MESSAGE_TYPE.ID_SCLimitSaleActivityMsg:
				{
					ZenmeTec.SCLimitSaleActivityMsg msg = (ZenmeTec.SCLimitSaleActivityMsg)Msg;
					LimitBuyMgr.Instance.Recv_LimitSaleActivityMsg(msg);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCLimitSaleActivityBuyMsg:
				{
					ZenmeTec.SCLimitSaleActivityBuyMsg msg = (ZenmeTec.SCLimitSaleActivityBuyMsg)Msg;
					LimitBuyMgr.Instance.Recv_LimitSaleActivityBuyMsg(msg);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCLimitSaleActivityItemMsg:
				{
					ZenmeTec.SCLimitSaleActivityItemMsg msg = (ZenmeTec.SCLimitSaleActivityItemMsg)Msg;
					LimitBuyMgr.Instance.Recv_LimitSaleActivityItemMsg(msg);
				}
				break;
            case (int)MESSAGE_TYPE.ID_UseItemConditionMsg:
                {
                    ZenmeTec.SCUseItemConditionMsg msg = (ZenmeTec.SCUseItemConditionMsg)Msg;

                    Wardrobe.Instance.Recv_SCUseItemConditionMsg(msg);
                }
                break;
			case (int)MESSAGE_TYPE.ID_SCGetTimingLotteryMsg:
				{
					ZenmeTec.SCGetTimingLotteryMsg msg = (ZenmeTec.SCGetTimingLotteryMsg)Msg;
					TimeLimitLotteryActivityMgr.Instance.Recv_SCGetTimingLotteryMsg(msg);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCStartFreeLotteryMsg:
				{
					ZenmeTec.SCStartFreeLotteryMsg msg = (ZenmeTec.SCStartFreeLotteryMsg)Msg;
					TimeLimitLotteryActivityMgr.Instance.Recv_SCStartFreeLotteryMsg(msg);
				}
				break;
			case (int)MESSAGE_TYPE.ID_SCGetFreeLotteryCountMsg:
				{
					ZenmeTec.SCGetFreeLotteryCountMsg msg = (ZenmeTec.SCGetFreeLotteryCountMsg)Msg;
					TimeLimitLotteryActivityMgr.Instance.Recv_SCGetFreeLotteryCountMsg(msg);
				}
				break;
            case (int)MESSAGE_TYPE.ID_SCPeriodAddPowerResultMsg:
                {
                    // LoaderData runs before UpdateCurPhysicalPoint applies the increment from the
                    // message.
                    PhysicalSystemLogic.Instance.LoaderData();
                    ZenmeTec.SCPeriodAddPowerResultMsg msg = (ZenmeTec.SCPeriodAddPowerResultMsg)Msg;
                    PhysicalSystemLogic.Instance.UpdateCurPhysicalPoint(msg.Increment); 
                }
                break;
		    case (int)MESSAGE_TYPE.ID_DiamondNotEnoughMsg:
		        {
                    PhysicalSystemLogic.Instance.showDiamandNotEnoughMessageBox();			
		        }
                break;
            case (int)MESSAGE_TYPE.NOT_ENOUGH:
                {
                    PhysicalSystemLogic.Instance.showNotEnoughMessageBox();
                }
                break;
            case (int)MESSAGE_TYPE.ID_HasPowerRewardMsg:
                {
                    ZenmeTec.SCHasPowerRewardMsg msg = (ZenmeTec.SCHasPowerRewardMsg)Msg;
                    // The flag is set before the button is shown with its value, and the reward
                    // end time is stored afterwards.
                    PhysicalSystemLogic.Instance.bShowActionPowerReward = true;
                    PhysicalSystemLogic.Instance.bShowActionPowerRewardBtn(PhysicalSystemLogic.Instance.bShowActionPowerReward);
                    PhysicalSystemLogic.Instance.ApRewardEndTime = msg.ThisRewardEndTime;
                }
                break;
            case (int)MESSAGE_TYPE.ID_TakePowerRewardResultMsg:
                {
                    ZenmeTec.SCTakePowerRewardResultMsg msg = (ZenmeTec.SCTakePowerRewardResultMsg)Msg;
                    if (null == msg)
                    {
                        return;
                    }
                    // The reward result is shown first and the reward flag is cleared afterwards.
                    PhysicalSystemLogic.Instance.ShowTakePowerRewardMessage(msg.RewardValue, msg.NextRewardStartTime, msg.NextRewardEndTime);
                    PhysicalSystemLogic.Instance.bShowActionPowerReward = false;
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCChapterInfoResultMsg:
                {
                    ZenmeTec.SCChapterInfoResultMsg msg = (ZenmeTec.SCChapterInfoResultMsg)Msg;
                    if (null == msg)
                    {
                        return;
                    }
                    PassModeMgr.Instance.Recv_QueryChapterInfo(msg);
                }
                break;
            case (int)MESSAGE_TYPE.ID_SCTreaBoxResultMsg:
                {
                    ZenmeTec.SCTreaBoxResultMsg msg = (ZenmeTec.SCTreaBoxResultMsg)Msg;
                    if (null == msg)
                    {
                        return;
                    }
                    GiftBoxMgr.Instance.Recv_QueryGiftBoxAward(msg);
                }
                break;
		}
	}

	private void Recv_ChannelPayOrder(string OrderId)
	{
		// At most one payment channel receives the order: the first build check that holds wins.
		// If no check holds, the order id is dropped without a call or log.
		if ( CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion() )
		{
			UcChannelLogic.Instance.Uc_OnPay(OrderId);
		}
		else if ( CommonDefines.Is91IOSVersion() || CommonDefines.Is91AndroidVersion() )
		{
			NOChannelLogic.Instance.NO_OnPay(OrderId);
		}
		else if ( CommonDefines.IsPPIOSVersion() )
		{
			PPChannelLogic.Instance.PP_OnPay(OrderId);
		}
		else if ( CommonDefines.IsTBIOSVersion() )
		{
			TbChannelLogic.Instance.TB_Pay(OrderId);
		}
        else if (CommonDefines.IsPPSIOSVersion())
        {
            PPSChannelLogic.Instance.PPS_Pay(OrderId);
        }
        else if (CommonDefines.IsKWIOSVersion() || CommonDefines.IsKWAndroidVersion())
        {
            KWChannelLogic.Instance.KW_Pay(OrderId);
        }
        else if (CommonDefines.Is91DJIOSVersion())
        {
            NODJChannelLogic.Instance.DJ_dPayEnterRechargeCenterWithCoin(OrderId);
        }
        else if (CommonDefines.IsXiaoMiAndroidVersion())
        {
            XiaoMiChannelLogic.Instance.XiaoMi_Pay(OrderId);
        }
        else if (CommonDefines.IsDownjoyAndroidVersion() )
        {
            DownjoyChannelLogic.Instance.Downjoy_Pay(OrderId);    
        }
        else if (CommonDefines.IsKKKWanAndroidVersion())
        {
            KKKWanChannelLogic.Instance.KKKWanPay(OrderId);
        }
        else if (CommonDefines.IsQiHoo360AndroidVersion())
        {
            QiHoo360ChannelLogic.Instance.QiHooPay(OrderId);
        }
        else if (CommonDefines.Is3GAndroidVersion())
        {
            G3ChannelLogic.Instance.G3_Pay(OrderId);
        }
        else if ( CommonDefines.IsKuGouAndroidVersion() )
        {
            KuGouChannelLogic.Instance.KuGou_Pay(OrderId);
        }
        else if (CommonDefines.IsOppoAndroidVersion() )
        {
            OppoChannelLogic.Instance.Oppo_Pay(OrderId);
        }
        else if (CommonDefines.IsSouGouAndroidVersion())
        {
            SouGouChannelLogic.Instance.SouGou_Pay(OrderId);
        }
        else if (CommonDefines.IsFeiLiuAndroidversion())
        {
            FeiLiuChannelLogic.Instance.FeiLiu_Pay(OrderId);
        }
        else if (CommonDefines.IsZalteNoAndroidversion())
        {
            ZalteNoChannelLogic.Instance.ZalteNo_Pay(OrderId);
        }
	}	

    // 调用此函数时未检查 m_DataLoader 就直接使用，这里添加了判空
    // args 可能为 null
	public void Recv_SystemInfo(short tipid, string[] args)
	{
		// A custom string replaces the table lookup for tips that need special formatting; by
		// default the text comes from MakeSystemInfo2.
		bool bCustomString = false;
		string CustomString = string.Empty;

		switch (tipid)
		{
            // A zero code and a database failure only reset the login connect event, then continue
            // to the tip lookup below.
            case (int)MESSAGE_ID.NONE:
            case (int)MESSAGE_ID.HF_SER_DB_OP_FAILED:
                m_ClientLogin.ResetConnectEvent();
                break;
            case (int)MESSAGE_ID.ERR_SERVER_CLOSE:
			case (int)MESSAGE_ID.CLIENT_VERSION_INVALID:
			case (int)MESSAGE_ID.LOGIN_MAX_CONNECT:
			case (int)MESSAGE_ID.CHARTACTER_INFO_INVALID:
			case (int)MESSAGE_ID.EXCEED_MAX_CHAR_COUNT:
			case (int)MESSAGE_ID.BINDING_TEMP_USER_INVALID:
			case (int)MESSAGE_ID.ConnServer_FAILED:
				// These codes all reset the client connection and log the code. After the switch,
				// their tip text is still looked up and shown.
				m_ClientLogin.ResetClientConnect();
                ClientLog.Instance.LogError("Close Connect by server msg : Recv_SystemInfo : " + tipid);
				break;
			case (int)MESSAGE_ID.ERR_NETWORK_DELAY:
                m_ClientLogin.ResetClientConnect();
                ClientLog.Instance.LogError("Close Connect by server msg : ERR_NETWORK_DELAY ");
                // After a delay error the client resets and reconnects automatically unless this
                // is the first login. The tip is shown in both cases.
                if (!ClientLogin.FirstLogin)
                {
                    m_ClientLogin.TryAutoReconnect();
                }
				break;

			case (int)MESSAGE_ID.USERREPEAT_NONSIMULT:
                m_ClientLogin.ResetClientConnect();
				ClientLog.Instance.LogError("Close Connect by server msg : player is online.");
                // For a repeated login outside the first login, the auto-reconnect path returns
                // early and shows no tip. On first login the tip is shown instead.
                if (!ClientLogin.FirstLogin)
                {
                    m_ClientLogin.TryAutoReconnect();
                    return;
                }
				break;
            case (int)MESSAGE_ID.NICKNAME_DELETE__ERROR:
				PlayWait.Instance.Destroy();
				break;
			case (int)MESSAGE_ID.BATTLEENTERROOMSUCESS:
				bCustomString = true;

				// Only this code builds its text through NoticeMsg.ParseSelfDanceInfo from the
				// arguments instead of from the message table.
				CustomString = NoticeMsg.ParseSelfDanceInfo(tipid, new System.Collections.Generic.List<string>(args));
				break;
			case (int)MESSAGE_ID.PLAYER_BE_KICKED:
				break;

            case (int)MESSAGE_ID.ChangeCrome:
                
                RoomListMgrNew.Instance.RefreshCurr();
                break;
            case (int)MESSAGE_ID.CLOSE_CONN:
                {
                    // The first argument is read as a character id. With no arguments, or text
                    // that does not parse, TryParse leaves 0, and the offline event fires for that
                    // id.
                    long charid = 0;
                    if (null != args && args.Length > 0)
                    {
                        long.TryParse(args[0], out charid);
                    }

                    EventMgr.Instance.FireEvent(EEventType.UpdatePlayerOnlineState, new PlayerOnlineState(charid, false));
                }
                break;
            case (int)MESSAGE_ID.HF_SER_PPSOperatorQueryMoneyFailed:
                {
                    // This code queues a course-complete entry with no data and returns, so no tip
                    // is shown.
                    LevUpMgr.Instance.AddItem(ELevKind.CourseComplete, null);
                }
                return;
        }

		// Codes handled above also reach this point. Without a data loader no text can be built,
		// and nothing is shown.
		if (null == GlobalScriptInstanceMgr.Instance._DataLoader)
			return;

        MessageTxt messagetxt = null;

		// Example: tipid 7 with no custom string looks up message 1007 and shows it only if the
		// resulting text is non-empty.
		CustomString = bCustomString ? CustomString : MakeSystemInfo2(tipid, args, ref messagetxt);

		if (!string.IsNullOrEmpty(CustomString))
		{
			MessageBox.Instance.CreateTipBox(CustomString, messagetxt);
		}
	}

    public static string MakeClientInfo(short tipid, string[] args, ref MessageTxt data)
    {
        // Looks the message up under the raw code, unlike MakeSystemInfo2, which adds 1000. data
        // is assigned even when the lookup returns null, and the result is empty when no entry
        // exists.
        data = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData((MESSAGE_ID)tipid); //SystemInfo 0开头

        string strTmp = string.Empty;
        if (null != data)
        {
            strTmp = data.SzMessage;
        }

        // Formatting happens only when arguments are given. An entry whose SzMessage is null
        // returns null, not an empty string.
        if (null != args && null != strTmp)
        {
            strTmp = StringFormat.Format(strTmp, args);
        }
        return strTmp;
    }

    public static string MakeSystemInfo(short tipid, System.Collections.Generic.List<string> listargs, ref MessageTxt data)
    {
        // A null or empty list is passed on as null, so the template is returned without
        // formatting.
        string[] args = (null != listargs && listargs.Count > 0) ? listargs.ToArray() : null;
        return MakeSystemInfo2(tipid, args, ref data);
    }
    
    public static string MakeSystemInfo2(short tipid, string[] args, ref MessageTxt data)
    {
        // Example: tipid 42 reads entry 1042 of the message table. The addition is done in int
        // before the cast to MESSAGE_ID.
        data = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData((MESSAGE_ID)(1000 + tipid)); //SystemInfo 1000开头
        
        string strTmp = string.Empty;
        if (null != data)
        {
            strTmp = data.SzMessage;
        }

        if (null != args && null != strTmp)
	    {
            strTmp = StringFormat.Format(strTmp, args);
        }
        return strTmp;
    }
    // 收到服务器返回的Ping数据
    private void Recv_ServerPing(TBase Msg)
    {
        ZenmeTec.SCServerPingMsg msgPing = (ZenmeTec.SCServerPingMsg)Msg;
        // Only refreshes the receive countdown, which ProcessMsg has already reset for this
        // message; no field of the ping is read.
        m_fRecvPingTime = PING_DISCONNECT_TIME;
    }

    private void Recv_OperResult(TBase Msg)
    {
        ZenmeTec.SCOperResultMsg ResultMsg = (ZenmeTec.SCOperResultMsg)Msg;

        // The reaction is chosen by OperType, and types without a case are ignored. In most
        // branches a Result of 0 means failure and any other value means success.
        switch (ResultMsg.OperType)
        {
            case ZenmeTec.ResultOperType.CHECK_VERSION:
                {
                    // A failed version check first offers an update through ConfigUpdate. Only
                    // when that returns false does the forced 5-second restart begin.
                    if (0 == ResultMsg.Result)
                    {
                        if (!ConfigUpdate.Instance.ShowVersionUpdate())
                        {
                            ShowVersionErrorMsg(MESSAGE_ID.VERSION_ERROR, 5.0f);
                        }
                    }
                }
                break;

            case ZenmeTec.ResultOperType.UPDATE_AVATAR:
                // A successful avatar change is saved to local storage before the success is
                // logged; a failure is only logged.
                if (0 == ResultMsg.Result)
                {
                    ClientLog.Instance.LogWarningEx("Change Avatar Faild!");
                }
                else
                {
                    SaveAvatarInfo();
                    ClientLog.Instance.LogWarningEx("Change Avatar Success!");
                }
                break;
            case ZenmeTec.ResultOperType.ADJUST_AVATAR:
                break;
            case ZenmeTec.ResultOperType.BUY_FROM_CART:
                    
                    // The shopping cart is reset only on success, so a failed purchase keeps its
                    // items.
                    if (0 == ResultMsg.Result)
                    {
                        ClientLog.Instance.LogWarningEx("buy items from shopping cart failed");
                    }
                    else
                    {
                        ClientLog.Instance.LogWarningEx("buy items from shopping cart scuess");
                        ShoppingCart.Instance.Reset();
                    }
                
                break;
            case ZenmeTec.ResultOperType.PUT_FAVORITES:
                    
                        if (0 == ResultMsg.Result)
                        {
                            
                            ClientLog.Instance.LogErrorEx("use my favaite suit failed");
                        }
                        else
                        {
                            ClientLog.Instance.LogErrorEx("use my favaite suit scuess");
                        }
                break;
            case ZenmeTec.ResultOperType.SAVE_FAVORITES:
               
                        if (0 == ResultMsg.Result)
                        {
                            ClientLog.Instance.LogErrorEx("save my favaite suit failed");
                        }
                        else
                        {
                            ClientLog.Instance.LogErrorEx("save my favaite suit scuess");
                        }
            
                break;
            case ZenmeTec.ResultOperType.GET_GM_PRIZE:
                    if (0 == ResultMsg.Result)
                    {
                        GMActiveAward.Instance.RecvGMAwardResult(false);
                    }
                    else
                    {
                        GMActiveAward.Instance.RecvGMAwardResult(true);
                    }
                break;
            case ZenmeTec.ResultOperType.QUERY_IAP:
                // Only a failed product query is reported, with the tip id from LangId; a success
                // makes no call here.
                if (0 == ResultMsg.Result)
                {
                    RechargeSystem.Instance.RecvGameServerReqProductResult(ResultMsg.LangId);
                }
                break;
            case ZenmeTec.ResultOperType.RECHARGE:
                {
                    if (0 == ResultMsg.Result)
                    {
                        // Failure passes the tip id from LangId; success passes -1 in its place.
                        RechargeSystem.Instance.RecvGameServerRechageResult(false, ResultMsg.LangId);
                    }
                    else
                    {
                        RechargeSystem.Instance.RecvGameServerRechageResult(true, -1);
                    }
                }
                break;
            case ZenmeTec.ResultOperType.CHECK_RESOURCEVERSION:
                {
                    // This result forces the 5-second restart whatever its Result value;
                    // OTHER_REASON below does the same.
                    ShowVersionErrorMsg(MESSAGE_ID.VERSION_ERROR, 5.0f);
                }
                break;
            case ZenmeTec.ResultOperType.BUY_ITEM_FAILED:
                // The failure tip goes through Recv_SystemInfo, so the text is looked up at 1000
                // plus LangId. The prop-loading indicator is then hidden.
                Recv_SystemInfo(ResultMsg.LangId, null);
                EventMgr.Instance.FireEvent(EEventType.MatchRoom_VisiablePropLoading, false);
                    break;
            case ZenmeTec.ResultOperType.CREATE_ROOM:
                {
                    // Any create-room result hides the loading wait UI; success and failure are
                    // not told apart here.
                    GlobalScriptInstanceMgr.Instance._DynamicUI.ShowLoadWaitUI(false);
                }
                break;
            case ZenmeTec.ResultOperType.CHANGE_NAME:
                {
                    // A tip is shown only for Result 0, but only Result 1 counts as success.
                    // Example: Result 2 reports failure to CreatePlayerLogic without showing any
                    // tip.
                    if (ResultMsg.Result == 0)
                    {
                        MessageTxt messagetxt = null;

                        string CustomString = MakeSystemInfo2(ResultMsg.LangId, null, ref messagetxt);

                        if (!string.IsNullOrEmpty(CustomString))
                        {
                            MessageBox.Instance.CreateTipBox(CustomString, messagetxt);
                        }
                    }

                    CreatePlayerLogic.Instance.Recv_ChangeName(1 == ResultMsg.Result);
                }
                break;
            
            case ZenmeTec.ResultOperType.CHANGE_GUILD_NAME:
                {
                    if (ResultMsg.Result == 0)
                    {
                        MessageTxt messagetxt = null;

                        string CustomString = MakeSystemInfo2(ResultMsg.LangId, null, ref messagetxt);

                        if (!string.IsNullOrEmpty(CustomString))
                        {
                            MessageBox.Instance.CreateTipBox(CustomString, messagetxt);
                        }
                    }
                    // Same split as the name change: a tip on 0, and success only on 1.
                    GuildLogicMain.Instance.Recv_ChangeName(1 == ResultMsg.Result);
                }
                break;
            case ZenmeTec.ResultOperType.OTHER_REASON:
                {
                    ShowVersionErrorMsg(MESSAGE_ID.VERSION_ERROR, 5.0f);
                }
                break;
        }
    }

    private void SaveAvatarInfo()
    {
        // Nothing is saved when no equipment list exists or it holds no items, so an empty outfit
        // never overwrites the stored one.
        if (null == Bag.Instance.EquipsAvatar || Bag.Instance.EquipCount <= 0)
            return;

        string arrayAvatarId = string.Empty;
        foreach (AvatarItem obj in Bag.Instance.EquipsAvatar)
        {
            if (null == obj )
                continue;

            if (obj.ID <= 0)
                continue;

            // Entries with a non-positive ID are skipped, and the table ids are joined with a
            // trailing comma. Example: table ids 101 and 205 give "101,205,".
            arrayAvatarId = arrayAvatarId + obj.ItemTableID.ToString() + ",";
        }

        // The string is stored with the account id, the selected sex and the controlled player's
        // model id. The controlled player is dereferenced here, so it has to exist when this runs.
        ConfigDB.SaveLastAvatarDataString(RRM_SAVEDATA.RRM_SAVEDATA_AVATAR, ControlPlayer.PlayerAccountId, MusicDemoMain.SELECTED_SEX, (byte)GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ModelId, arrayAvatarId);
    }
    #endregion
}
