/*
 * Decides when to prompt for an App Store rating on iOS by counting play time against a limit read
 * from config. Update runs each frame but does nothing until bStart is set. It adds frame time
 * while bClick is true, saves that count per character every 60 s, and raises bShowMsg when the
 * count passes m_fEndtime. LoadLimitTime must run before LoadStartTime, since the end time is the
 * limit minus the saved time.
 */
using UnityEngine;
using ZenmeTec;
using System;
using GUIDefines;



public class UserGradeLogic
{
	private string    m_AppStoreUserGradeURL;
	private string    m_AppStroeMsgContent;

	private float     m_fEndtime;
	private float     m_fLimitTime;
	private float     m_fPassTime;
	private float     m_fCurTime;

	private bool      m_bFirtLogin;
	private bool      m_bStart;
	private bool      m_bShowMsg;
	private bool      m_bClick;


	private int       m_CurClientVersion;



	private float     m_fSaveDataTime;
	private float     m_fSaveDataLimitTime;


	private static UserGradeLogic s_Instance = null;
	public int CurClientVersion
	{
		get
		{
			return m_CurClientVersion;
		}
		set
		{
			m_CurClientVersion = value;
		}
	}
	public bool bClick
	{
		get
		{
			return m_bClick;
		}
		set
		{
			m_bClick = value;
		}
	}
	public bool bFirstLogin
	{
		get
		{
			return m_bFirtLogin;
		}
		set
		{
			m_bFirtLogin = value;
		}
	}
	public bool bShowMsg
	{
		set
		{
			m_bShowMsg = value;
		}
		get
		{
			return m_bShowMsg;
		}
	}
	public bool bStart
	{
		set
		{
			m_bStart = value;
		}
		get
		{
			return m_bStart;
		}
	}
	public static UserGradeLogic Instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = new UserGradeLogic();
				s_Instance.Init();
			}
			return s_Instance;
		}
	}


	private void Init()
	{

		bStart = false;
		bShowMsg = false;
		bFirstLogin = false;
		m_fSaveDataTime = Time.realtimeSinceStartup;
		m_fSaveDataLimitTime = 60f;
		bClick = true;

		CurClientVersion = 0;

	}


    public void Update()
    {


        if (!CommonDefines.IsIOSVersion())
        {
            return;
        }
		float time = Time.realtimeSinceStartup;
        if( !bStart)
        {
            return;
        }

        if(time - m_fSaveDataTime > m_fSaveDataLimitTime)
        {
            m_fSaveDataTime = time;
            SaveStartTime();
        }

		if(bClick)
		{
			m_fCurTime += Time.deltaTime;
		}
       

		// m_fEndtime stays 0 until LoadStartTime runs, so the first counted frame already crosses
		// it. Crossing resets the count to 0 and saves that 0.
		if (m_fCurTime > m_fEndtime && bClick)
		{
            
			ClientLog.Instance.LogError("GradeTestLog:=========>>>>>>>>>>" + m_fCurTime);
			ClientLog.Instance.LogError("GradeTestLog:=========>>>>>>>>>>" + m_fEndtime);
			m_fCurTime = 0;
			SaveStartTime();
			bShowMsg = true;
		}
        
		if( StageMgr.Instance.StageType != EStageType.Dance)
		{
			var CurVersion = "1.5.0";
			CurVersion = CurVersion.Replace(".",string.Empty);
			// "1.5.0" becomes 150, so the box shows only while CurClientVersion is below 150. That
			// holds at its initial 0 but not after Recv_UserGrade sets 150. If any condition
			// fails, bShowMsg stays true and the check repeats on later frames.
			if (bShowMsg && int.Parse(CurVersion) > CurClientVersion && ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.appstore) && Application.internetReachability != NetworkReachability.NotReachable)
			{
				
			
				LoadLimitTime();
				LoadStartTime();

                ShowGradeMessageBox(m_AppStoreUserGradeURL, m_AppStroeMsgContent);

				bShowMsg = false;
			}
		}

    }

	/// <summary>
	/// Only clears bClick, which stops Update from adding time until UserWait or SendMsgToServer
	/// sets it again. A second call while bClick is false does nothing.
	/// </summary>
	private void ShowGradeMessageBox(string AppStoreUserGradeURL, string AppStoreMsgContent)
	{
		if( !bClick )
		{
			return;
		}

		bClick = false;
	}

	private float  ReadStartTime()
	{
		string strTime = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_USERGRADE_TIME, ControlPlayer.UserInfo.CharId);

		// A missing or unparsable saved value gives 0, since TryParse leaves 0 on failure.
		if (String.IsNullOrEmpty(strTime))
			return 0f;

		float Time = 0f;
		float.TryParse(strTime, out Time);

		return Time;
	}

	public void SendMsgToServer()
	{
		bClick = true;
		CSAppStoreRateMsg msg = new CSAppStoreRateMsg();
		msg.Version = "1.5.0";
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}


	public void SaveStartTime()
	{
		// Nothing is saved until ControlPlayer.UserInfo exists. The stored value is the current
		// count, keyed by character id.
		if (null == ControlPlayer.UserInfo)
			return; 
		m_fPassTime = m_fCurTime;
		
		string Time = m_fPassTime.ToString();

		ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_USERGRADE_TIME, ControlPlayer.UserInfo.CharId, Time);
	}
	public void LoadLimitTime()
	{
		// The first-login path uses RateActTime minutes, so 30 gives 1800 s. With no AppStoreRate
		// config it returns early, keeping bFirstLogin set and leaving the limit, text and URL
		// unchanged.
		if (bFirstLogin)
		{
            if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().AppStoreRate == null)
            {
                return;
            }
            m_fLimitTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().AppStoreRate.RateActTime * 60f;
			bFirstLogin = false;
		}
		else
		{
			// Later prompts use RateLaterTime minutes from the ini file, or 0 if it is absent.
			m_fLimitTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("AppStoreRate", "RateLaterTime", 0f) * 60f;
		}

        m_AppStroeMsgContent = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.APPSTOREMSGCONTENT);
        m_AppStoreUserGradeURL = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetString("AppStoreRate","AppStoreUserGradeURL",string.Empty);
		
	}
	public void LoadStartTime()
	{
		m_fPassTime = ReadStartTime();

		// For a 1800 s limit and 600 s saved, the end time is 1200 s.
		m_fEndtime = m_fLimitTime - m_fPassTime;	
	}

	public void UserWait()
	{
		bClick = true;
	}

	
	public void Recv_UserGrade( SCAppStoreRateMsg msgData )
	{
		var CurVersion = "1.5.0";
		CurVersion = CurVersion.Replace(".",string.Empty);
		CurClientVersion = int.Parse(CurVersion);
	}




}
