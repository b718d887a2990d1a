/*
 * Drives the character-creation screen as a singleton. The constructor splits the configured
 * avatar settings into female and male lists. Create builds one preview player per sex and loads
 * the creation stage and UI, and InitData resets the outgoing create message and picks a random
 * sex and facade. Selection flows through SelectPlayer, ChangeFacade and ChangeAvatar, which
 * update the previews, stage pieces, effects and the pending message, while an update handler
 * plays idle variations at random intervals. Each send method for creation and naming pairs with a
 * Recv method that handles the server reply, and a successful creation tears the screen down.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;
using System;
using Random = UnityEngine.Random;


public class CreatePlayerLogic
{
    // 玩家模型数量
    const int MODLE_COUNT = 2;
    // 玩家切换待机动画的最小时间
    const int TO_NEXT_ANIM_MIN_TIME = 10;
    // 玩家切换待机动画的最大时间
    const int TO_NEXT_ANIM_MAX_TIME = 20;

    /// <summary>
    /// Set true only after the server confirms creation; InitData resets it to false.
    /// </summary>
    private bool m_bCreatedPlayer;
    /// <summary>
    /// Filled by CreatePlayerList with at most one preview per sex; GetPlayer returns the first
    /// entry whose sex matches.
    /// </summary>
    private List<DancePlayer> m_lstPlayer = new List<DancePlayer>();
    /// <summary>
    /// Create-enabled settings with nSex 1; positions in this list are the facade indices passed to
    /// ChangeFacade and ChangeAvatar.
    /// </summary>
    private List<AvatarSettings> m_FemaleBaseLst = new List<AvatarSettings>();
    /// <summary>
    /// Create-enabled settings with any nSex other than 1.
    /// </summary>
    private List<AvatarSettings> m_MaleBaseLst = new List<AvatarSettings>();
    /// <summary>
    /// Built in InitData; SelectPlayer, ChangeFacade and the send methods dereference it, so they
    /// must not run before InitData.
    /// </summary>
    private ZenmeTec.CSCreateNewCharMsg m_CreatePlayerData ;
    /// <summary>
    /// Realtime-since-startup moment at which OnUpdateAnim next plays the leisure animation.
    /// </summary>
    private float m_fToNextAnimTime;

    /// <summary>
    /// Found by InitStage; ChangeStage shows one of these pieces and hides the other.
    /// </summary>
    private GameObject m_MaleStageObj;
    private GameObject m_FemaleStageObj;

    /// <summary>
    /// Selection effects are created lazily in ChangeFacade, one per sex, and destroyed after a
    /// successful creation.
    /// </summary>
    private GameObject m_objMaleEff;
    private int m_iMaleEffUid;
    private GameObject m_objFemaleEff;
    private int m_iFemaleEffUid;

    /// <summary>
    /// Facade index last applied; -1 forces the next ChangeFacade call to run even if the index has
    /// not changed.
    /// </summary>
    private int m_iSelPlayerIndex;

    /// <summary>
    /// Name sent by Send_ChangeName, which Recv_ChangeName applies locally because it only receives
    /// a success flag.
    /// </summary>
    private string lastSaveName;
    private static readonly CreatePlayerLogic g_Instance = new CreatePlayerLogic();
    public static CreatePlayerLogic Instance { get { return g_Instance; } }

    public CreatePlayerLogic()
    {
        //设置avatarsetting
        if (null != GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg())
            if (null != GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().InitAvatar)
                if (null != GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().InitAvatar.vAvatar)
                {
                    List<AvatarSettings> cfgSetting = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().InitAvatar.vAvatar;
                    for (int i = 0; i < cfgSetting.Count; i++)
                    {
                        // Null entries and entries with IsCreatOpen 0 are skipped; for example,
                        // entries with nSex 1, 0 and 2 go to the female, male and male lists.
                        if ((null == cfgSetting[i]) || (cfgSetting[i].IsCreatOpen == 0))
                        {
                            continue;
                        }

                        if (cfgSetting[i].nSex == 1)
                        {
                            m_FemaleBaseLst.Add(cfgSetting[i]);
                        }
                        else
                        {
                            m_MaleBaseLst.Add(cfgSetting[i]);
                        }
                    }
                }
    }

    public void Create()
    {
        // Old previews are removed before the new ones are built, so repeated calls do not leave
        // extra players behind.
        ClearPlayerList();
        CreatePlayerList();
        int stageId = GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultCreatePlayerStage();
        StageMgr.Instance.EnterStage(stageId, GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultCreatePlayerStageLightMap(), new ParamData(new LoadStageParam(EStageType.CreatePlayer,0)));

		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
		// All existing UI is destroyed before the creation screen is opened as the main UI.
		GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.CREATE_PLAYER, GUIBase.EUIShowType.Main);
    }

    public void InitData()
    {
        CreateData = new CSCreateNewCharMsg();
        // Sex 2 matches neither 0 nor 1, so the SelectPlayer call below always sees a change and
        // applies the first selection.
        CreateData.Sex = 2;
        CreatedPlayer = false;

        Random.seed = (int)DateTime.Now.Ticks;
        // The int overload of Random.Range excludes its upper bound, so theSex is 0 or 1.
        byte theSex = (byte)Random.Range(0, 2);

        List<AvatarSettings> theAllSetting = GetTargetSettingLst(theSex);
        int theFacedeIndex = 0;
        if ((null != theAllSetting) && (0 < theAllSetting.Count))
        {
            // The index is in 0..Count-1; it stays 0 when the list is null or empty, and
            // ChangeAvatar then rejects it because 0 is not below a Count of 0.
            theFacedeIndex = Random.Range(0, theAllSetting.Count);
        }

        SelectPlayer(theSex, theFacedeIndex);

        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI)
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI.InitFacade(theSex);

        Send_RandomName();

        ResetNextAnimTime();
        // The handler keeps running until Recv_CreatePlayer removes it after a successful
        // creation.
        MainLoopScript.AddUpdateHandler(EUpdatePriority.Normal, OnUpdateAnim);
    }


    public void InitStage(GameObject StageObj)
    {
        if (null == StageObj)
        {
            return;
        }

        // Child normal0 is taken as the female piece and normal1 as the male piece; a null stage
        // leaves both earlier references in place.
        m_FemaleStageObj = NGUITools.FindChild(StageObj, "Stagemodel/normal0");
        m_MaleStageObj = NGUITools.FindChild(StageObj, "Stagemodel/normal1");
    }


    public List<AvatarSettings> FemaleSettingLst
    {
        get { return m_FemaleBaseLst; }
        set { this.m_FemaleBaseLst = value; }
    }


    public List<AvatarSettings> MaleSettingLst 
    {
        get { return m_MaleBaseLst; }
        set { m_MaleBaseLst = value; }
    }

    public ZenmeTec.CSCreateNewCharMsg CreateData
    {
        get { return m_CreatePlayerData; }
        set { m_CreatePlayerData = value; }
    }

    // 清理玩家列表
    public void ClearPlayerList()
    {
        if(null == m_lstPlayer)
        {
            return;
        }

        for(int i=0; i<m_lstPlayer.Count; ++i)
        {
            if(null == m_lstPlayer[i])
            {
                continue;
            }

            // Each preview's creation animations are torn down before the object is deleted
            // through the player control.
            m_lstPlayer[i].DeleteCreatePlayerAnim();
            GlobalScriptInstanceMgr.Instance._PlayerControl.DeletePlayerObject(m_lstPlayer[i]);
        }

        m_lstPlayer.Clear();
    }


    /// <summary>
    /// Only the first entry of each sex list becomes a preview, so at most two players exist;
    /// picking a facade later restyles that player rather than creating a new one.
    /// </summary>
    private void CreatePlayerList()
    {
        List<AvatarSettings> AllLst = new List<AvatarSettings>();

        if ((null != FemaleSettingLst) && (0 < FemaleSettingLst.Count) && (null != FemaleSettingLst[0]))
        {
						AllLst.Add(FemaleSettingLst[0]);
        }
        if ((null != MaleSettingLst) && (0 < MaleSettingLst.Count) && (null != MaleSettingLst[0]))			
        {
						AllLst.Add(MaleSettingLst[0]);
        }


        for (int i = 0; i < AllLst.Count; i++)
        {
            if (null == AllLst[i])
            {
                continue;
            }

            PartnerInfo NewPlayerInfo = new PartnerInfo();
            NewPlayerInfo.Sex = (byte)AllLst[i].nSex;
            NewPlayerInfo.ModelId = (short)AllLst[i].nId;

            List<PlayerIcon> pIconLst = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerIcon(NewPlayerInfo.Sex);
            if ((null != pIconLst) && (0 < pIconLst.Count))
            {
                // A random head icon is drawn from the icons configured for this sex; ChangeAvatar
                // later copies it into CreateData.HeadIconId.
                int RandId = Random.Range(0, pIconLst.Count);
                if (null != pIconLst[RandId])
                {
                    NewPlayerInfo.HeadIconId = pIconLst[RandId].SzId;
                }
            }
            

            // A player that the control fails to create is skipped. A created one goes on the UI2D
            // layer under the per-sex UI transform, with unit scale and a reset position and
            // rotation.
            DancePlayer ThePlayer = GlobalScriptInstanceMgr.Instance._PlayerControl.CreateRoleSelect(NewPlayerInfo);
            if (null != ThePlayer)
            {
								ThePlayer.SetupCreatePlayerAnim();
                ThePlayer.PlayerLayer = ELayer.UI2D;
                ThePlayer.transform.parent = GlobalScriptInstanceMgr.Instance.GetCreatePlayerUIPlayerTrans(ThePlayer.PlayerSex);
                ThePlayer.PlayerScale = Vector3.one;
                ThePlayer.transform.localPosition = Vector3.zero;
                ThePlayer.transform.rotation = Quaternion.identity;
                ThePlayer.SetUseDynamicLight(true);

                m_lstPlayer.Add(ThePlayer);
            }
        }
    }


    public DancePlayer GetPlayer(byte bSex)
    {
        if(null == m_lstPlayer)
        {
            return null;
        }

        for (int i = 0; i < m_lstPlayer.Count; ++i )
        {
            if((null == m_lstPlayer[i]) || (m_lstPlayer[i].PlayerSex != bSex))
            {
                continue;
            }

            return m_lstPlayer[i];
        }

        return null;
    }


    public List<AvatarSettings> GetTargetSettingLst(byte bSex)
    {
        List<AvatarSettings> targetLst = null;

        // Any value other than 1, including the 2 set in InitData, returns the male list.
        if (bSex == 1)
        {
            targetLst = FemaleSettingLst;
        }
        else
        {
            targetLst = MaleSettingLst;
        }

        return targetLst;
    }


    public void SelectPlayer(byte bSex, int iFacedeIndex)
    {
        // Nothing happens if the requested sex is already selected or the creation UI is missing.
        // Otherwise the facade index is reset so that ChangeFacade applies iFacedeIndex, the
        // facade UI is rebuilt for the new sex, and the stage piece is swapped.
        if ((CreateData.Sex != bSex) && (null != GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI))
        {
            // 刷新选择
            m_iSelPlayerIndex = -1;
            CreateData.Sex = bSex;
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI.InitFacade(CreateData.Sex);

            ChangeFacade(iFacedeIndex);
            ChangeStage(bSex);
        }
    }


    public bool CreatedPlayer
    {
        get { return m_bCreatedPlayer; }
        set { m_bCreatedPlayer = value; }
    }


    public void ChangeFacade(int iIndex)
    {
        // Dragging onto the facade already shown returns here without replaying animations or
        // sound.
        if (m_iSelPlayerIndex == iIndex)
        {
            return;
        }

        m_iSelPlayerIndex = iIndex;

        for (int i = 0; i < m_lstPlayer.Count; ++i )
        {
            if(null == m_lstPlayer[i])
            {
                continue;
            }

            // The selected sex's preview plays the show animation and then idles, turns dynamic
            // lighting off and takes the new avatar; the other preview plays the static animation
            // with dynamic lighting on.
            if (m_lstPlayer[i].PlayerSex == CreateData.Sex)
            {

                m_lstPlayer[i].PlayAnimation(GetCreatePlayerAnimId(ECP_AnimType.SHOW), GetCreatePlayerAnimId(ECP_AnimType.IDLE),0.2F);
                m_lstPlayer[i].SetUseDynamicLight(false);
                ChangeAvatar(iIndex, m_lstPlayer[i]);
            }
            else
            {
                m_lstPlayer[i].PlayAnimation(GetCreatePlayerAnimId(ECP_AnimType.STATIC),0.2F);
                m_lstPlayer[i].SetUseDynamicLight(true);
            }
        }

        // Each effect is created once, only when its preview exists and its uid is positive, and
        // it starts hidden.
        if (null == m_objMaleEff)
        {
            DancePlayer ThePlayer = GetPlayer(0);
            if ((null != ThePlayer) && (MaleEffUid > 0))
            {
                m_objMaleEff = EffectTools.Instance.CreateEffectObject(MaleEffUid, false);
                if (null != m_objMaleEff)
                {
                    m_objMaleEff.transform.parent = GlobalScriptInstanceMgr.Instance.GetCreatePlayerUIPlayerTrans(ThePlayer.PlayerSex);
                    m_objMaleEff.transform.localPosition = ThePlayer.gameObject.transform.localPosition;
                    m_objMaleEff.transform.localScale = ThePlayer.gameObject.transform.localScale;
                    m_objMaleEff.SetActive(false);
                }
            }
        }
        if (null == m_objFemaleEff)
        {
            DancePlayer ThePlayer = GetPlayer(1);
            if ((null != ThePlayer) && (FemaleEffUid > 0))
            {
                m_objFemaleEff = EffectTools.Instance.CreateEffectObject(FemaleEffUid, false);
                if (null != m_objFemaleEff)
                {
                    m_objFemaleEff.transform.parent = GlobalScriptInstanceMgr.Instance.GetCreatePlayerUIPlayerTrans(ThePlayer.PlayerSex);
                    m_objFemaleEff.transform.localPosition = ThePlayer.gameObject.transform.localPosition;
                    m_objFemaleEff.transform.localScale = ThePlayer.gameObject.transform.localScale;
                    m_objFemaleEff.SetActive(false);
                }
            }
        }

        //播放Action_show
        if(null != GlobalScriptInstanceMgr.Instance._DataLoader.soundCfg)
        {
            SoundTools.PlaySound((SOUND_ID)GlobalScriptInstanceMgr.Instance._DataLoader.soundCfg.ActionShow);
        }

        bool bValue = false;
        // Sex 0 shows the male effect and hides the female one; any other sex does the reverse.
        if (CreateData.Sex == 0)
        {
            bValue = true;
        }

        if(null != m_objMaleEff)
        {
            m_objMaleEff.SetActive(bValue);
        }
        if(null != m_objFemaleEff)
        {
            m_objFemaleEff.SetActive(!bValue);
        }
    }


    // 加载Avatar
    private void ChangeAvatar(int iIndex, DancePlayer ThePlayer)
    {
        if (null == ThePlayer)
        {
            return;
        }

        // 获取Avatar配置
        List<AvatarSettings> theset = GetTargetSettingLst(ThePlayer.PlayerSex);
        // An out-of-range index or a null entry leaves both the player's look and CreateData
        // unchanged.
        if ((null == theset) || (iIndex < 0) || (iIndex >= theset.Count) || (null == theset[iIndex]))
        {
            return;
        }

        AvatarEquip[] avatarEquip = OfflinePlay.GetDefaultModel(ThePlayer.PlayerSex, theset[iIndex].nId, false);
        // 创建相关部位
        GlobalScriptInstanceMgr.Instance._PlayerControl.ChangePlayerAllAspect(ThePlayer, avatarEquip);
        // The byte cast keeps only the low 8 bits of the id; for example, 300 becomes 44.
        CreateData.ModelId = (byte)theset[iIndex].nId;
        CreateData.HeadIconId = ThePlayer.HeadIconId;
    }


    private void ChangeStage(byte bSex)
    {
        bool bValue = false;
        if (bSex == 0)
        {
            bValue = true;
        }

        if(null != m_MaleStageObj)
        {
            m_MaleStageObj.SetActive(bValue);
        }
        if(null != m_FemaleStageObj)
        {
            m_FemaleStageObj.SetActive(!bValue);
        }
    }


    private void SetAvatarValue(DancePlayer ThePlayer, int iIndex, int iAvatarId, int iColorId, float fColorAlpha, int iTexId, Vector4 vTexApha)
    {
        if (null == ThePlayer)
        {
            return;
        }

        // A colour id or texture id of 0 or less skips that step; the looked-up colour gets
        // fColorAlpha as its alpha before it is applied.
        if (0 < iColorId)
        {
            Color theColor = Color.white;
            theColor = DIYLogic.Instance.GetDiyColorByID(iColorId);
            theColor.a = fColorAlpha;
            ThePlayer.SetEquipColor(iAvatarId, iIndex, theColor);
        }

        if (0 < iTexId)
        {
            ThePlayer.SetEquipDecal(iAvatarId, iIndex, DIYLogic.Instance.GetDiyTexByID(iTexId), vTexApha);
        }
    }


    public int GetCreatePlayerAnimId(ECP_AnimType eType)
    {
        // Any type not matched below returns the same id as STATIC.
        int iAnimId = 107;
        switch(eType)
        {
            case ECP_AnimType.IDLE:
                iAnimId = 6;
                break;

            case ECP_AnimType.LEISURE:
                iAnimId = 306;
                break;

            case ECP_AnimType.SHOW:
                iAnimId = 304;
                break;

            case ECP_AnimType.STATIC:
                iAnimId = 107;
                break;
        }

        return iAnimId;
    }




    public void OnUpdateAnim(float fElapse)
    {
        // The realtime clock is checked on every update. When the deadline passes, the next
        // deadline is set first, and then the selected sex's preview plays the leisure animation
        // before returning to idle.
        if (m_fToNextAnimTime <= Time.realtimeSinceStartup)
        {
            ResetNextAnimTime();

            // 玩家动画
            DancePlayer ThePlayer = GetPlayer(CreateData.Sex);
            if(null != ThePlayer)
            {
                ThePlayer.PlayAnimation(GetCreatePlayerAnimId(ECP_AnimType.LEISURE), GetCreatePlayerAnimId(ECP_AnimType.IDLE), 0.2F);
            }
        }
    }

    public void ResetNextAnimTime()
    {
        Random.seed = (int)DateTime.Now.Ticks;
        // The random source is reseeded from the clock, and the int Range excludes 20, so the
        // delay is 10 to 19 whole seconds.
        m_fToNextAnimTime = Time.realtimeSinceStartup + Random.Range(TO_NEXT_ANIM_MIN_TIME, TO_NEXT_ANIM_MAX_TIME);
    }


    public void QuitGame(bool bOk, System.Object param)
    {
        // Used as the no-network box callback; the game quits only when the box is confirmed.
        if (bOk)
        {
            Application.Quit();
        }
    }


    public void Send_CreatePlayer()
    {
        // 判断网络
        if ((null == GlobalScriptInstanceMgr.Instance._NetWork) || (!GlobalScriptInstanceMgr.Instance._NetWork.IsConnected()))
        {
            // Without a connection the player can only quit, and nothing is sent.
            MessageBox.Instance.CreateMessageIdBoxOnlyOk(MESSAGE_ID.NO_NETWORK_AND_QUIT, QuitGame, null);
            return;
        }

		// 获取名字
		if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI)
            CreateData.Name = GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI.InputName;
        
        //敏感词拦截
        if (BadWordParser.GetNameFilter().HasBadWord(CreateData.Name))
        {
            // A filtered name shows an error tip, and the create message is not sent.
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACCOUNT_ERROR, 2f);
            return;
        }

        // 发送创建玩家信息
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(CreateData);
    }

    public void Send_RandomName()
    {
        // 判断网络
        if ((null == GlobalScriptInstanceMgr.Instance._NetWork) || (!GlobalScriptInstanceMgr.Instance._NetWork.IsConnected()))
        {
            MessageBox.Instance.CreateMessageIdBoxOnlyOk(MESSAGE_ID.NO_NETWORK_AND_QUIT, QuitGame, null);
            return;
        }

        CSRandCharNameMsg theMsg = new CSRandCharNameMsg();
        // The random-name request carries the currently selected sex.
        theMsg.Sex = CreateData.Sex;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(theMsg);
    }


    public void Recv_CreatePlayer(Thrift.Protocol.TBase Msg)
    {
        SCCreateCharResultMsg resultMsg = (SCCreateCharResultMsg)Msg;
        // Result 1 means success: the previews, all UI, the animation handler and both effects are
        // removed, and the music volume is tweened.
        if (resultMsg.Result == 1)
        {
            CreatedPlayer = true;

            ClearPlayerList();
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            MainLoopScript.DelUpdateHandler(OnUpdateAnim);
            
		    SoundTools.TweenMusicVol(0f, 1f, 1f);
            if(null!=m_objMaleEff)
            {
                UnityEngine.Object.DestroyImmediate(m_objMaleEff);
                m_objMaleEff = null;
                EffectTools.Instance.Delete(MaleEffUid);
            }
            if(null!=m_objFemaleEff)
            {
                UnityEngine.Object.DestroyImmediate(m_objFemaleEff);
                m_objFemaleEff = null;
                EffectTools.Instance.Delete(FemaleEffUid);
            }

        }
        else
        {
            // Error codes not listed below keep MESSAGE_ID.NONE, and a tip is still shown.
            MESSAGE_ID MsgId = MESSAGE_ID.NONE;
            switch (resultMsg.ErrorCode)
            {
                case 0:
                    MsgId = MESSAGE_ID.NAME_HAS_UESD;
                    break;

                case 1:
                    MsgId = MESSAGE_ID.ACCOUNT_ERROR;
                    break;

                case 2:
                    MsgId = MESSAGE_ID.CANT_CREATE_PLAYER;
                    break;

                case 3:
                    MsgId = MESSAGE_ID.CREATE_PLAYER_OTHER_REASON;
                    break;
            }

            MessageBox.Instance.CreateTipIdBox(MsgId, 2f);
        }
        return;
    }

    public void Recv_RandName(Thrift.Protocol.TBase Msg)
    {
        SCNewCharRandNameMsg NameMsg = (SCNewCharRandNameMsg)Msg;
        // The name is stored and shown only when the creation UI exists; the Random_Name event
        // fires in either case.
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && null != GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI)
        {
            CreateData.Name = NameMsg.Name;
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreatePlayerUI.InputName = CreateData.Name;
        }
        EventMgr.Instance.FireEvent(EEventType.Random_Name,NameMsg.Name);
    }

    public void ShowChangeNameUI() 
    { 
        // A second rename popup is not opened while one is already active.
        if(null != GlobalScriptInstanceMgr.Instance._DynamicUI && null != GlobalScriptInstanceMgr.Instance._DynamicUI.RenameUI && GlobalScriptInstanceMgr.Instance._DynamicUI.RenameUI.IsActive() ) 
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.RenameUI, GUIBase.EUIShowType.PopChild);
    }

    public void Send_ChangeName(string name)
    {
        //敏感词拦截
        if (string.IsNullOrEmpty(name) || BadWordParser.GetNameFilter().HasBadWord(name))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACCOUNT_ERROR, 2f);
            return;
        }
         lastSaveName = name;
         CSChangeCharNameMsg NameMsg = new CSChangeCharNameMsg();
         NameMsg.Name = name;
         GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(NameMsg);
    }

    public void Recv_ChangeName(bool ok)
    {
        // A rejected rename leaves the popup open and shows nothing.
        if (ok)
        {
            CloseChangeNameUI();
            EventMgr.Instance.FireEvent(EEventType.Player_ReName,lastSaveName);
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                // The local player's card name and display name both take the saved name.
                GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo.Name = lastSaveName;
                GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName = lastSaveName;
            }
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.RENAME_OK_TIP, 3f);
        }
    }

    public void CloseChangeNameUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.RenameUI);
    }

    /// <summary>
    /// Must be set to a positive value before ChangeFacade for the effect to be created; it is also
    /// used to delete the effect on success.
    /// </summary>
    public int MaleEffUid
    {
        get { return m_iMaleEffUid; }
        set { m_iMaleEffUid = value; }
    }
    public int FemaleEffUid
    {
        get { return m_iFemaleEffUid; }
        set { m_iFemaleEffUid = value; }
    }
}
