/*
 * Runs the login screen: OnInitMainUI starts the login music, then looks up every widget by
 * hierarchy path under m_UIObject and caches it in a field, leaving the screen in the loading
 * state with the account panel hidden. SwitchGroup then moves the screen between loading, login,
 * register, role selection and hide-all, and also restyles the login and role tabs.
 * OpenSelectRoleUI and OpenSelectServerUI build list rows by cloning hidden template objects from
 * the static ClientLogin data; CloseSelectRoleUI and CloseSelectServerUI destroy those rows again.
 * The selection helpers move a highlight or effect onto the chosen row and gray out or enable the
 * OK buttons. Widget fields stay null until OnInitMainUI runs, and most methods return quietly
 * when their widget is missing.
 */
using UnityEngine;

public class GUILogin : GUIBase
{
    /// <summary>
    /// States accepted by SwitchGroup. LOGIN and REGISTER share the same tab styling and SELECTROLE
    /// highlights the role tab. LOADING and HIDE_ALL fall to the default branch of
    /// SwitchLoginAndSelectRoleBtn, so the tabs keep whatever look they had.
    /// </summary>
    public enum GROUP_TYPE
    {
        GROUP_TYPE_LOADING = 0,
        GROUP_TYPE_LOGIN = 1,
        GROUP_TYPE_REGISTER = 2,
        GROUP_TYPE_SELECTROLE = 3,
        HIDE_ALL = 4,
    }

    /// <summary>
    /// ShowError maps every code except None to a message id. None and any unlisted value return
    /// without showing anything.
    /// </summary>
    public enum REGISTER_ERROR_CODE
    {
        None = 0,
        Registered,					//AccountRegister
        AccFromatErr,
        PswFromatErr,
        RePswFromatErr,
    }

    //Member
    private GameObject	    m_AccountManage					        = null;
    /// <summary>
    /// Containers for each screen state. SwitchGroup turns these on and off, and the Unity bool
    /// checks there skip any group whose node was not found.
    /// </summary>
    private GameObject      m_LoginGroup						    = null;
    private GameObject      m_RegisterGroup					        = null;
    private GameObject      m_SelectRoleGroup					    = null;
    private GameObject      m_SwitchServer						    = null;
    private GameObject      m_StarGroup						        = null;
    private GameObject      m_LoadingGroup					        = null;
    private GameObject      m_LoginAccountBtn					    = null;
    private UIInput         m_LoginAccInput					        = null;
    private UIInput         m_LoginPswInput					        = null;
    private UIInput         m_RegAccInput					        = null;
    private UIInput         m_RegPswInput						    = null;
    private UIInput         m_RegRePswInput					        = null;
    /// <summary>
    /// Parts of the register button that EnableRegisterBtn swaps between normal and gray sprites,
    /// with the collider switched on or off to match.
    /// </summary>
    private UISprite        m_RegisterBtnBackground				    = null;
    private UISprite        m_RegisterBtnFont                       = null;
    private BoxCollider     m_RegisterBtnCollider                   = null;
    private UISlider        m_ProgressBar						    = null;
    private UITexture	    m_PlayerIcon						    = null;
    /// <summary>
    /// Handle returned by UserHeadIconWidget.ChangeUserHeadIconWidget in RefreshPlayerIcon. It is
    /// passed back in on the next refresh and released in OnDestroyUI.
    /// </summary>
    private UserHeadIconWidget m_UserHeadIcon = null;
    private UILabel         m_PlayerName						    = null;
    private UILabel         m_ServerName						    = null;
    private VipHeadIcon         m_vipHead                           = null;
    private VipName             m_vipName                           = null;
    private UIPlayerTitle       m_PlayerTitle                       = null;
    private Transform	    m_RoleInfoRoot					        = null;
    private UIGrid		    m_RoleInfoGrid					        = null;
    private GameObject      m_RoleBase							    = null;
    /// <summary>
    /// Holds one slot per entry of ClientLogin.SaveUserLst, so index i matches the saved user.
    /// Slots for skipped null entries stay null. CloseSelectRoleUI releases the array and sets it
    /// to null.
    /// </summary>
    private UserHeadIconWidget[] m_RoleHeadIcon                    = null;
    private GameObject	    m_LoginBtn							    = null;
    private UISprite	    m_LoginFont						        = null;
    /// <summary>
    /// Local position of the login tab read during init. It keeps its Vector3.one default when
    /// Button_1 is not found.
    /// </summary>
    private Vector3		    m_vOldLoginPos						    = Vector3.one;
    private UISlicedSprite  m_LoginBtnSpr						    = null;
    private GameObject	    m_SelectRoleBtn					        = null;
    private Vector3		    m_vOldSelectRolePos					    = Vector3.one;
    private UISlicedSprite  m_SelectRoleBtnSpr					    = null;
    private UISprite	    m_SelectRoleFont					    = null;
    /// <summary>
    /// Role selection highlight under the role grid. It is hidden at init and on every rebuild, and
    /// shown and moved by SetSelectBackPos.
    /// </summary>
    private GameObject	    m_SelectBackObj					        = null;
    private BoxCollider     m_SelectRoleOkBtnBox				    = null;
    private UISprite	    m_SelectRoleOkBtnSpr				    = null;
    private UISprite	    m_SelectRoleOkBtnFontSpr			    = null;
    private GameObject	    m_ServerBase                            = null;
    private GameObject	    m_SelectServerBackObj				    = null;
    private BoxCollider     m_SelectServerBtnBox				    = null;
    private UISprite	    m_SelectServerBtnSpr				    = null;
    private GameObject	    m_SrvLstPanel                           = null;
    /// <summary>
    /// Widget for the recommended server. It is built from a child of RecomendLogin and is not a
    /// clone, so CloseSelectServerUI clears it with Clear(false) instead of destroying it.
    /// </summary>
    private SrvInfoBaseUI   m_RecommendSrv                          = null;
    private GameObject	    m_SrvBase							    = null;
    private Transform	    m_SrvLstRoot						    = null;
    private UIGrid		    m_SrvLstGrid						    = null;
    private UIDraggablePanel	    m_SrvLstDragPanel				        = null;
    /// <summary>
    /// Last line row highlighted by SetSelectServer. It is kept so that its background can be
    /// switched off when another row is chosen.
    /// </summary>
    private LineInfoBaseUI m_LastSelLineUI                          = null;
    /// <summary>
    /// Created only when the SelectServer node is found during init. While it is null,
    /// RecentSrvCount returns 0 and CloseSelectServerUI skips it.
    /// </summary>
    private System.Collections.Generic.List<LineInfoBaseUI> m_RecentSrvLst = null;
    private UIGrid                                          m_RecentGrid= null;
    private UICenterOnChild                                 m_RecentCenter = null;
    private GameObject	    m_RecentCopyObj					        = null;
    /// <summary>
    /// Role rows cloned from m_RoleBase by OpenSelectRoleUI. CloseSelectRoleUI destroys each one
    /// and empties the list.
    /// </summary>
    private System.Collections.Generic.List<GameObject> m_RoleInfoLst  = new System.Collections.Generic.List<GameObject>();
    /// <summary>
    /// Holds one SrvInfoBaseUI for each non-null entry of ClientLogin.GameServerLst. It is filled
    /// by OpenSelectServerUI and emptied by CloseSelectServerUI.
    /// </summary>
    private System.Collections.Generic.List<SrvInfoBaseUI> m_SrvLst     = new System.Collections.Generic.List<SrvInfoBaseUI>();
    /// <summary>
    /// Local position of the AccountManage root taken at init and exposed through AccountMgrOldPos.
    /// OnDestroyUI resets it to zero.
    /// </summary>
    private Vector3		    m_vAccountManageOldPos				    = Vector3.zero;
    /// <summary>
    /// Scale of the BackPanel/LoginSqureBack child, not of the AccountManage root itself. It is
    /// exposed through AccountMgrScale.
    /// </summary>
    private Vector3		    m_vAccountManageScale				    = Vector3.zero;
    private GameObject      m_objAccountMgrBtn                      = null;

