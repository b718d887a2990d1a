/*
 * Runs offline play: a login-screen click builds a local user profile and outfit from saved data
 * or defaults and creates the controlled player. Update then fades the login UI for one second
 * before entering the main game scene. While offline, static helpers act in place of the server.
 * They seat up to four local robots in a shared static array, give them the player's inputs, and
 * pass results to the music main object through its Recv_DanceStatus, Recv_SysMarkInfo and
 * Recv_DanceMarkResult handlers. The array must be filled by InitOfflinePlayerSyncMarkInfo before
 * those helpers find any robot. Three helpers build avatar equipment arrays from configuration by
 * model id and sex.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZenmeTec;

public class OfflinePlay:MonoBehaviour
{  
	/// <summary>
	/// Backing flag for Offline; Update does nothing while it is false, and OnOfflineClick sets it
	/// directly, so the setter's room handling does not run on that path.
	/// </summary>
	private static bool m_bOfflinePlay = false;
    public static bool Offline
    {
        // Setting true in a dance stage removes every other player from the dance room and reseeds
        // the robot table; setting false only stores the flag.
        set
        {
            m_bOfflinePlay = value;
			if(m_bOfflinePlay)
			{
				//初始化包括自己的4个人的同步图表信息
				if(StageMgr.Instance.StageType == EStageType.Dance &&
					GlobalScriptInstanceMgr.Instance._PlayerControl.AthleticsPlayerCount > 0)
				{
					for(int i = 0; i < GlobalScriptInstanceMgr.Instance._PlayerControl.AthleticsPlayerCount; i++)
					{
						DancePlayer player = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByIndex(i);
						// Null slots and the controlled player are skipped, so only the other
						// dancers leave the room.
						if(player == null || GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId == player.CharId)
						{
							continue;
						}
						GlobalScriptInstanceMgr.Instance._PlayerControl.ExitDanceRoom(player.CharId);
					}
					
					// The list holds only the controlled player, marked as non-robot, so the robot
					// table gets one slot carrying the player's own id; the input helpers skip
					// that slot and CollectOfflinePlayMarkInfo reports the live score for it.
					List<PartnerInfo> Info = new List<PartnerInfo>();
					DancePlayer cPlayer = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
					if(cPlayer != null)
					{
						PartnerInfo info = new PartnerInfo();
						info.CharId = cPlayer.CharId;
						info.Name = cPlayer.PlayerName;
						info.Sex = cPlayer.PlayerSex;
						info.HeadIconId = cPlayer.HeadIconId;
						info.Robot = false;
						Info.Add(info);
					}
					
					InitOfflinePlayerSyncMarkInfo(Info);
				}
				// A controlled player who was observing is made visible and taken out of the dance
				// room, with false passed as the second argument.
				if(GlobalScriptInstanceMgr.Instance._PlayerControl != null &&
					GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer != null &&
					GlobalScriptInstanceMgr.Instance._PlayerControl.IsObserver
					(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId))
				{
					GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Visiable(true);
					GlobalScriptInstanceMgr.Instance._PlayerControl.ExitDanceRoom(GlobalScriptInstanceMgr.Instance._PlayerControl.
						ControlPlayer.CharId, false);
				}
            }
        }
        get
        {
            return m_bOfflinePlay;
        }
    }
	
	/// <summary>
	/// Stored and returned with no side effects; nothing in this class reads it.
	/// </summary>
	private static bool m_bTrainPlay = false;
	public static bool TrainPlay
	{
		set
		{
			m_bTrainPlay = value;
		}
		get
		{
			return m_bTrainPlay;
		}
	}
	
	/// <summary>
	/// With both constants at 1, the login UI alpha equals the seconds left in the fade, so 0.4 s
	/// remaining gives alpha 0.4.
	/// </summary>
	const float OFFLINE_ALPHA_TIME = 1.0f;
	const float OFFLINE_ALPHA_SPEED = 1.0f;
	/// <summary>
	/// Update acts only in OFFLINE_LOGIN_ALPHA; OnOfflineClick enters it and Update moves on to
	/// OFFLINE_PLAY, which has no handling here.
	/// </summary>
	enum OfflineState
	{
		OFFLINE_NONE,
		OFFLINE_LOGIN_ALPHA,//从登陆快速直接切换到游戏时伴随的alpha动画
		OFFLINE_PLAY,//已加载游戏内容后的过渡准备阶段
	}

	OfflineState m_OfflineState = OfflineState.OFFLINE_NONE;
	
	DynamicUI m_DynamicUI;
	PlayerControl m_PlayerControl;
	
	/// <summary>
	/// Fade countdown in seconds, armed by OnOfflineClick; a non-positive value makes Update skip
	/// the fade.
	/// </summary>
	float m_fOfflineTime = -1.0f;

    void Start()
    {
		// If the shared GameLogic object is missing, both references stay null: OnOfflineClick
		// then skips creating the player and Update skips entering the main scene.
		GameObject _obj = GameObject.Find("/CommonScript/GameLogic");
		if(_obj != null)
		{
			m_PlayerControl = _obj.GetComponent<PlayerControl>();
			m_DynamicUI = _obj.GetComponent<DynamicUI>();
		}
	}

    void Update()
    {                
        if (!m_bOfflinePlay)
        {
            return;
        }
        
		switch(m_OfflineState)
		{
		case OfflineState.OFFLINE_LOGIN_ALPHA:
			// Each frame subtracts the frame time. When the countdown reaches zero, the state
			// moves to OFFLINE_PLAY, all UI is destroyed, memory use is logged, and the main scene
			// is entered with a three-second waiting tip. Until then the login UI alpha follows
			// the remaining time.
			if(m_fOfflineTime > 0.0f)
			{
				m_fOfflineTime -= UnityEngine.Time.deltaTime;
			
				if(m_fOfflineTime <= 0.0f)
				{
					m_OfflineState = OfflineState.OFFLINE_PLAY;
									
					if(m_DynamicUI != null)
					{
						GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);

                        // The platform memory total is divided by 1024 before being stored as the
                        // pre-login figure.
                        MemoryUseCheck.Instance.BeforeLoginMem = PlatformControl.GetTotalMemory() / 1024;
						MemoryUseCheck.Instance.OutputMemLog();

						GameMainUILogic.EnterGameMainScene ();
						MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE_WAIT, 3f);
					}					
				}
				else if(m_DynamicUI.GetUIObj(GUIDefines.UI_ASSET_ID.LOGINMAIN) != null)
				{
					SceneEventControl.RecursiveSetUIAlpha(m_DynamicUI.GetUIObj(GUIDefines.UI_ASSET_ID.LOGINMAIN), 
						OFFLINE_ALPHA_SPEED * m_fOfflineTime);
				}
			}
			else
			{
				// A countdown that was already non-positive switches straight to OFFLINE_PLAY and
				// clears the UI, without the scene change or the tip.
				m_OfflineState = OfflineState.OFFLINE_PLAY;
				GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
			}
			break;
		default:;
			break;
		}
	}
	
	/// <summary>
	/// Returns one AvatarEquip per avatar part, filled from the part ids of the model's settings.
	/// Returns null when the base config or the model settings are missing. The parts array must
	/// hold at least EAvatarParts.Total entries.
	/// </summary>
	public static AvatarEquip[] GetModel(int iModelId)
	{
		//默认的装备信息
		BaseCfg _cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
		if(_cfg == null)
			return null;

		AvatarSettings settings = GlobalScriptInstanceMgr.Instance._DataLoader.GetAvatarInfoByModelIdFromBaseCfg(iModelId);
		if(settings == null)
		{
			return null;
		}
		AvatarEquip[] equips = new AvatarEquip[(int)EAvatarParts.Total];
		int[] parts = settings.getParts();
		for(int i=0;i<(int)EAvatarParts.Total;i++)
		{
			equips[i] = new AvatarEquip();
			equips[i].nAvatarID = parts[i];
		}
		return equips;
	}

	/// <summary>
	/// Collects every configured model id of the given sex and picks one at random. Integer
	/// Random.Range excludes its maximum, so ids [3,5,8] give an index of 0 to 2. The id is written
	/// to iFinalModelId before the settings lookup, so the caller sees it even when null is
	/// returned.
	/// </summary>
	public static AvatarEquip[] RankDefaultModel(int nSex, ref int iFinalModelId)
	{
		//默认的装备信息
		BaseCfg _cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
		if(_cfg == null)
			return null;
	
		List<int> ModelIdList = new List<int>();
		
		//传入性别，返回此性别的模型编号
		for(int i = 0; i < GlobalScriptInstanceMgr.Instance._DataLoader.InitAvatarCount(); i++)
		{
			if(GlobalScriptInstanceMgr.Instance._DataLoader.GetSexFromBaseConfig(i) == nSex)
			{
				ModelIdList.Add(GlobalScriptInstanceMgr.Instance._DataLoader.GetModelIdFromBaseConfig(i));
			}
		}
			
		int randIndex = UnityEngine.Random.Range(0, ModelIdList.Count);
		iFinalModelId = ModelIdList[randIndex];
				
		AvatarSettings settings = GlobalScriptInstanceMgr.Instance._DataLoader.GetAvatarInfoByModelIdFromBaseCfg(iFinalModelId);
		if(settings == null)
		{
			return null;
		}
		
		AvatarEquip[] equips = new AvatarEquip[(int)EAvatarParts.Total];
		int[] parts = settings.getParts();
		for(int i=0;i<(int)EAvatarParts.Total;i++)
		{
			equips[i] = new AvatarEquip();
		   
			equips[i].nAvatarID = parts[i];
		}
		return equips;
	}
	
    /// <summary>
    /// Draws candidates from the robot table or the regular avatar table depending on bRobot,
    /// filtered by sex.
    /// </summary>
    public static AvatarEquip[] GetDefaultModel(int nSex, int iModelId, bool bRobot = false)
    {
        //默认的装备信息
        BaseCfg _cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
        if(_cfg == null)
			return null;
		
		// Kept when iModelId is -1 and no model of the requested sex exists.
		int iFinalModelId = 1;
		
		//默认不循环，如果有指定的ModelId，则判断该模型是否与指定的性别相符。
		List<int> ModelIdList = new List<int>();
		
		if(bRobot)
		{
			//传入性别，返回此性别的模型编号
			for(int i = 0; i < GlobalScriptInstanceMgr.Instance._DataLoader.GetRobotAvatarCount(); i++)
			{
				if(GlobalScriptInstanceMgr.Instance._DataLoader.GetRobotSexFromBaseConfig(i) == nSex)
				{
					ModelIdList.Add(GlobalScriptInstanceMgr.Instance._DataLoader.GetRobotModelIdFromBaseConfig(i));
				}
			}
		}
		else
		{
			//传入性别，返回此性别的模型编号
			for(int i = 0; i < GlobalScriptInstanceMgr.Instance._DataLoader.InitAvatarCount(); i++)
			{
				if(GlobalScriptInstanceMgr.Instance._DataLoader.GetSexFromBaseConfig(i) == nSex)
				{
					ModelIdList.Add(GlobalScriptInstanceMgr.Instance._DataLoader.GetModelIdFromBaseConfig(i));
				}
			}
		}
		
		// With -1 the only matching model is taken, or a random one when several match.
		if(iModelId == -1)
		{
			if(ModelIdList.Count == 1)
			{
				iFinalModelId = ModelIdList[0];
			}
			else if(ModelIdList.Count > 1)
			{
				int randIndex = UnityEngine.Random.Range(0, ModelIdList.Count);
				iFinalModelId = ModelIdList[randIndex];
			}
		}
		else
		{
			// A given id must belong to the requested sex: asking for id 4 when the female list is
			// [2,6] returns null instead of a model of the other sex.
			bool blFind = false;
			for(int i = 0; i < ModelIdList.Count; i++)
			{
				if(iModelId == ModelIdList[i])
				{
					blFind = true;
					iFinalModelId = iModelId;
					break;
				}
			}
			
			if(!blFind)
			{
				//如果表中未找到编号，返回空
				return null;
			}
		}
		
		AvatarSettings settings = null;
		
		// Settings are read from the same table the candidate ids came from.
		if(bRobot)
		{
			settings = GlobalScriptInstanceMgr.Instance._DataLoader.GetRobotAvatarInfoByModelIdFromBaseCfg(iFinalModelId);
		}
		else
		{
			settings = GlobalScriptInstanceMgr.Instance._DataLoader.GetAvatarInfoByModelIdFromBaseCfg(iFinalModelId);
		}
		if(settings == null)
		{
			return null;
		}
		
		AvatarEquip[] equips = new AvatarEquip[(int)EAvatarParts.Total];
		int[] parts = settings.getParts();
		for(int i=0;i<(int)EAvatarParts.Total;i++)
		{
			equips[i] = new AvatarEquip();
		   
			equips[i].nAvatarID = parts[i];
		}
		return equips;
    }
	
	#region 动感假数据
	
	/// <summary>
	/// Up to four simulated dancers shared by all static helpers; null slots are skipped
	/// everywhere.
	/// </summary>
	private static DynamicModeRobot[] offlineRobot = new DynamicModeRobot[4];
	
	/// <summary>
	/// For each traditional-mode input of the controlled player, every other robot gets a matching
	/// input. Its result is posted as a dance status: 0 after a miss, 1 otherwise.
	/// </summary>
	public static void OnControlPlayerTrdInput()
	{
		for(int i=0;i<offlineRobot.Length;i++)
		{
			DynamicModeRobot r = offlineRobot[i];
			if(r != null && r.CharId != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
			{
				r.AddTrdInput();
				int dynScore = r.DynIntegrator.Score;
				int dynTotal = r.DynIntegrator.TotalScore;
				EInputResult outputRslt = r.DynIntegrator.LastInputResult;
				string name = r.Name;
				
				int status = outputRslt == EInputResult.EInputResult_Miss ? 0 : 1;
				SCDanceStatusMsg danceStatusMsg = new SCDanceStatusMsg();
				danceStatusMsg.CharId = r.CharId;
				danceStatusMsg.Status = (byte)status;
				GlobalScriptInstanceMgr.Instance._MusicMain.Recv_DanceStatus(danceStatusMsg);
			}
		}
	}
	
	/// <summary>
	/// The dynamic-mode counterpart of OnControlPlayerTrdInput; it passes the input type and max
	/// combo to each robot.
	/// </summary>
	public static void OnControlPlayerDynInput(EActiveInputType eInputType, int nMaxCombo)
	{
		for(int i=0;i<offlineRobot.Length;i++)
		{
			DynamicModeRobot r = offlineRobot[i];
			if(r != null && r.CharId != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
			{
				r.AddDynInput(eInputType, nMaxCombo);
				int dynScore = r.DynIntegrator.Score;
				int dynTotal = r.DynIntegrator.TotalScore;
				EInputResult outputRslt = r.DynIntegrator.LastInputResult;
				string name = r.Name;
				
				int status = outputRslt == EInputResult.EInputResult_Miss ? 0 : 1;
				SCDanceStatusMsg danceStatusMsg = new SCDanceStatusMsg();
				danceStatusMsg.CharId = r.CharId;
				danceStatusMsg.Status = (byte)status;
				GlobalScriptInstanceMgr.Instance._MusicMain.Recv_DanceStatus(danceStatusMsg);
			}
		}
	}
	
	/// <summary>
	/// Clears all four slots, then fills one slot per partner in list order with a randomly
	/// generated robot carrying that partner's id and name; the list may hold at most four entries.
	/// </summary>
	public static void InitOfflinePlayerSyncMarkInfo(List<PartnerInfo> Info)
	{
		for(int i=0;i<offlineRobot.Length;i++)
		{
			offlineRobot[i] = null;
		}
		for(int i=0;i<Info.Count;i++)
		{
			offlineRobot[i] = DynamicModeRobot.RandomDynamicModeRobot(Info[i].CharId, Info[i].Name);
		}
	}
	
	/// <summary>
	/// Feeds Recv_SysMarkInfo a sync message holding only the controlled player's own mark. It
	/// returns quietly when the music main object, player control or controlled player is missing.
	/// </summary>
	public static void SyncOfflinePlayMarkInfo()
	{
		MusicDemoMain pMain = GlobalScriptInstanceMgr.Instance._MusicMain;
		PlayerControl pPlayerCtl = GlobalScriptInstanceMgr.Instance._PlayerControl;
		if(pMain == null || pPlayerCtl == null || pPlayerCtl.ControlPlayer == null)
			return;
		
		SCSyncMarkInfoMsg MarkInfoMsg = new SCSyncMarkInfoMsg();
		MarkInfoMsg.Marks = new List<DanceSyncMarkInfo>();
		DanceSyncMarkInfo selfMarkInfo = new DanceSyncMarkInfo();
		selfMarkInfo.CharId = pPlayerCtl.ControlPlayer.CharId;
		selfMarkInfo.Mark = pMain.GetGameValue();
		// Points at the last sync entry; a length of 10 gives index 9.
		selfMarkInfo.Index = (short)(pMain.GetSyncScoreLength() - 1);
		if(pMain.DanceMode == EDanceMode.DANCE_MODE_TRADITIONAL && pMain.TraInputResultLst != null)
		{
			selfMarkInfo.KeyResult = pMain.TraInputResultLst.Result;
		}
		selfMarkInfo.Combos = (short)pMain.ComboCount;
		
		MarkInfoMsg.Marks.Add(selfMarkInfo);
		
		pMain.Recv_SysMarkInfo(MarkInfoMsg);
	}
	
	/// <summary>
	/// Builds one entry per non-null robot slot. The controlled player's slot takes the live game
	/// value, and other slots take the mark the music main object already holds for that character.
	/// Mark is left unset when the music main object has no data for that character. The list is
	/// sorted with the highest mark first.
	/// </summary>
	private static List<DanceSyncMarkInfo> CollectOfflinePlayMarkInfo()
	{
		List<DanceSyncMarkInfo> list = new List<DanceSyncMarkInfo>();
		for(int i=0;i<offlineRobot.Length;i++)
		{
			if(offlineRobot[i] == null)
				continue;
			
			DynamicModeRobot r = offlineRobot[i];
			DanceSyncMarkInfo markInfo = new DanceSyncMarkInfo();
			if(r.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
			{
				markInfo.CharId= GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
				markInfo.Mark = GlobalScriptInstanceMgr.Instance._MusicMain.GetGameValue();
			}
			else
			{
				markInfo.CharId = r.CharId;
				MusicDemoMain.DancePlayerData data = GlobalScriptInstanceMgr.Instance._MusicMain.
					GetDancePlayerDataByCharId(r.CharId);
				if(data != null)
				{
					markInfo.Mark = data.MarkInfo.Mark;
				}
			}
			
			list.Add(markInfo);
		}
		
		list.Sort(CompareDynScore);
		
		return list;
	}
	
	/// <summary>
	/// Acts as the server's final result packet in dynamic and traditional modes; other modes
	/// return without sending anything.
	/// </summary>
	public static void SyncDanceMarkResult()
	{
		//模拟服务器端发包
		MusicDemoMain pMain = GlobalScriptInstanceMgr.Instance._MusicMain;
		if(pMain == null)
			return;
		
		List<DanceSyncMarkInfo> markinfo = null;
		switch(pMain.DanceMode)
		{
		case EDanceMode.DANCE_MODE_DYNAMIC:
		case EDanceMode.DANCE_MODE_TRADITIONAL:
			markinfo = CollectOfflinePlayMarkInfo();
			break;
		default:
			return;
		}
		
		if(markinfo == null)
			return;
		
		// The controlled player's 1-based position in the sorted list, left at 1 if the player is
		// not found.
		int selfIndex = 1;
		if(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer != null)
		{
			for(int i=0;i<markinfo.Count;i++)
			{
				if(markinfo[i].CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
				{
					selfIndex = i + 1;
					break;
				}
			}
		}
		
		EScoreRank rank = ScoreRank.GetScoreRank(pMain.DanceMode, pMain.PerfectTotal, pMain.MissTotal, pMain.InputTotal);
		byte lastRank = (byte)rank;
		List<DanceMarkInfo> markInfoMsgList = new List<DanceMarkInfo>();
		for(int i=0;i<markinfo.Count;i++)
		{
			DanceMarkInfo info = new DanceMarkInfo();
			info.Mark = markinfo[i].Mark;
			DancePlayer pDancer = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(markinfo[i].CharId);
			if(pDancer != null)
			{
				info.Name = pDancer.PlayerName;
				if(pDancer.IsContorlPlayer())
				{
					info.Grade = (byte)rank;
					info.GoodCount = (short)pMain.GoodTotal;
					info.GreatCount = (short)pMain.GreatTotal;
					info.MaxCombo = (short)pMain.MaxTotal;
					info.MaxPerfectCombo = (short)pMain.PerfectMaxCombo;
					info.MissCount = (short)pMain.MissTotal;
					info.PerfectCount =(short)pMain.PerfectTotal;
					// Whole-number percent of inputs that were master perfects: 30 of 120 inputs
					// gives 25.
					info.MasterPerfectRate = (short)((float)pMain.MasterPerfectTotal / (float)pMain.InputTotal * 100);
					info.AppendMasterPerfectMark = (short)pMain.MasterPerfectScore;
				}
				else
				{
					// Players listed after the controlled player get a grade drawn from the
					// previous grade up to, but not including, EScoreRank_C. Each draw becomes the
					// floor for the next, so grade values never decrease down the list. Players
					// listed before the controlled player get the player's own grade.
					if(selfIndex - 1 < i)
					{
						info.Grade = (byte)UnityEngine.Random.Range(lastRank, (byte)EScoreRank.EScoreRank_C);
						lastRank = info.Grade;
					}
					else
					{
						info.Grade = (byte)rank;
					}
				}
			}
			
			markInfoMsgList.Add(info);
		}
		
		MusicDemoMain p = GlobalScriptInstanceMgr.Instance._MusicMain;
		SCDanceMarkResultMsg msg = new SCDanceMarkResultMsg();
		msg.Marks = markInfoMsgList;
		// Coupon is taken from the offline score of the current game.
		msg.Coupon = (short)p.CurrGameOfflineScore;
		p.Recv_DanceMarkResult(msg);
	}

	/// <summary>
	/// Positive when m2 has the higher mark, so higher marks sort first: comparing 900 with 1200
	/// gives 300, placing 1200 ahead.
	/// </summary>
	public static int CompareDynScore(DanceSyncMarkInfo m1, DanceSyncMarkInfo m2)
	{
		return m2.Mark - m1.Mark;
	}
	#endregion
	
	public void OnOfflineClick()
	{
		// Offline entry is refused until a first login has been saved.
		if(ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SAVEDATA_FIRST_LOGIN) == 0)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FIRST_LOGIN_ERROR, 2f);
			return;
		}

		SCUserInfoMsg userInfoMsg = new SCUserInfoMsg();
		
		//默认的装备信息
		BaseCfg _cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
		if(_cfg == null)
			return;

		//获取最近一次账号数据
		SCUserInfoMsg lastLoginUserInfoMsg = ClientLogin.LastLoginUserData != null ? ClientLogin.LastLoginUserData._SaveMsg : null;
		if(lastLoginUserInfoMsg == null)
		{
			userInfoMsg.Sex = MusicDemoMain.SELECTED_SEX;
			userInfoMsg.CharId = 1;
			userInfoMsg.Name = "User";
			userInfoMsg.AccountId = 0;
			userInfoMsg.HeadIconId = "1";
			userInfoMsg.BodyAdjVal = 0;
			userInfoMsg.Ib = 0;
			userInfoMsg.Coupon = 0;
		}
		else
		{
			userInfoMsg.Sex = lastLoginUserInfoMsg.Sex;
			userInfoMsg.CharId = lastLoginUserInfoMsg.CharId;
			userInfoMsg.Name = lastLoginUserInfoMsg.Name;
			userInfoMsg.AccountId = lastLoginUserInfoMsg.AccountId;
			userInfoMsg.HeadIconId = lastLoginUserInfoMsg.HeadIconId;
			userInfoMsg.BodyAdjVal = lastLoginUserInfoMsg.BodyAdjVal;
			userInfoMsg.Ib = lastLoginUserInfoMsg.Ib;
			userInfoMsg.Coupon = lastLoginUserInfoMsg.Coupon;
			
			ClientLogin.SelSrvName = ClientLogin.LastLoginUserData._szServerName;
			ClientLogin.SelLineName = ClientLogin.LastLoginUserData._szLineName;
			ClientLogin.SelLineGsId = ClientLogin.LastLoginUserData._szLineGsId;
			ClientLogin.Account = ClientLogin.LastLoginUserData._szAccount;
			ClientLogin.Password = ClientLogin.LastLoginUserData._szPassword;
		}
		
		//获取离线服装数据方案
		bool bSuccess = true;//假定读取正确
		int[] dvalue = new int[ (int)EAvatarParts.Total ];
		char[] splitFlag = new char[]{'_'};
		char[] valueFlag = new char[]{','};
		
		// The saved outfit string is keyed by account id, which is 0 for the placeholder profile.
		string compileStr = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_SAVEDATA_AVATAR, userInfoMsg.AccountId);
		
		//如果有账号，但是无存储过存储的数据，则返回登陆界面，提示播放者
		if(!String.IsNullOrEmpty(ClientLogin.Account))
		{
			if(String.IsNullOrEmpty(compileStr))
			{
				MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_ACCOUNT_LOGIN_ERROR, 5f);
				ClientLogin.Account = string.Empty;
				GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.LoginAcc = string.Empty;
				ClientLogin.Password = string.Empty;
				GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.LoginPsw = string.Empty;
				
				bSuccess = false;
				return;
			}
		}
		else if(String.IsNullOrEmpty(compileStr))
		{//提示离线状态下没有账号无法登录
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_IMMEDIATELY_LOGIN_ERROR, 5f);
			bSuccess = false;
		}
		
		if(bSuccess){
			//性别[1字节]_模型编号[1字节]_服装1,服装2,服装3...[1024字节]
			string[] datas = compileStr.Split(splitFlag, StringSplitOptions.RemoveEmptyEntries);
			if(datas != null && datas.Length == 3)
			{	
				byte sex = byte.Parse( datas[0] );
				userInfoMsg.ModelId = byte.Parse(datas[1]);
				
				//检验性别是否与默认的性别相冲突，1为男，0为女
				if(sex == 1 || sex == 0)
				{
					MusicDemoMain.SELECTED_SEX = sex;
					userInfoMsg.Sex = sex;
					//用户信息
					string[] keyvalues = datas[2].Split(valueFlag, StringSplitOptions.RemoveEmptyEntries);
					if(keyvalues != null)
					{
						for(int i=0;i<keyvalues.Length &&
							i<dvalue.Length;i++)
						{
							dvalue[i] = int.Parse( keyvalues[i] );
						}
					}
				}
			}
		}
		else
		{
			//如果读取失败，则默认给定一套装备
			int finalModelId = 1;
			AvatarEquip[] defaultDatas = RankDefaultModel(userInfoMsg.Sex, ref finalModelId);
			if(defaultDatas != null)
			{
				for(ushort i=0;i<defaultDatas.Length &&
					i<dvalue.Length;i++)
				{
					dvalue[i] = defaultDatas[i].nAvatarID;
				}
			}
			
			userInfoMsg.ModelId = (byte)finalModelId;
		}
		
		//login 模型
		for(int i=0;i<dvalue.Length;i++)
		{
			AvatarItemInfo _item = new AvatarItemInfo();
			_item.InstanceId = i+1;
			_item.TemplateId = dvalue[i];
			_item.ValidTime = -1;
			
			Bag.Instance.AddPlayerEquip(_item);
		}       

		if(m_PlayerControl != null)
		{
			// The user info is applied before the controlled player is created from it.
			ControlPlayer.OnRecvUserInfo(userInfoMsg);
			m_PlayerControl.CreateControlPlayer(false);
		}
		
		// Arms the one-second login fade that Update runs.
		m_bOfflinePlay = true;
		m_OfflineState = OfflineState.OFFLINE_LOGIN_ALPHA;
		m_fOfflineTime = OFFLINE_ALPHA_TIME;
	}
	
	/// <summary>
	/// True when a saved outfit string exists for the current player's account id.
	/// </summary>
	public bool IsHaveLastOnlineAvatarData()
	{
		bool returnValue = false;
		string compileStr = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_SAVEDATA_AVATAR, ControlPlayer.PlayerAccountId);
		if(!string.IsNullOrEmpty(compileStr))
		{
			returnValue = true;
		}
		return returnValue;
	}
}
