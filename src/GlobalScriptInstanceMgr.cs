/*
 * Finds the game's long-lived scene objects by absolute hierarchy path once, caches the script and
 * camera components on them, and hands those references out through read-only properties. All
 * lookups happen in the private constructor, which runs no later than the first access to
 * Instance. Anything not yet in the scene at that moment stays null for the rest of the run, since
 * nothing looks it up again. The player-transform helpers walk from DynamicUI to PlayerPos and
 * return null when any link is missing.
 */
using UnityEngine;

public class GlobalScriptInstanceMgr
{
    //  此类的目的是将游戏中的GameObject用实例化的script管理组成一个共享类

    ClientNetwork m_ClientNetwork = null;
    /// <summary>
    /// Every cached reference starts null and is set only if its GameObject is found and carries
    /// that component type; GetComponent returns null otherwise.
    /// </summary>
    ClientDataLoader m_ClientLoader = null;
    UIAssetManager m_UIAssetManager = null;
    MusicDemoMain m_MusicDemoMain = null;
    PlayerControl m_PlayerControl = null;
    DynamicUI m_DynamicUI = null;
    Camera m_MainCamrea = null;
    OfflinePlay m_OfflinePlay = null;
    ClientLogin m_ClientLogin = null;
    Camera m_UI2dCamera = null;
    UserPicUploaderTools m_UserPicUploaderTools = null;
    UIAutoAlignRoot m_UIAutoAlignRoot = null;
    ResourceCleanup m_ResourceCleanup = null;
    UICamera m_UICameraScript = null;

    

    /// <summary>
    /// Private so the instance held by s_Instance is the only one. GameObject.Find only returns
    /// active objects, so an inactive target leaves its fields null.
    /// </summary>
    private GlobalScriptInstanceMgr()
    {
        // Five components are read off this one object, so all five stay null together if it is
        // absent.
        GameObject gameLogic = GameObject.Find("/CommonScript/GameLogic");
        if (null != gameLogic)
        {
            m_ClientLoader = gameLogic.GetComponent<ClientDataLoader>();
            m_UIAssetManager = gameLogic.GetComponent<UIAssetManager>();
            m_MusicDemoMain = gameLogic.GetComponent<MusicDemoMain>();
            m_PlayerControl = gameLogic.GetComponent<PlayerControl>();
            m_DynamicUI = gameLogic.GetComponent<DynamicUI>();
        }

        GameObject offlineplay = GameObject.Find("/CommonScript/OfflinePlay");
        if (null != offlineplay) m_OfflinePlay = offlineplay.GetComponent<OfflinePlay>();

        // The network and login scripts live on the same object and are cached from it together.
        GameObject clientnetwork = GameObject.Find("/CommonScript/ClientNetwork");
        if (null != clientnetwork)
        {
            m_ClientNetwork = clientnetwork.GetComponent<ClientNetwork>();
            m_ClientLogin = clientnetwork.GetComponent<ClientLogin>();
        }

        GameObject mainCamrea = GameObject.Find("/MainCamera");
        if (mainCamrea != null)
        {
            m_MainCamrea = mainCamrea.GetComponent<Camera>();
        }

        // The local variable is reused for each later lookup, so after this point it no longer
        // holds the main camera.
        mainCamrea = GameObject.Find("/UI Root (2D)/UICamera");
        if (null != mainCamrea)
        {
            m_UI2dCamera = mainCamrea.GetComponent<Camera>();
            // The same UI camera object supplies both the Camera component and the UICamera
            // script.
            m_UICameraScript = mainCamrea.GetComponent<UICamera>();
        }

        mainCamrea = GameObject.Find("/CommonScript/UserPicUploaderTools");
        if (null != mainCamrea)
        {
            m_UserPicUploaderTools = mainCamrea.GetComponent<UserPicUploaderTools>();
        }

        mainCamrea = GameObject.Find("/UI Root (2D)");
        if (null != mainCamrea)
        {
            m_UIAutoAlignRoot = mainCamrea.GetComponent<UIAutoAlignRoot>();
        }

        mainCamrea = GameObject.Find("/CommonScript/ResourceCleanup");
        if (null != mainCamrea)
        {
            m_ResourceCleanup = mainCamrea.GetComponent<ResourceCleanup>();
        }
    }

    public Transform GetVipSettingsPlayerUIPlayerTrans(int bSex)
    {
        // DynamicUI, PublicUI and PlayerPos are tested in that order, so the call below runs only
        // when the whole chain exists. The bSex value is passed through unchanged.
        if (null == m_DynamicUI || m_DynamicUI.PublicUI == null || m_DynamicUI.PublicUI.PlayerPos == null) return null;
        return m_DynamicUI.PublicUI.PlayerPos.GetVipSettingsPlayerUIPlayerTrans(bSex);
    }