    /// <summary>
    /// Selection effect instance and its asset id. ShowLoginButton loads the id while it is not
    /// positive, SetSelSrvEff creates the object lazily, and OnDestroyUI destroys the object and
    /// deletes the id.
    /// </summary>
    private GameObject m_objEffect = null;
    private int m_iEffectUniqueId = 0;

    //public Function
    public void SetStarBtnState(bool b)
    {
        // Before init, or when the Start node is missing, there is no group to search, so the call
        // does nothing.
        if (null == m_StarGroup)
        {
            return;
        }

        GameObject StartButton = GetChildObject(m_StarGroup.transform, "StartButton");
        if (null != StartButton)
        {
            StartButton.SetActive(b);
        }
    }

    /// <summary>
    /// Sets up the login screen once its asset is loaded. The music starts first, so it plays even
    /// when m_UIObject is null and the method returns before any widget lookup. The last steps put
    /// the screen into the loading state and hide the account panel before DataManager is told that
    /// init is done.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        //Play Music
        int nMusicId = 0;
        // A configured UiMusic entry supplies the id. An id of 0 means none is configured, and the
        // else branch plays the default login music.
        if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().UiMusic != null)
        {
            nMusicId = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().UiMusic.nId;
        }

        if (nMusicId != 0)
        {
            // Checks the local cache for the configured track. When it is missing, the download
            // starts with no callbacks passed here, and the default login track plays in the
            // meantime.
            bool bIsExist = AssetDownloader.IsFileExistLocal(GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicPrefabName(nMusicId), AssetLoader.EAssetType.ASSET_MUSIC);
            if (!bIsExist)
            {
                MusicMgr.Instance.DownloadMusic(nMusicId, null, null, 0);

                //the music will be played after downloaded completly by call back
                //temp music relpalced by default music
                SoundTools.PlayGameMusic(SOUND_ID.MUSIC_ID_LOGIN_MUSIC, 0, true, SoundTools.EMusicPlayType.Login);
            }
            else
            {
                // A cached track plays right away. The id is narrowed to short for PlayLoginMusic.
                MusicPlayerMgr.Instance.PlayLoginMusic((short)nMusicId);
            } 
        }
        else
        {
            //default music
            SoundTools.PlayGameMusic(SOUND_ID.MUSIC_ID_LOGIN_MUSIC, 0, true, SoundTools.EMusicPlayType.Login);
        }

        //Find Login Ui
        if (null == m_UIObject)
        {
            // Widget lookups need m_UIObject.name to build their paths, so nothing below can run
            // without it.
            return;
        }

        // Main root that both login inputs pass to AutoSetCtrlPosByTouchKeyboard. It may be null
        // if the node is absent.
        GameObject MainObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main");

        // Every lookup below builds an absolute path from the UI hierarchy prefix plus this
        // object's name. A node that is not found leaves its field null, and later methods check
        // for that.
        m_AccountManage = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/AccountManage");
        if (null != m_AccountManage)
        {
            m_vAccountManageOldPos = m_AccountManage.transform.localPosition;

            //AccountManageBack
            GameObject AccountManageBack = GetChildObject(m_AccountManage.transform, "BackPanel/LoginSqureBack");
            if (null != AccountManageBack)
            {
                m_vAccountManageScale = AccountManageBack.transform.localScale;
            }

            // Shared temporary that holds the Background child of the login tab first and then of
            // the role tab.
            GameObject AccountManageButtonBk = null;

            //Login Btn
            m_LoginBtn = GetChildObject(m_AccountManage.transform, "BackPanel/Button_1");
            if (null != m_LoginBtn)
            {
                m_vOldLoginPos = m_LoginBtn.transform.localPosition;

                AccountManageButtonBk = GetChildObject(m_LoginBtn.transform, "Background");
                if (null != AccountManageButtonBk)
                {
                    m_LoginBtnSpr = AccountManageButtonBk.GetComponent<UISlicedSprite>();
                }
                GameObject Font = GetChildObject(m_LoginBtn.transform, "Font");
                if (null != Font)
                {
                    m_LoginFont = Font.GetComponent<UISprite>();
                }
            }

            //SelectRole Btn
            m_SelectRoleBtn = GetChildObject(m_AccountManage.transform, "BackPanel/Button_2");
            if (null != m_SelectRoleBtn)
            {
                m_vOldSelectRolePos = m_SelectRoleBtn.transform.localPosition;

                AccountManageButtonBk = GetChildObject(m_SelectRoleBtn.transform, "Background");
                if (null != AccountManageButtonBk)
                {
                    m_SelectRoleBtnSpr = AccountManageButtonBk.GetComponent<UISlicedSprite>();
                }
                GameObject Font = GetChildObject(m_SelectRoleBtn.transform, "Font");
                if (null != Font)
                {
                    m_SelectRoleFont = Font.GetComponent<UISprite>();
                }
            }
        }

        // The Start group holds the start button, the account manage button and the Info block
        // that shows the last logged-in player.
        m_StarGroup = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/Start");
        if (null != m_StarGroup)
        {
            m_objAccountMgrBtn = GetChildObject(m_StarGroup.transform, "AccountManageButton");
            // In SDK builds the account manage button is hidden. The start button also gets a
            // UcEventClickBtn and has its UIButtonMessage target changed to OnUcLoginBtnClick.
            if (CommonDefines.IsSDKVersion())
            {
                m_objAccountMgrBtn.SetActive(false);
                GameObject StartButton = GetChildObject(m_StarGroup.transform, "StartButton");
                if (null != StartButton)
                {
                    StartButton.AddComponent<UcEventClickBtn>();
                    UIButtonMessage StartButtonMsg = StartButton.GetComponent<UIButtonMessage>();
                    if (null != StartButtonMsg)
                    {
                        StartButtonMsg.functionName = "OnUcLoginBtnClick";
                    }                   
                }
            }

            //start btn info group
            if (ClientLogin.LastLoginUserData != null)
            {
                // These player widgets are resolved only when a last login record exists.
                // Otherwise m_PlayerIcon and m_PlayerTitle stay null, and RefreshPlayerIcon skips
                // them.
                GameObject PhotoObj = GetChildObject(m_StarGroup.transform, "Info/Photo/PhotoTex");
                if (null != PhotoObj)
                {
                    m_PlayerIcon = PhotoObj.GetComponent<UITexture>();
                }
                GameObject PlayerNameObj = GetChildObject(m_StarGroup.transform, "Info/Name");
                if (null != PlayerNameObj)
                {
                    m_PlayerName = PlayerNameObj.GetComponent<UILabel>();
                    if (ClientLogin.LastLoginUserData._SaveMsg != null &&
                        null != m_PlayerName)
                    {
                        // Name text and colors both come from the saved message. The colors are
                        // chosen by the player's Sex through the data loader.
                        m_PlayerName.text = ClientLogin.LastLoginUserData._SaveMsg.Name;
                        m_PlayerName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(ClientLogin.LastLoginUserData._SaveMsg.Sex);
                        m_PlayerName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(ClientLogin.LastLoginUserData._SaveMsg.Sex);
                    }
                }

                m_vipName = NGUITools.FindChildComponent<VipName>(m_StarGroup, "Info/VipName");
                m_vipHead = NGUITools.FindChildComponent<VipHeadIcon>(m_StarGroup, "Info/Photo/VipHead");
                m_PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(m_StarGroup, "Info/Player");

                // VipDecalIds is keyed by the byte value of EVipResStyle. Each VIP decoration is
                // applied only when its key is present and its widget was found.
                if (ClientLogin.LastLoginUserData._SaveMsg != null && ClientLogin.LastLoginUserData._SaveMsg.VipDecalIds != null)
                {
                    if (null != m_vipName && ClientLogin.LastLoginUserData._SaveMsg.VipDecalIds.ContainsKey((byte)EVipResStyle.Name))
                    {
                        m_vipName.Reset(ClientLogin.LastLoginUserData._SaveMsg.VipDecalIds[(byte)EVipResStyle.Name]);
                    }
                    if (null != m_vipHead && ClientLogin.LastLoginUserData._SaveMsg.VipDecalIds.ContainsKey((byte)EVipResStyle.Head))
                    {
                        m_vipHead.Reset(ClientLogin.LastLoginUserData._SaveMsg.VipDecalIds[(byte)EVipResStyle.Head]);
                    }
                }

                GameObject ServerNameObj = GetChildObject(m_StarGroup.transform, "Info/ServerName");
                if (null != ServerNameObj)
                {
                    m_ServerName = ServerNameObj.GetComponent<UILabel>();
                    if (null != m_ServerName)
                    {
                        // The Start group shows the line name stored with the last login.
                        // OpenSelectServerUI can later refresh that stored name.
                        m_ServerName.text = ClientLogin.LastLoginUserData._szLineName;
                    }
                }
            }
            else
            {
                // With no previous login there is no player to show, so the whole Info block is
                // hidden.
                GameObject Info = GetChildObject(m_StarGroup.transform, "Info");
                if (null != Info)
                {
                    Info.SetActive(false);
                }
            }
        }

        //login
        m_LoginGroup = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/AccountManage/Login");
        if (null != m_LoginGroup)
        {
            GameObject AccountObj = GetChildObject(m_LoginGroup.transform, "Account/AccountInput");
            if (null != AccountObj)
            {
                AutoSetCtrlPosByTouchKeyboard autoCtrl = AccountObj.GetComponent<AutoSetCtrlPosByTouchKeyboard>();
                if (null != autoCtrl)
                {
                    autoCtrl.SetTargetObj(MainObj);
                }
                m_LoginAccInput = AccountObj.GetComponent<UIInput>();
                // The account field is filled in from the last login only when that record has a
                // non-empty account.
                if (null != m_LoginAccInput && 
                    ClientLogin.LastLoginUserData != null && 
                    !string.IsNullOrEmpty(ClientLogin.LastLoginUserData._szAccount))
                {
                    m_LoginAccInput.text = ClientLogin.LastLoginUserData._szAccount;
                }
            }
            GameObject PasswordObj = GetChildObject(m_LoginGroup.transform, "Password/PasswordInput");
            if (null != PasswordObj)
            {
                AutoSetCtrlPosByTouchKeyboard autoCtrl = PasswordObj.GetComponent<AutoSetCtrlPosByTouchKeyboard>();
                if (null != autoCtrl)
                {
                    autoCtrl.SetTargetObj(MainObj);
                }
                m_LoginPswInput = PasswordObj.GetComponent<UIInput>();
            }
        }


        // The register inputs are cached here. SwitchGroup clears them through the RegisterAcc,
        // RegisterPsw and RegisterRePsw setters each time the register group opens.
        m_RegisterGroup = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/AccountManage/Register");
        if (null != m_RegisterGroup)
        {
            GameObject RAccountObj = GetChildObject(m_RegisterGroup.transform, "Account/AccountInput");
            if (null != RAccountObj)
            {
                m_RegAccInput = RAccountObj.GetComponent<UIInput>();
            }
            GameObject RPasswordObj = GetChildObject(m_RegisterGroup.transform, "Password/PasswordInput");
            if (null != RPasswordObj)
            {
                m_RegPswInput = RPasswordObj.GetComponent<UIInput>();
            }
            GameObject RRePasswordObj = GetChildObject(m_RegisterGroup.transform, "ConfirmPassword/PasswordInput");
            if (null != RRePasswordObj)
            {
                m_RegRePswInput = RRePasswordObj.GetComponent<UIInput>();
            }
        }


        m_SelectRoleGroup = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/AccountManage/SelectRole");
        if (null != m_SelectRoleGroup)
        {
            GameObject RoleInfo = GetChildObject(m_SelectRoleGroup.transform, "RoleInfo/Grid");
            if (null != RoleInfo)
            {
                m_RoleInfoRoot = RoleInfo.transform;
                m_RoleInfoGrid = RoleInfo.GetComponent<UIGrid>();
            }
            // Template for role rows. It stays inactive, and each clone is activated in
            // OpenSelectRoleUI.
            m_RoleBase = GetChildObject(m_SelectRoleGroup.transform, "RoleInfo/RoleBase");
            if (null != m_RoleBase)
            {
                m_RoleBase.SetActive(false);
            }
            m_SelectBackObj = GetChildObject(m_SelectRoleGroup.transform, "RoleInfo/Grid/SliceBack");
            if (null != m_SelectBackObj)
            {
                m_SelectBackObj.SetActive(false);
            }
            // The OK button's collider, background sprite and font sprite are cached so
            // SetSelectRoleOkBtnState can gray the button out and block clicks.
            GameObject SelectRoleBtn = GetChildObject(m_SelectRoleGroup.transform, "OKButton");
            if (null != SelectRoleBtn)
            {
                m_SelectRoleOkBtnBox = SelectRoleBtn.GetComponent<BoxCollider>();

                GameObject SelectRoleBtnBack = GetChildObject(SelectRoleBtn.transform, "Background");
                if (null != SelectRoleBtnBack)
                {
                    m_SelectRoleOkBtnSpr = SelectRoleBtnBack.GetComponent<UISprite>();
                }
                m_SelectRoleOkBtnFontSpr = NGUITools.FindChildComponent<UISprite>(SelectRoleBtn, "Font");
            }
        }

        // Register button parts are looked up by absolute path, not as children of
        // m_RegisterGroup. Each part is found on its own and can be null independently.
        GameObject RegisterButton = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/AccountManage/Register/RegisterButton");
        if (null != RegisterButton)
        {
            m_RegisterBtnCollider = RegisterButton.GetComponent<BoxCollider>();
        }

        //Register button background
        GameObject RegisterButtonBk = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/AccountManage/Register/RegisterButton/Background");
        if (null != RegisterButtonBk)
        {
            m_RegisterBtnBackground = RegisterButtonBk.GetComponent<UISprite>();
        }

        GameObject RegisterButtonFont = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/AccountManage/Register/RegisterButton/Font");
        if (null != RegisterButtonFont)
        {
            m_RegisterBtnFont = RegisterButtonFont.GetComponent<UISprite>();
        }

        // Loading group and its slider. UpdateProgress writes to the slider.
        m_LoadingGroup = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/ProgressBar");
        GameObject ProgressBarObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/ProgressBar/Progress Bar");
        if (null != ProgressBarObj)
        {
            m_ProgressBar = ProgressBarObj.GetComponent<UISlider>();
        }

        // Reaches the same Start/AccountManageButton node as m_objAccountMgrBtn, but through a
        // separate path lookup. SwitchGroup hides it in demo builds.
        m_LoginAccountBtn = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/Start/AccountManageButton");

        m_SwitchServer = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Main/SelectServer");
        if (null != m_SwitchServer)
        {
            // Server selection highlight. It is hidden here and reparented back under the list
            // panel by ClearSelectServerData.
            m_SelectServerBackObj = GetChildObject(m_SwitchServer.transform, "Panel/SliceBack");
            if (null != m_SelectServerBackObj)
            {
                m_SelectServerBackObj.SetActive(false);
            }

            m_SrvLstDragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(m_SwitchServer, "Panel");

            GameObject ScrollView = GetChildObject(m_SwitchServer.transform, "Panel/Grid");
            if (null != ScrollView)
            {
                m_SrvLstGrid = ScrollView.GetComponent<UIGrid>();
                m_SrvLstRoot = ScrollView.transform;
            }

            // Template for server rows. It stays inactive, and OpenSelectServerUI clones it once
            // per server.
            m_SrvBase = GetChildObject(m_SwitchServer.transform, "Panel/ServerBase");
            if (null != m_SrvBase)
            {
                m_SrvBase.SetActive(false);
            }

            GameObject LoginButton = GetChildObject(m_SwitchServer.transform, "LoginButton");
            if (null != LoginButton)
            {
                m_SelectServerBtnBox = LoginButton.GetComponent<BoxCollider>();
                GameObject LoginBtnBack = GetChildObject(LoginButton.transform, "Background");
                if (null != LoginBtnBack)
                {
                    m_SelectServerBtnSpr = LoginBtnBack.GetComponent<UISprite>();
                }
            }

            // Template for the recent-login row, cloned by OpenSelectServerUI. The grid and
            // center-on-child at the same path lay out and scroll those clones.
            m_RecentCopyObj = GetChildObject(m_SwitchServer.transform, "RecentLogin/ServerName/Panel/ServerBase");
            if (null != m_RecentCopyObj)
            {
                m_RecentCopyObj.SetActive(false);
            }
            m_RecentGrid = NGUITools.FindChildComponent<UIGrid>(m_SwitchServer, "RecentLogin/ServerName/Panel/Grid");
            m_RecentCenter = NGUITools.FindChildComponent<UICenterOnChild>(m_SwitchServer, "RecentLogin/ServerName/Panel/Grid");

            m_RecentSrvLst = new System.Collections.Generic.List<LineInfoBaseUI> ();
            GameObject RecomendObj = GetChildObject(m_SwitchServer.transform, "RecomendLogin");
            if (null != RecomendObj)
            {
                m_RecommendSrv = new SrvInfoBaseUI(GetChildObject(RecomendObj.transform, "ServerName"));
            }

            // Panel that ClearSelectServerData uses as the highlight's home parent.
            m_SrvLstPanel = GetChildObject(m_SwitchServer.transform, "Panel");
        }

        //currently loading
        SwitchGroup(GUILogin.GROUP_TYPE.GROUP_TYPE_LOADING);

        //hide the account manage panel
        TweenAccountMgr(false, 0.001f);

        // Called only after the screen is in the loading state and the account panel has been
        // hidden almost at once (0.001s tweens).
        DataManager.Instance.OnLoginUIInitDone();

        ClientLogin.FirstLogin = true;

        //hide the Logo
        GameObject Logo = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + "Logo");
        // The separate Logo object outside this UI is hidden once the login screen is ready.
        if (null != Logo)
        {
            Logo.SetActive(false);
        }
    }

    /// <summary>
    /// Tears down what init and the open methods built. Role and server rows are destroyed through
    /// the Close methods. The effect object is destroyed and its id deleted, and the dynamic game
    /// info UI is removed, along with the department-version UI when that build flag is set.
    /// </summary>
    public override void OnDestroyUI()
    {
        m_AccountManage						                    = null;
        m_LoginGroup						                    = null;
        m_RegisterGroup					                        = null;
        m_SwitchServer						                    = null;
        m_StarGroup						                        = null;
        m_LoadingGroup					                        = null;
        m_LoginAccInput					                        = null;
        m_LoginPswInput					                        = null;
        m_RegAccInput					                        = null;
        m_RegPswInput						                    = null;
        m_RegRePswInput					                        = null;
        m_RegisterBtnBackground			                        = null;
        m_ProgressBar						                    = null;
        m_LoginAccountBtn					                    = null;
        m_vAccountManageOldPos			                        = Vector3.zero;
        m_vAccountManageScale				                    = Vector3.zero;

        UserHeadIconWidget.ReleaseUserHeadIconWidget(m_UserHeadIcon);
        m_UserHeadIcon = null;

        //role select
        CloseSelectRoleUI();

        //server select
        CloseSelectServerUI();

        if (null != m_objEffect)
        {
            // The effect instance is destroyed and its asset id is released, then both fields are
            // reset so a later ShowLoginButton can load the effect again.
            GameObject.DestroyImmediate(m_objEffect);
            m_objEffect = null;
            EffectTools.Instance.Delete(m_iEffectUniqueId);
            m_iEffectUniqueId = 0;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.LOGIN_GAMEINFO);
       
        if(CommonDefines.IsVersionOfDepartmentVersion())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.VersionOfDepartment);
        }
    }


    public override void OnFocus(object obj)
    {
        // While this screen has focus, the shared chat widget is hidden.
        PublicUIMgr.Instance.ShowChatWidget = false;
    }

    //Ui Control
    public void SwitchGroup(GROUP_TYPE etype)
    {
        // Each state turns its groups on or off. LOADING and HIDE_ALL also hide server selection
        // and destroy the role rows, and SELECTROLE rebuilds them. After the switch, the tab
        // styling and the demo-build button hiding always run.
        switch (etype)
        {
            case GROUP_TYPE.GROUP_TYPE_LOADING:
                {
                    // The Unity object bool conversion is false for null and for destroyed objects
                    // alike, so missing groups are skipped.
                    if(m_LoadingGroup)
                        m_LoadingGroup.SetActive(true);
                    if(m_StarGroup)
                        m_StarGroup.SetActive(false);
                    if(m_LoginGroup)
                        m_LoginGroup.SetActive(false);
                    if(m_RegisterGroup)
                        m_RegisterGroup.SetActive(false);
                    if(m_SelectRoleGroup)
                        m_SelectRoleGroup.SetActive(false);
                    VisbleSelectSrv(false);
                    CloseSelectRoleUI();
                }
                break;
            case GROUP_TYPE.GROUP_TYPE_LOGIN:
                {
                    // The login state does not change the server selection panel's visibility, so
                    // an open server list stays as it is.
                    if(m_StarGroup)
                        m_StarGroup.SetActive(true);
                    if(m_LoginGroup)
                        m_LoginGroup.SetActive(true);
                    if(m_RegisterGroup)
                        m_RegisterGroup.SetActive(false);
                    if(m_LoadingGroup)
                        m_LoadingGroup.SetActive(false);
                    if(m_SelectRoleGroup)
                        m_SelectRoleGroup.SetActive(false);
                    CloseSelectRoleUI();
                }
                break;
            case GROUP_TYPE.GROUP_TYPE_REGISTER:
                {
                    if(m_LoginGroup)
                        m_LoginGroup.SetActive(false);
                    if (m_RegisterGroup)
                    {
                        m_RegisterGroup.SetActive(true);

                        // Entering the register state clears all three register fields, so earlier
                        // input does not carry over.
                        RegisterAcc = string.Empty;
                        RegisterPsw = string.Empty;
                        RegisterRePsw = string.Empty; 
                    }
                    if(m_LoadingGroup)
                        m_LoadingGroup.SetActive(false);
                    if(m_SelectRoleGroup)
                        m_SelectRoleGroup.SetActive(false);
                    CloseSelectRoleUI();
                }
                break;
            case GROUP_TYPE.GROUP_TYPE_SELECTROLE:
                {
                    // The role state does not change the Start group. OpenSelectRoleUI rebuilds
                    // the rows from the current saved user list.
                    if(m_LoginGroup)
                        m_LoginGroup.SetActive(false);
                    if(m_RegisterGroup)
                        m_RegisterGroup.SetActive(false);
                    if(m_LoadingGroup)
                        m_LoadingGroup.SetActive(false);
                    if(m_SelectRoleGroup)
                        m_SelectRoleGroup.SetActive(true);

                    OpenSelectRoleUI();
                }
                break;
            case GROUP_TYPE.HIDE_ALL:
                {
                    // Same as LOADING except that the loading group is also hidden, so nothing is
                    // left visible.
                    if(m_LoadingGroup)
                        m_LoadingGroup.SetActive(false);
                    if(m_StarGroup)
                        m_StarGroup.SetActive(false);
                    if(m_LoginGroup)
                        m_LoginGroup.SetActive(false);
                    if(m_RegisterGroup)
                        m_RegisterGroup.SetActive(false);
                    if(m_SelectRoleGroup)
                        m_SelectRoleGroup.SetActive(false);
                    VisbleSelectSrv(false);
                    CloseSelectRoleUI();
                }
                break;
            default:
                break;
        }

        //Play Tab
        SwitchLoginAndSelectRoleBtn(etype);

        //Demo Version, remove account manage function
        if (CommonDefines.IsDemoVersion() && null != m_LoginAccountBtn)
        {
            // Demo builds never show the account manage button, no matter which state was chosen.
            m_LoginAccountBtn.SetActive(false);
        }
    }

    //Log in and Select Role tab toggle
    void SwitchLoginAndSelectRoleBtn(GROUP_TYPE etype)
    {
        // The active tab gets depth 1 and the other tab depth 0. The active font keeps alpha 1
        // while the inactive one is set to alpha 0.5, and each tab gets its normal or Gray sprite.
        // For example, REGISTER gives the login tab depth 1, a white font and TagBack_1, and the
        // role tab depth 0, a half-faded font and TagBack_2Gray.
        int nLoginDepth = 0;
        int nSelectRoleDepth = 0;

        Vector3 vLoginPos = m_vOldLoginPos;
        Vector3 vSelectRolePos = m_vOldSelectRolePos;

        Color cLoginInfoColor = Color.white;
        Color cSelectRoleColor = Color.white;

        switch (etype)
        {
            case GROUP_TYPE.GROUP_TYPE_LOGIN:
            case GROUP_TYPE.GROUP_TYPE_REGISTER:
                {
                    nLoginDepth = 1;
                    vLoginPos.x -= 10;
                    cLoginInfoColor = new Color(1, 1, 1, 1);
                    cSelectRoleColor = new Color(1, 1, 1, 0.5f);
                    if (null != m_LoginBtnSpr)
                    {
                        m_LoginBtnSpr.spriteName = "TagBack_1";
                    }
                    if (null != m_SelectRoleBtnSpr)
                    {
                        m_SelectRoleBtnSpr.spriteName = "TagBack_2Gray";
                    }
                }
                break;
            case GROUP_TYPE.GROUP_TYPE_SELECTROLE:
                {
                    nSelectRoleDepth = 1;
                    vSelectRolePos.x -= 10;
                    cLoginInfoColor = new Color(1, 1, 1, 0.5f);
                    cSelectRoleColor = new Color(1, 1, 1, 1);
                    if (null != m_SelectRoleBtnSpr)
                    {
                        m_SelectRoleBtnSpr.spriteName = "TagBack_2";
                    }
                    if (null != m_LoginBtnSpr)
                    {
                        m_LoginBtnSpr.spriteName = "TagBack_1Gray";
                    }
                }
                break;
            default:
                // LOADING and HIDE_ALL return here before any depth or color is written.
                return;
        }

        if (null != m_LoginBtnSpr)
        {
            m_LoginBtnSpr.depth = nLoginDepth;
        }

        if (null != m_LoginFont)
        {
            m_LoginFont.color = cLoginInfoColor;
        }

        if (null != m_SelectRoleBtnSpr)
        {
            m_SelectRoleBtnSpr.depth = nSelectRoleDepth;
        }
        if (null != m_SelectRoleFont)
        {
            m_SelectRoleFont.color = cSelectRoleColor;
        }
    }

    /// <summary>
    /// Builds one row per saved user from the m_RoleBase template under the role grid. It does
    /// nothing without the saved list, the grid root or the template.
    /// </summary>
    void OpenSelectRoleUI()
    {
        if (ClientLogin.SaveUserLst == null ||
            null == m_RoleInfoRoot ||
            null == m_RoleBase)
        {
            return;
        }

        // Existing rows are destroyed first, so opening the list again does not duplicate them.
        CloseSelectRoleUI();

        // The array is sized to the full list, including null entries, so that m_RoleHeadIcon[i]
        // always lines up with SaveUserLst[i].
        m_RoleHeadIcon = new UserHeadIconWidget[ClientLogin.SaveUserLst.Count];
        for (int i = 0; i < ClientLogin.SaveUserLst.Count; i++)
        {
            if (ClientLogin.SaveUserLst[i] == null ||
                ClientLogin.SaveUserLst[i]._SaveMsg == null)
            {
                continue;
            }

            GameObject NewObj = GameObject.Instantiate(m_RoleBase) as GameObject;
            // Appends the index, so clones get distinct names; for i = 2 the name ends in 2.
            NewObj.name += i.ToString();
            NewObj.SetActive(true);
            NewObj.transform.parent = m_RoleInfoRoot;
            NewObj.transform.localPosition = Vector3.zero;
            NewObj.transform.localScale = Vector3.one;

            LoginEvent loginEventComp = NewObj.GetComponent<LoginEvent>();
            if (null != loginEventComp)
            {
                // The row's LoginEvent carries the character id, so a click on the row can
                // identify which character was picked.
                loginEventComp.CharId = ClientLogin.SaveUserLst[i]._SaveMsg.CharId;
            }

            GameObject Photo = GetChildObject(NewObj.transform, "Photo/PhotoTex");
            if (null != Photo && ClientLogin.SaveUserLst[i]._SaveMsg != null)
            {
                UITexture Tex = Photo.GetComponent<UITexture>();
                if (null != Tex)
                {
                    // The head icon handle for this row is stored in slot i and released later by
                    // CloseSelectRoleUI.
                    m_RoleHeadIcon[i] = UserHeadIconWidget.ChangeUserHeadIconWidget(m_RoleHeadIcon[i], ClientLogin.SaveUserLst[i]._SaveMsg.HeadIconId, Tex);
                }
            }

            VipHeadIcon headIcon = NGUITools.FindChildComponent<VipHeadIcon>(NewObj, "Photo/VipHead");
            VipName vipName = NGUITools.FindChildComponent<VipName>(NewObj, "Name/VipName");
            UIPlayerTitle playerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(NewObj, "Player");

            if (ClientLogin.SaveUserLst[i]._SaveMsg.VipDecalIds != null)
            {   
                if (null != vipName && ClientLogin.SaveUserLst[i]._SaveMsg.VipDecalIds.ContainsKey((byte)EVipResStyle.Name))
                {
                    vipName.Reset(ClientLogin.SaveUserLst[i]._SaveMsg.VipDecalIds[(byte)EVipResStyle.Name]);
                }
                if (null != headIcon && ClientLogin.SaveUserLst[i]._SaveMsg.VipDecalIds.ContainsKey((byte)EVipResStyle.Head))
                {
                    headIcon.Reset(ClientLogin.SaveUserLst[i]._SaveMsg.VipDecalIds[(byte)EVipResStyle.Head]);
                }
            }

            if (null != playerTitle)
            {
                // The title widget is filled from the same saved message. TagId is cast to int for
                // ResetInfo.
                playerTitle.ResetInfo(ClientLogin.SaveUserLst[i]._SaveMsg.Name, 
                    ClientLogin.SaveUserLst[i]._SaveMsg.Sex, 
                    ClientLogin.SaveUserLst[i]._SaveMsg.VipLevel, 
                    (int)ClientLogin.SaveUserLst[i]._SaveMsg.TagId, 
                    ClientLogin.SaveUserLst[i]._SaveMsg.GuildName);
            }

            GameObject Name = GetChildObject(NewObj.transform, "Name/Name");
            if (null != Name)
            {
                UILabel lb = Name.GetComponent<UILabel>();
                if (null != lb)
                {
                    lb.text = ClientLogin.SaveUserLst[i]._SaveMsg.Name;
                    lb.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(ClientLogin.SaveUserLst[i]._SaveMsg.Sex);
                    lb.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(ClientLogin.SaveUserLst[i]._SaveMsg.Sex);
                }
            }
            GameObject AccoutNum = GetChildObject(NewObj.transform, "Account/Num");
            if (null != AccoutNum)
            {
                UILabel lb = AccoutNum.GetComponent<UILabel>();
                if (null != lb)
                {
                    // The account is shown with the line name in green NGUI markup. Account "abc"
                    // on line "L1" gives "abc[00ff00](L1)[-]". A user with no account shows the
                    // HAD_NOT_BIND_ACCOUNT_TIP message in its place.
                    string szAcct = string.IsNullOrEmpty(ClientLogin.SaveUserLst[i]._szAccount) ? m_ClientLoader.GetMessageTxt(MESSAGE_ID.HAD_NOT_BIND_ACCOUNT_TIP) : ClientLogin.SaveUserLst[i]._szAccount;
                    lb.text = szAcct + "[00ff00](" + ClientLogin.SaveUserLst[i]._szLineName + ")[-]";
                }
            }

            m_RoleInfoLst.Add(NewObj);
        }

        // Setting repositionNow makes the grid lay out the new children on its next update, not
        // right away.
        if (null != m_RoleInfoGrid)
        {
            m_RoleInfoGrid.repositionNow = true;
        }

        // After a rebuild no role is selected: the highlight is hidden, SelectRoleId is 0 and the
        // OK button is disabled.
        ClearSelectRoleData();
    }

    /// <summary>
    /// Releases every head icon handle and destroys every cloned row. It runs on each state switch
    /// except SELECTROLE, and also before each rebuild.
    /// </summary>
    void CloseSelectRoleUI()
    {
        if (m_RoleHeadIcon != null)
        {
            foreach (UserHeadIconWidget widget in m_RoleHeadIcon)
            {
                UserHeadIconWidget.ReleaseUserHeadIconWidget(widget);
            }
            m_RoleHeadIcon = null;
        }

        if (m_RoleInfoLst != null)
        {
            foreach (GameObject Obj in m_RoleInfoLst)
            {
                // DestroyImmediate removes the rows at once, so a rebuild in the same frame starts
                // from an empty grid.
                GameObject.DestroyImmediate(Obj);
            }
            m_RoleInfoLst.Clear();
        }
    }

    /// <summary>
    /// Returns role selection to its unselected state, so the player has to choose a row again
    /// before the OK button works.
    /// </summary>
    void ClearSelectRoleData()
    {
        if (null != m_SelectBackObj)
        {
            m_SelectBackObj.SetActive(false);
        }
        GlobalScriptInstanceMgr.Instance._ClientLogin.SelectRoleId = 0;

        SetSelectRoleOkBtnState(false);
    }

    /// <summary>
    /// Builds the server list, the recommended lines and at most one recent-login row. It shows the
    /// panel first, then clears old rows, then fills in from ClientLogin.GameServerLst and the
    /// saved users.
    /// </summary>
    public void OpenSelectServerUI()
    {
        if (ClientLogin.GameServerLst == null ||
            null == m_SrvBase ||
            null == m_SrvLstRoot ||
            m_SrvLst == null)
        {
            return;
        }

        VisbleSelectSrv(true);

        //Close
        CloseSelectServerUI();

        // nRecomend counts across all servers, so recommended lines get consecutive indexes in the
        // one recommend widget, while nLine restarts at 0 for each server. If server A has
        // recommended line index 1 and server B has recommended line index 0, they become
        // recommend slots 0 and 1.
        int nRecomend = 0;
        for (int i = 0; i < ClientLogin.GameServerLst.Count; i++)
        {
            GameServerInfo ServerInfo = ClientLogin.GameServerLst[i];
            if (ServerInfo == null)
            {
                continue;
            }


            GameObject NewObj = GameObject.Instantiate(m_SrvBase) as GameObject;
            // Adds a four-digit index, so server 7 becomes ...0007. This keeps the clone names in
            // list order when sorted by name.
            NewObj.name += i.ToString("D4");
            SrvInfoBaseUI BaseUI = new SrvInfoBaseUI(NewObj);
            BaseUI.SetRoot(m_SrvLstRoot);
            BaseUI.SetSrvName(ServerInfo.SrvName);

            if (ServerInfo.LineLst != null && ServerInfo.LineLst.Count > 0)
            {
                int nLine = 0;
                for (int j = 0; j < ServerInfo.LineLst.Count; j++)
                {
                    GameLineInfo LineInfo = ServerInfo.LineLst[j];
                    if (LineInfo == null)
                    {
                        continue;
                    }
                    if (LineInfo.IsRecommend &&
                        null != m_RecommendSrv)
                    {
                        m_RecommendSrv.AddLine(nRecomend++, ServerInfo.SrvName, LineInfo.LineName, LineInfo.LineGsId, LineInfo.LineState, LineInfo.IsNewLine);
                    }
                    BaseUI.AddLine(nLine++, ServerInfo.SrvName, LineInfo.LineName, LineInfo.LineGsId, LineInfo.LineState, LineInfo.IsNewLine);
                }
            }
            else
            {
                // A server with no lines gets a row marked closed, not left out, so it still shows
                // in the list.
                BaseUI.SetClosed(true);
            }

            m_SrvLst.Add(BaseUI);
        }


        int nRecent = 0;
        SaveUserData LastLoginData = ClientLogin.LastLoginUserData;
        // Looks for the first saved user whose AccountId matches the last login and whose server
        // and line still exist in the current list. Only that one user gets a recent row, because
        // the loop breaks after the first match.
        if (ClientLogin.SaveUserLst != null && LastLoginData != null && LastLoginData._SaveMsg != null)
        {
            for (int i = 0; i < ClientLogin.SaveUserLst.Count; i++)
            {
                SaveUserData UserData = ClientLogin.SaveUserLst[i];
                if (UserData == null || UserData._SaveMsg == null)
                {
                    continue;
                }

                if (UserData._SaveMsg.AccountId != LastLoginData._SaveMsg.AccountId)
                {
                    continue;
                }

                GameServerInfo SrvInfo = ClientLogin.GetGameServerInfo(UserData._szServerName);
                if (SrvInfo == null)
                {
                    continue;
                }
                GameLineInfo LnInfo = SrvInfo.GetGameLineInfo(UserData._szLineGsId);
                if (LnInfo == null)
                {
                    continue;
                }

                if (null != m_RecentCopyObj && null != m_RecentGrid)
                {
                    GameObject RecentObj = GameObject.Instantiate (m_RecentCopyObj) as GameObject;
                    LineInfoBaseUI RecentLine = new LineInfoBaseUI (RecentObj, m_RecentGrid.transform);
                    RecentLine.SetLineData (SrvInfo.SrvName, LnInfo.LineName, LnInfo.LineGsId, LnInfo.LineState, LnInfo.IsNewLine);
                    m_RecentSrvLst.Add (RecentLine);
                }

                // The matched saved record takes the line name and id from the current server
                // list.
                UserData._szLineName = LnInfo.LineName;
                UserData._szLineGsId = LnInfo.LineGsId;

                break;
            }
            if (null != m_RecentGrid)
            {
                m_RecentGrid.Reposition ();
            }
        }

        if (null != m_SrvLstGrid)
        {
            // Server rows are laid out at once, then the draggable panel scrolls back to its
            // start.
            m_SrvLstGrid.Reposition();
        }

        //Reset Position
        ResetPositionSrvLst();

        //clear selected server data
        ClearSelectServerData();
    }

    /// <summary>
    /// Server rows are cleared with Clear(true), and recent rows have their MainObj destroyed. The
    /// recommend widget is only cleared with Clear(false), because it belongs to the prefab and is
    /// reused on the next open.
    /// </summary>
    public void CloseSelectServerUI()
    {
        if (m_SrvLst != null)
        {
            for (int i = 0; i < m_SrvLst.Count; i++)
            {
                m_SrvLst[i].Clear(true);
            }

            m_SrvLst.Clear();
        }

        if (m_RecentSrvLst != null)
        {
            for (int i = 0; i < m_RecentSrvLst.Count; i++)
            {
                if (null != m_RecentSrvLst[i].MainObj)
                {
                    GameObject.DestroyImmediate (m_RecentSrvLst[i].MainObj);
                }
            }

            m_RecentSrvLst.Clear();
        }

        if (m_RecommendSrv != null)
        {
            m_RecommendSrv.Clear(false);
        }
    }

    public void ResetPositionSrvLst()
    {
        // Moves the draggable server panel back to its start position. It does nothing if the
        // panel was not found.
        if (null != m_SrvLstDragPanel)
        {
            m_SrvLstDragPanel.ResetPosition();
        }
    }

    public UICenterOnChild RecentCenter
    {
        get { return m_RecentCenter; }
    }

    public int RecentSrvCount
    {
        // Returns 0 when the recent list was never created because the SelectServer node was
        // missing.
        get
        {
            if (m_RecentSrvLst != null)
                return m_RecentSrvLst.Count;
            return 0;
        }
    }

    public System.Collections.Generic.List<LineInfoBaseUI> RecentSrvLst
    {
        get { return m_RecentSrvLst; }
    }

    public System.Collections.Generic.List<SrvInfoBaseUI> SrvLst
    {
        get { return m_SrvLst; }
    }

    /// <summary>
    /// The highlight is hidden and put back under the list panel, so it stays in place after its
    /// row is destroyed. If the panel was not found it is unparented. The server OK button is
    /// disabled until a new selection is made.
    /// </summary>
    void ClearSelectServerData()
    {
        if (null != m_SelectServerBackObj)
        {
            m_SelectServerBackObj.SetActive(false);
            m_SelectServerBackObj.transform.parent = m_SrvLstPanel ? m_SrvLstPanel.transform : null;
        }

        SetSelectServerOkBtnState(false);
    }

    //Account manage
    public void TweenAccountMgr(bool bShow, float fDurtime)
    {
        if (null == m_AccountManage)
        {
            return;
        }

        // Hiding tweens the color to clear and the scale to zero; showing tweens them to white and
        // one. Init calls this with 0.001s, so the panel vanishes almost at once.
        Color kDestColor = Color.clear;

        Vector3 kDestScale = Vector3.zero;
        if (bShow)
        {
            kDestScale = Vector3.one;
            kDestColor = Color.white;
        }

        TweenColor.Begin(m_AccountManage, fDurtime, kDestColor);
        // Button messages are switched off with the hide, so the invisible panel cannot react to
        // clicks.
        EnableButtonMsgRecursion(m_AccountManage, bShow);
        TweenScale.Begin(m_AccountManage, fDurtime, kDestScale);
        // Showing the panel always opens it on the login tab.
        if (bShow)
            SwitchGroup(GROUP_TYPE.GROUP_TYPE_LOGIN);
    }

    //Start Group
    public void TweenStartGroup(bool bShow, float fDurtime)
    {
        if (null == m_StarGroup)
        {
            return;
        }

        // Same color and scale tween as TweenAccountMgr, applied to the Start group, but without
        // changing the screen state.
        Color kDestColor = Color.clear;

        Vector3 kDestScale = Vector3.zero;
        if (bShow)
        {
            kDestScale = Vector3.one;
            kDestColor = Color.white;
        }

        TweenColor.Begin(m_StarGroup, fDurtime, kDestColor);
        EnableButtonMsgRecursion(m_StarGroup, bShow);
        TweenScale.Begin(m_StarGroup, fDurtime, kDestScale);
    }

    public void VisbleSelectSrv(bool bVis)
    {
        // Shows or hides the whole server selection node without building or clearing its rows.
        if (m_SwitchServer)
            m_SwitchServer.SetActive(bVis);
    }

    public void ShowError(REGISTER_ERROR_CODE eCode)
    {
        MessageTxt kMsg = null;
        switch (eCode)
        {
            case REGISTER_ERROR_CODE.AccFromatErr:
                kMsg = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.ACCOUNT_NUMBER_INPUT_ERROR);
                break;
            case REGISTER_ERROR_CODE.PswFromatErr:
                kMsg = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.PASSWORD_FORMAT_ERROR);
                break;
            case REGISTER_ERROR_CODE.Registered:
                kMsg = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.ACCOUNT_HAS_REGISTERED);
                break;
            case REGISTER_ERROR_CODE.RePswFromatErr:
                kMsg = m_ClientLoader.GetMessageTxtData(MESSAGE_ID.PASSWORD_DIFFER);
                break;
            default:
                return;
        }

        // A tip box is shown only when the message entry exists and its text is not empty.
        if (kMsg != null &&
            !string.IsNullOrEmpty(kMsg.SzMessage))
        {
            MessageBox.Instance.CreateTipBox(kMsg.SzMessage, kMsg);
        }
    }

    public void MoveUI(Vector3 newVec, float fDurtime)
    {
        if (null == m_AccountManage)
        {
            return;
        }
        // Tweens the account panel's local position to newVec. AccountMgrOldPos gives the position
        // to return to.
        TweenPosition.Begin(m_AccountManage, fDurtime, newVec);
    }

    /// <summary>
    /// Moves the screen to the login state and refreshes the last player's icon and title. It also
    /// loads the selection effect asset if none is held yet. UC builds on iOS or Android then start
    /// the SDK login.
    /// </summary>
    public void ShowLoginButton()
    {
        //Switch to Login group
        SwitchGroup(GROUP_TYPE.GROUP_TYPE_LOGIN);

        //Reset Player icon and user info
        RefreshPlayerIcon();

        //Load UI effect
        if (m_iEffectUniqueId <= 0)
        {
            // The effect asset is loaded only while the id is not positive, so repeat calls reuse
            // the loaded id. A failed load that leaves it at 0 or below is retried on the next
            // call.
            ParticleTabLine tabPar = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_SELSRV);
            if (tabPar != null)
            {
                m_iEffectUniqueId = EffectTools.LoadAsset(tabPar.M_szPKGName, (EFFECT_ID)tabPar.M_wId, tabPar.M_szName, false);
            }
        }

        //SDK Channel
        if (CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion())
        {
            //for islogin func need this
            UcChannelLogic.Instance.m_isInitSDK = true;
            // m_isInitSDK is set before UC_Login runs.
            UcChannelLogic.Instance.UC_Login();
        }
    }

    public void HideAll()
    {
        // Shorthand for SwitchGroup(HIDE_ALL). It hides every group and the server panel and
        // destroys the role rows.
        SwitchGroup(GROUP_TYPE.HIDE_ALL);
    }

    public void UpdateProgress(float fProgress)
    {
        if (null == m_ProgressBar)
        {
            return;
        }
        // Values outside 0..1 are clamped: 1.3 becomes 1 and -0.2 becomes 0.
        float fValue = Mathf.Clamp01(fProgress);
        m_ProgressBar.sliderValue = fValue;
    }

    public string LoginAcc
    {
        get
        {
            // Every input accessor returns an empty string while its field is missing and ignores
            // writes, so callers never need a null check.
            if (null == m_LoginAccInput)
            {
                return string.Empty;
            }
            return m_LoginAccInput.text;
        }
        set
        {
            if (null == m_LoginAccInput)
            {
                return;
            }
            m_LoginAccInput.text = value;
        }
    }

    public string LoginPsw
    {
        get
        {
            if (null == m_LoginPswInput)
            {
                return string.Empty;
            }
            return m_LoginPswInput.text;
        }
        set
        {
            if (null == m_LoginPswInput)
            {
                return;
            }
            m_LoginPswInput.text = value;
        }
    }

    /// <summary>
    /// SwitchGroup(REGISTER) uses these setters to clear the fields, and the getters feed the
    /// register request with the current text.
    /// </summary>
    public string RegisterAcc
    {
        get
        {
            if (null == m_RegAccInput)
            {
                return string.Empty;
            }
            return m_RegAccInput.text;
        }
        set
        {
            if (null == m_RegAccInput)
            {
                return;
            }
            m_RegAccInput.text = value;
        }
    }

    public string RegisterPsw
    {
        get
        {
            if (null == m_RegPswInput)
            {
                return string.Empty;
            }
            return m_RegPswInput.text;
        }
        set
        {
            if (null == m_RegPswInput)
            {
                return;
            }
            m_RegPswInput.text = value;
        }
    }

    public string RegisterRePsw
    {
        get
        {
            if (null == m_RegRePswInput)
            {
                return string.Empty;
            }
            return m_RegRePswInput.text;
        }
        set
        {
            if (null == m_RegRePswInput)
            {
                return;
            }
            m_RegRePswInput.text = value;
        }
    }

    public Vector3 AccountMgrOldPos
    {
        get { return m_vAccountManageOldPos; }
    }

    public Vector3 AccountMgrScale
    {
        get { return m_vAccountManageScale; }
    }

    public void EnableRegisterBtn(bool bEnable)
    {
        // Requires the background sprite and the collider. With bEnable false both sprites switch
        // to their Gray names and the collider is turned off, so the button cannot be clicked.
        if (null == m_RegisterBtnBackground ||
            null == m_RegisterBtnCollider)
        {
            return;
        }

        string szBtnSprite = "ButtonBack";
        string szBtnFontSprite = "ButtonFontOK";
        if (!bEnable)
        {
            szBtnSprite = "ButtonBackGray";
            szBtnFontSprite = "ButtonFontOKGray";
        }

        m_RegisterBtnBackground.spriteName = szBtnSprite;
        m_RegisterBtnFont.spriteName = szBtnFontSprite;

        m_RegisterBtnCollider.enabled = bEnable;
    }

    /// <summary>
    /// Updates the Start group's head icon and title from the last login record. It does nothing if
    /// there is no record or saved message. The icon handle is passed back in, so the widget can be
    /// changed instead of created again.
    /// </summary>
    public void RefreshPlayerIcon()
    {
        if (ClientLogin.LastLoginUserData != null && ClientLogin.LastLoginUserData._SaveMsg != null)
        {
            if (null != m_PlayerIcon)
            {
                m_UserHeadIcon = UserHeadIconWidget.ChangeUserHeadIconWidget(m_UserHeadIcon, ClientLogin.LastLoginUserData._SaveMsg.HeadIconId, m_PlayerIcon);
            }

            if (null != m_PlayerTitle)
            {
                m_PlayerTitle.ResetInfo (ClientLogin.LastLoginUserData._SaveMsg.Name, ClientLogin.LastLoginUserData._SaveMsg.Sex,
                    ClientLogin.LastLoginUserData._SaveMsg.VipLevel, (int)ClientLogin.LastLoginUserData._SaveMsg.TagId, ClientLogin.LastLoginUserData._SaveMsg.GuildName);
            }
        }
    }

    public void SetSelectBackPos(Vector3 vPos)
    {
        if (null == m_SelectBackObj)
        {
            return;
        }

        // The highlight is placed before it is shown. ClearSelectRoleData hides it again on every
        // rebuild.
        m_SelectBackObj.transform.localPosition = vPos;
        m_SelectBackObj.SetActive(true);
    }

    public void SetSelectRoleOkBtnState(bool bVis)
    {
        // A disabled OK button uses the Gray sprites and has its collider turned off. Each part is
        // changed only if it was found during init.
        string szBtnSprite = "ButtonBack";
        string szBtnFontSprite = "ButtonFontOK";
        if (!bVis)
        {
            szBtnSprite = "ButtonBackGray";
            szBtnFontSprite = "ButtonFontOKGray";
        }

        if (null != m_SelectRoleOkBtnSpr)
        {
            m_SelectRoleOkBtnSpr.spriteName = szBtnSprite;
        }

        if (null != m_SelectRoleOkBtnFontSpr)
        {
            m_SelectRoleOkBtnFontSpr.spriteName = szBtnFontSprite;
        }

        if (null != m_SelectRoleOkBtnBox)
        {
            m_SelectRoleOkBtnBox.enabled = bVis;
        }
    }

    /// <summary>
    /// Turns off the previous row's background, turns on the new one and remembers it. The
    /// selection effect is then moved onto the new row's object. A null row is ignored.
    /// </summary>
    public void SetSelectServer(LineInfoBaseUI BaseUI)
    {
        if (BaseUI == null)
        {
            return;
        }

        if (m_LastSelLineUI != null)
        {
            m_LastSelLineUI.SetSelBack(false);
        }
        BaseUI.SetSelBack(true);
        m_LastSelLineUI = BaseUI;

        if (null != BaseUI.MainObj)
        {
            SetSelSrvEff(true, BaseUI.MainObj.transform);
        }
    }

    public void SetSelSrvEff(bool bShow, Transform transRoot)
    {
        // Only one effect object exists. It is created on first use from the id loaded in
        // ShowLoginButton, then reparented and reset to local zero and unit scale under each
        // selected row. Hiding only deactivates it.
        if (bShow)
        {
            if (null == m_objEffect)
            {
                m_objEffect = EffectTools.Instance.CreateEffectObject(m_iEffectUniqueId, true);
            }
            if (null != m_objEffect)
            {
                m_objEffect.transform.parent = transRoot;
                m_objEffect.transform.localPosition = Vector3.zero;
                m_objEffect.transform.localScale = Vector3.one;
                m_objEffect.SetActive(bShow);
            }
        }
        else if (null != m_objEffect)
        {
            m_objEffect.SetActive(bShow);
        }
    }

    public void SetSelectServerOkBtnState(bool bVis)
    {
        // The enabled sprite here is ButtonBackNormal, unlike ButtonBack on the other OK buttons.
        // The disabled state uses ButtonBackGray and turns off the collider.
        string szBtnSprite = "ButtonBackNormal";
        if (!bVis)
        {
            szBtnSprite = "ButtonBackGray";
        }

        if (null != m_SelectServerBtnSpr)
        {
            m_SelectServerBtnSpr.spriteName = szBtnSprite;
        }

        if (null != m_SelectServerBtnBox)
        {
            m_SelectServerBtnBox.enabled = bVis;
        }
    }
}
