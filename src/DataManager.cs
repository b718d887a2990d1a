/*
 * Drives the startup load as a chain of handlers. Each handler records total memory divided by
 * 1024 and then starts the next step. StartLoadData caches the DynamicUI and ClientDataLoader
 * components and asks for the config download. OnConfigLoadDone starts the first table load, and
 * OnFirstTxtDataLoadDone loads the nude bone and builds the public and login screens.
 * OnLoginUIInitDone sets up the wait and message boxes and starts the second table load, and
 * OnSecondTxtDataLoadDone loads the touch effect. The later handlers use the components cached
 * here, so StartLoadData must run first.
 */
using System;
using UnityEngine;

/// <summary> 数据管理 </summary>
public class DataManager
{
    /** 数据管理器的实例 */
    private static readonly DataManager s_Instance = new DataManager();
    public static DataManager Instance
    {
        get { return s_Instance; }
    }

    private DynamicUI m_DynamicUI;
    private ClientDataLoader m_ClientLoader;
    private bool m_bAlreadyLoadData;
    private bool m_bWaitLoadXml;

    /** 是否等待加载XML */
    public bool WaitLoadXml
    {
        get { return m_bWaitLoadXml; }
        set { m_bWaitLoadXml = value; }
    }

    #region 函数
    /** 启动装载数据 */
    public void StartLoadData()
    {
        MemoryUseCheck.Instance.StartUpMem = PlatformControl.GetTotalMemory() / 1024;
        // On any call after the first, data, effects and assets from the earlier load are released
        // and unused memory is reclaimed before loading again.
        if( m_bAlreadyLoadData )
        {            
            GlobalScriptInstanceMgr.Instance._DataLoader.ClearLoadedXmlData();   // 清除因为超限NID而产生的空数据
            EffectTools.Instance.Clear( true );
            AssetInfoMgr.Instance.ReleaseAllAsset();
            GC.Collect();
            Resources.UnloadUnusedAssets();
        }

        m_bAlreadyLoadData = true;
        // If the object is not found, the cached components keep their earlier values, which are
        // null on the first run.
        GameObject gameLogicObj = GameObject.Find( "/CommonScript/GameLogic" );
        if (null != gameLogicObj)
        {
            m_DynamicUI = gameLogicObj.GetComponent<DynamicUI>();
            m_ClientLoader = gameLogicObj.GetComponent<ClientDataLoader>();
        }

        ConfigUpdate.Instance.DownloadConfigFile();
    }

    /** 配置文件下载完成 */
    public void OnConfigLoadDone()
    {
        ClientLog.Instance.Log( "==> Config Load Done..." );
        MemoryUseCheck.Instance.LoadConfigMem = PlatformControl.GetTotalMemory() / 1024;
        LogoLogic.SetLoadindType(ELoadingType.Init);
        GlobalScriptInstanceMgr.Instance._DataLoader.LoadFirstXmlData();
    }
	
	/** 登陆界面初始化完成 */
	public void OnLoginUIInitDone()
	{
        MemoryUseCheck.Instance.LoadLoginUIMem = PlatformControl.GetTotalMemory() / 1024;
		PlayWait.Instance.Init();
        MessageBox.Instance.Init();
        GlobalScriptInstanceMgr.Instance._DataLoader.LoadSecondXmlData();
	}

    /** 第一个XML数据加载完成 */
    public void OnFirstTxtDataLoadDone()
    {
        MemoryUseCheck.Instance.LoadFirstXMLMem = PlatformControl.GetTotalMemory() / 1024;
        GameObject gameLogicObj = GameObject.Find( "/CommonScript/GameLogic" );
        if( null != gameLogicObj )
        {
            PlayerControl playerControl = gameLogicObj.GetComponent<PlayerControl>();
            if( null != playerControl )
            {
                playerControl.LoadNudeBone();
            }
        }
        // The login screens are built only when StartLoadData found the DynamicUI component.
        if (null != m_DynamicUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PublicUI, GUIBase.EUIShowType.Public);

            LogoLogic.Complete = true;
            m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.LOGINMAIN, GUIBase.EUIShowType.Main);            
            m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.LOGIN_GAMEINFO, GUIBase.EUIShowType.Child);
            //只有在指定部门版本的客户端才加载
            if( CommonDefines.IsVersionOfDepartmentVersion() )
            {
                m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.VersionOfDepartment, GUIBase.EUIShowType.Child);
            }
        }
    }

    /** 第二个XML数据加载完成 */
    public void OnSecondTxtDataLoadDone()
    {
        MemoryUseCheck.Instance.LoadSecondXMLMem = PlatformControl.GetTotalMemory() / 1024;
        if (null != m_ClientLoader)
        {
            // 装载触摸特效
            ParticleTabLine effectLine = m_ClientLoader.GetParData( (int)EFFECT_ID.EFFECT_ID_NON_ATHLETICS_TOUCH );
            if (effectLine != null)
            {
                // The returned id is kept on UICamera. If the table has no row for the touch
                // effect nothing is loaded, yet the touch flag below is still set.
                UICamera.TouchEffectUniqueId = EffectTools.LoadAsset(effectLine.M_szPKGName,
                    (EFFECT_ID)(int)effectLine.M_wId, effectLine.M_szName, false);
            }
            UICamera.TouchEffFlag = true;
        }

        if ((null != m_DynamicUI) && (null != m_DynamicUI.PublicUI))
        {
            m_DynamicUI.PublicUI.LoadEff();
        }
        
        if (null != m_DynamicUI)
        {
            m_DynamicUI.OnTxtDataLoadDone();
        }
    }

    #endregion
}