    public Transform GetCreatePlayerUIPlayerTrans(int bSex)
    {
        if (null == m_DynamicUI || m_DynamicUI.PublicUI == null || m_DynamicUI.PublicUI.PlayerPos == null) return null;
        return m_DynamicUI.PublicUI.PlayerPos.GetCreatePlayerUIPlayerTrans(bSex);
    }

    public GameObject GetOtherUIPlayerTrans(int bSex)
    {
        if (null == m_DynamicUI || m_DynamicUI.PublicUI == null || m_DynamicUI.PublicUI.PlayerPos == null) return null;
        return m_DynamicUI.PublicUI.PlayerPos.GetOtherUIPlayerTrans(bSex);
    }

	/// <summary>
	/// Uses the same null chain as the other helpers, with index forwarded alongside bSex.
	/// </summary>
	public GameObject GetOtherUIMultiPlayerTrans(int bSex,int index)
	{
        if (null == m_DynamicUI || m_DynamicUI.PublicUI == null || m_DynamicUI.PublicUI.PlayerPos == null) return null;
        return m_DynamicUI.PublicUI.PlayerPos.GetOtherUIMultiPlayerTrans(bSex, index);
	}

    public Transform OtherUIPlayerTrans(int bSex)
    {
        if (null == m_DynamicUI || m_DynamicUI.PublicUI == null || m_DynamicUI.PublicUI.PlayerPos == null) return null;
        return m_DynamicUI.PublicUI.PlayerPos.OtherUIPlayerTrans(bSex);
    }

	public GameObject GetTutorialUIPlayerTrans(int bSex)
	{
        if (null == m_DynamicUI || m_DynamicUI.PublicUI == null || m_DynamicUI.PublicUI.PlayerPos == null) return null;
		return m_DynamicUI.PublicUI.PlayerPos.GetTutorialUIPlayerTrans(bSex);
	}

	public GameObject GetMainUIPlayerTrans(int bSex)
	{
        if (null == m_DynamicUI || m_DynamicUI.PublicUI == null || m_DynamicUI.PublicUI.PlayerPos == null) return null;
		return m_DynamicUI.PublicUI.PlayerPos.GetMainUIPlayerTrans(bSex);
	}

    /// <summary>
    /// Readonly and built during type initialization, so the scene lookups run once and the
    /// instance cannot be replaced.
    /// </summary>
    private static readonly GlobalScriptInstanceMgr s_Instance = new GlobalScriptInstanceMgr();
    public static GlobalScriptInstanceMgr Instance
    {
        get
        {
            return s_Instance;
        }
    }

    /// <summary>
    /// Like every property below, returns the value cached by the constructor without searching the
    /// scene again, so it can be null.
    /// </summary>
    public UICamera _UICameraScript
    {
        get
        {
            return m_UICameraScript;
        }
    }

    public Camera _UI2DCamera
    {
        get
        {
            return m_UI2dCamera;
        }
    }
    public Camera _MainCamera
    {
        get
        {
            return m_MainCamrea;
        }
    }
    public DynamicUI _DynamicUI
    {
        get
        {
            return m_DynamicUI;
        }
    }
    public PlayerControl _PlayerControl
    {
        get
        {
            return m_PlayerControl;
        }
    }
    public ClientNetwork _NetWork
    {
        get
        {
            return m_ClientNetwork;
        }
    }
    public ClientLogin _ClientLogin
    {
        get
        {
            return m_ClientLogin;
        }
    }
    public ClientDataLoader _DataLoader
    {
        get
        {
            return m_ClientLoader;
        }
    }
    public OfflinePlay _OfflinePlay
    {
        get
        {
            return m_OfflinePlay;
        }
    }
    public MusicDemoMain _MusicMain
    {
        get
        {
            return m_MusicDemoMain;
        }
    }
    public UserPicUploaderTools _UserPicUploaderTools
    {
        get
        {
            return m_UserPicUploaderTools;
        }
    }
    public UIAutoAlignRoot _UIAutoAlignRoot
    {
        get
        {
            return m_UIAutoAlignRoot;
        }
    }
    public ResourceCleanup _ResourceCleanup
    {
        get
        {
            return m_ResourceCleanup;

        }
    }
    /// <summary>
    /// A static shortcut that returns null when PlayerControl or its ControlPlayer is missing, and
    /// otherwise returns the controlled player's own card info.
    /// </summary>
    public static ZenmeTec.BusinessCardInfo selfBusinessCardInfo
    {
        get
        {
            if (null == Instance._PlayerControl || null == Instance._PlayerControl.ControlPlayer)
            {
                return null;
            }
            else
            {
                return Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;
            }
        }
    }
}
