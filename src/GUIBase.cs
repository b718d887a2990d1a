/*
 * Base class for UI screens. It turns a screen id into loaded asset bundles, instantiated prefabs
 * and subclass callbacks, then tears them down again. CreateUI resolves the screen's table row,
 * requests its bundles through UIAssetManager and records how many must arrive. Each InitMainUI
 * call counts one arrival; once the count is reached it instantiates the 2D and optional 3D
 * prefabs under their root panels and runs the OnInitCrtl and OnInitMainUI hooks. DestroyUI
 * reverses this: it calls OnDestroyUI, destroys the objects and bundles, and resets the counters.
 * Static fields are shared by every screen: one-time scene lookups, and a stack that decides
 * whether the shared CommonBackground screen stays alive.
 */
using UnityEngine;
using System.Collections;
using GUIDefines;
using System.Collections.Generic;

/// <summary>
/// Subclasses must implement OnDestroyUI, OnInitMainUI and OnFocus. The static fields below are
/// shared by every instance, so all screens see the same managers and background stack.
/// </summary>
public abstract class GUIBase : Object
{
    /// <summary>
    /// These shared references stay null until the first CreateUI calls InitData. After that they
    /// are never looked up again.
    /// </summary>
    protected static ClientDataLoader m_ClientLoader = null;
    protected static GameObject m_UIRootPanel = null;
    protected static GameObject m_UIRootPanel3D = null;
    protected static UIAssetManager m_UIAssetManager = null;
    protected static MusicDemoMain m_MusicDemoMain = null;
    protected static PlayerControl m_PlayerControl = null;
    protected static DynamicUI m_DynamicUI = null;
    protected static GameObject m_MusicUIParticleRoot = null;
    protected static GameObject m_3DCamera = null;

    /// <summary>
    /// The instantiated 2D and 3D prefabs are null until InitMainUI2D or InitMainUI3D creates them.
    /// DestroyUI destroys them and sets them back to null.
    /// </summary>
    protected GameObject m_UIObject = null;
    protected GameObject m_UIObject3D = null;
    /// <summary>
    /// Hierarchy paths are built from the UIDefines prefix plus the instantiated object's name.
    /// getRootUI returns the 2D path, and InitMainUI passes it to LevelUpLogic.
    /// </summary>
    protected string m_strUIRoot = null;
    protected string m_strUIRoot3D = null;
    /// <summary>
    /// Holds UI_NATONE until the id constructor or CreateUI assigns a real id.
    /// </summary>
    protected UI_ASSET_ID m_AssetID = UI_ASSET_ID.UI_NATONE;
    protected bool m_bClosing = false;
    /// <summary>
    /// Holds Max until CreateUI stores the show type supplied by the caller.
    /// </summary>
    protected EUIShowType m_eUIShowType = EUIShowType.Max;

    /// <summary>
    /// Table row naming the main bundle, the optional 3D bundle and any common bundles.
    /// DestroyAsset sets it to null, which turns later DestroyMainAsset calls into no-ops.
    /// </summary>
    protected UIAssetListTabLine m_UITableData = null;

    /// <summary>
    /// The expected count is 1 for the main bundle, or 2 when a 3D bundle exists; common bundles
    /// are not counted. The loaded count rises once per InitMainUI call. When both are zero (before
    /// CreateUI or after DestroyUI), IsLoaded already reports true.
    /// </summary>
    protected int m_nLoadAssetCount = 0;
    protected int m_nLoadedAssetCount = 0;

    /// <summary>
    /// Static guard, so InitData's scene lookups run once for all screens combined.
    /// </summary>
    protected static bool m_bIsInit = false;

    public GUIBase()
    {
    }

    public GUIBase(UI_ASSET_ID id)
    {
        m_AssetID = id;
    }
    /// <summary>
    /// Only screens whose showBackgroundState is Show or Hide are pushed here, in CreateUI, and
    /// popped in DestroyUI. The top entry decides whether the CommonBackground is kept, shown or
    /// destroyed.
    /// </summary>
    protected static Stack<GUIBase> m_BackgroundStateUIStack = new Stack<GUIBase>();
    /// <summary>
    /// Realtime stamp taken in CreateUI; InitMainUI logs the elapsed time since it.
    /// </summary>
    float m_fCreateTime = 0f;
    /// <summary>
    /// The flag is set before the lookups run. If GameLogic is missing at that moment, the manager
    /// references stay null for good, and every later CreateUI returns early.
    /// </summary>
    private void InitData()
    {
        if (m_bIsInit) return;
        m_bIsInit = true;
        m_UIRootPanel = GameObject.Find(UIDefines.UIRootPanelPath);
        m_UIRootPanel3D = GameObject.Find(UIDefines.UIRootPanelPath3D);
        GameObject GameLogic = GameObject.Find("/CommonScript/GameLogic");
        if (null != GameLogic)
        {
            m_ClientLoader = GameLogic.GetComponent<ClientDataLoader>();
            m_UIAssetManager = GameLogic.GetComponent<UIAssetManager>();
            m_MusicDemoMain = GameLogic.GetComponent<MusicDemoMain>();
            m_PlayerControl = GameLogic.GetComponent<PlayerControl>();
            m_DynamicUI = GameLogic.GetComponent<DynamicUI>();
        }
        m_MusicUIParticleRoot = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicUIParticleRoot");
        m_3DCamera = GameObject.Find("/UI Root (2D)/UICamera3D");
        // The 3D UI camera starts disabled; CreateUI enables it only when a screen requests a 3D
        // bundle.
        Enable3DCamera(false);
    }

    public EUIShowType ShowUIType
    {
        get
        {
            return m_eUIShowType;
        }
        set
        {
            m_eUIShowType = value;
        }
    }

    public enum EBackgroundState
    {
        Show, Hide, DontCare
    }

    /// <summary>
	/// UI类型0 主界面1 弹出全屏2 弹出非全屏3 竞技场界面
	/// </summary>
    public enum EUIShowType
    {
        Main,
        PopMain,
        PopChild,
        Athletics,
        Public,
        Loading,
        Child,
        Dock,
        Tutorial,
        Max
    }

    /// <summary>
    /// 判断Prefab是否创建
    /// </summary>
    /// <returns></returns>
    public bool IsCreate()
    {
        // True if either the 2D or the 3D prefab has been instantiated.
        return (null != m_UIObject || null != m_UIObject3D);
    }

    /// <summary>
    /// 判断Prefab数据是否加载成功 True 加载成功 False
    /// </summary>
    /// <returns></returns>
    public bool IsLoaded()
    {
        // Example: a screen with a 3D bundle expects 2 loads. The first InitMainUI call makes
        // loaded 1, so this returns false; the second makes it 2, so it returns true.
        if (m_nLoadedAssetCount >= m_nLoadAssetCount)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 判断Prefab界面是否显示
    /// </summary>
    /// <returns></returns>
    public bool IsShow()
    {
        // Only the 2D object is checked, and only its own activeSelf flag, not whether its parents
        // are active.
        if (null == m_UIObject) return false;
        return m_UIObject.activeSelf;
    }

    /// <summary>
    /// 判断界面是否处于激活状态
    /// </summary>
    /// <returns></returns>
    public bool IsActive()
    {
        // A screen counts as active only when all counted bundles have arrived and its 2D object
        // is switched on.
        return IsLoaded() && IsShow();
    }

    /// <summary>
    /// 是否有Prefab界面
    /// </summary>
    /// <returns></returns>
    public bool IsHaveUIObject()
    {
        return null != GetUIObject();
    }

    /// <summary>
    /// 获取属性UIObject
    /// </summary>
    /// <returns></returns>
    public GameObject GetUIObject()
    {
        return m_UIObject;
    }

    public GameObject GetUIObject3D()
    {
        return m_UIObject3D;
    }

    /// <summary>
    /// //在parent下面查找child
    /// </summary>
    /// <param name="Parent"></param>
    /// <param name="szName"></param>
    /// <returns></returns>
    protected GameObject GetChildObject(Transform Parent, string szName)
    {
        if (null == Parent) return null;
        // Returns null for a missing parent instead of passing it to NGUITools.
        return NGUITools.FindChild(Parent.gameObject, szName);
    }

    /// <summary>
    /// 通过ID创建UI
    /// </summary>
    /// <param name="id"></param>
    public void CreateUI(UI_ASSET_ID id, EUIShowType eShowType, ParamData param)
    {
        //record show from table_ui_asset
        int iIndex = (int)id;

        m_eUIShowType = eShowType;

        m_AssetID = id;

        //包含初始化时间记录 不可删除
        InitData();

        // If InitData could not find the managers, the id and show type are still recorded, but no
        // bundle is requested.
        if (null == m_ClientLoader || null == m_UIAssetManager)
        {
            return;
        }

        m_fCreateTime = Time.realtimeSinceStartup;

        // The background step runs before any loading. Show pushes this screen and ensures the
        // CommonBackground exists; Hide pushes it and destroys the background. DontCare neither
        // pushes nor touches the background, which matches the conditional pop in DestroyUI.
        if (showBackgroundState == EBackgroundState.Show)
        {
            m_BackgroundStateUIStack.Push(this);
            CreateBackground();
        }
        else if (showBackgroundState == EBackgroundState.Hide)
        {
            m_BackgroundStateUIStack.Push(this);
            DestroyBackground();
        }

        // LOGOMAIN, ASSIST_DETAIL and TutorialUI_Detail build their row in code, with a fixed or
        // logic-supplied main bundle name. TutorialUI takes its row from the loader and replaces
        // only the main name. Every other id uses the loader's row unchanged.
        if (UI_ASSET_ID.LOGOMAIN == id)
        {
            m_UITableData = new UIAssetListTabLine();
            m_UITableData.M_szMainUIName = "logoui_uipkg";
            m_UITableData.M_iId = (int)id;
        }
        else if (UI_ASSET_ID.ASSIST_DETAIL == id)
        {
            m_UITableData = new UIAssetListTabLine();
            m_UITableData.M_szMainUIName = AssistLogicMain.GetInstance().GetAssistIdPKG();
            m_UITableData.M_iId = (int)id;
        }
        else if (UI_ASSET_ID.TutorialUI_Detail == id)
        {
            // An existing tutorial detail screen held by DynamicUI is destroyed before the new one
            // is created.
            if (GlobalScriptInstanceMgr.Instance._DynamicUI.Tutorial_DetailUI != null)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.Tutorial_DetailUI.DestroyUI();
            }
            m_UITableData = new UIAssetListTabLine();
            m_UITableData.M_szMainUIName = TutorialLogicMain.GetInstance().GetTutoIdPKG();

            ClientLog.Instance.LogWarningEx("GUIDefines.UI_ASSET_ID.TutorialUI_Detail" + m_UITableData.M_szMainUIName);
            m_UITableData.M_iId = (int)id;
        }
        else if (UI_ASSET_ID.TutorialUI == id)
        {
            m_UITableData = m_ClientLoader.GetUIAssetListData(id);
            m_UITableData.M_szMainUIName = TutorialLogicMain.GetInstance().GetTutoMainPKG();
            m_UITableData.M_iId = (int)id;
        }
        else
        {
            m_UITableData = m_ClientLoader.GetUIAssetListData(id);
        }

        // A missing row, or a row whose id is -1, stops here before any bundle is requested. The
        // background step above has already run by this point.
        if (m_UITableData == null)
        {
            return;
        }

        if (m_UITableData.M_iId == -1)
        {
            return;
        }

        // The caller's param gets the screen id and is then passed to every LoadAsset call below.
        param.iParam = (int)id;

        if (m_UITableData != null && !string.IsNullOrEmpty(m_UITableData.M_szMainUIName))
        {
            TXMTAStatControl.Instance.TrackPageViewBegin(m_UITableData.M_szMainUIName);
        }

        // Common bundles are requested with flag 1 and are not added to the expected count, so
        // InitMainUI never waits for them.
        if (null != m_UITableData.M_szCommonUIName && m_UITableData.M_szCommonUIName.Count > 0)
        {
            for (int i = 0; i < m_UITableData.M_szCommonUIName.Count; i++)
            {
                m_UIAssetManager.LoadAsset(m_UITableData.M_szCommonUIName[i]
                    , 1, param);
            }
        }

        // Only the expected count is reset here. The loaded count is cleared in DestroyUI, so it
        // is expected to be zero when a screen is created.
        m_nLoadAssetCount = 1;
        m_UIAssetManager.LoadAsset(m_UITableData.M_szMainUIName
            , 0, param);

        // A 3D name must be longer than one character to count. DestroyMainAsset3D applies the
        // same test, so a 3D bundle that is loaded is also deleted.
        if (!string.IsNullOrEmpty(m_UITableData.M_szMainUIName3d) && m_UITableData.M_szMainUIName3d.Length > 1)
        {
            ++m_nLoadAssetCount;
            m_UIAssetManager.LoadAsset(m_UITableData.M_szMainUIName3d
                , 0, param);
            Enable3DCamera(true);
        }

        // The subclass hook's return value is ignored here.
        OnPreLoadUI(m_UITableData.M_szMainUIName);
    }

    /// <summary>
    /// 显示或隐藏UIObject
    /// </summary>
    /// <param name="bActive"></param>
    public void ShowUIObject(bool bMainUI, bool bMainUI3D)
    {
        // The 2D and 3D objects are toggled independently, and an object that does not exist is
        // skipped.
        if (null != m_UIObject)
        {
            m_UIObject.SetActive(bMainUI);
        }

        // Unity's implicit bool is used here, which also treats a destroyed object as false.
        if (m_UIObject3D)
        {
            m_UIObject3D.SetActive(bMainUI3D);
        }
    }

    /// <summary>
    /// Enables or disables the box colliders throughout the 2D screen's hierarchy, which turns its
    /// button input on or off.
    /// </summary>
    public void VisbelButtonMsg(bool bEnable)
    {
        if (null == m_UIObject)
        {
            return;
        }

        EnableButtonMsgRecursion(m_UIObject, bEnable);
    }

    /// <summary>
    /// 递归设定
    /// </summary>
    /// <param name="Obj"></param>
    /// <param name="bEnable"></param>
    public void EnableButtonMsgRecursion(GameObject Obj, bool bEnable)
    {
        if (null == Obj)
        {
            return;
        }

        // Only descendants are changed; the root object's own collider is left as it is. Deeper
        // levels are handled before each child's own collider is set.
        foreach (Transform child in Obj.transform)
        {
            EnableButtonMsgRecursion(child.gameObject, bEnable);
            BoxCollider col = child.GetComponent<BoxCollider>();
            if (null == col)
            {
                continue;
            }
            col.enabled = bEnable;
        }
    }

    /// <summary>
    /// This and the following overloads start an NGUI TweenColor on every descendant of Obj, but
    /// not on Obj itself, recursing depth-first.
    /// </summary>
    public void TweenColorRecursion(GameObject Obj, float fDurtime, Color color)
    {
        if (null == Obj)
        {
            return;
        }

        foreach (Transform child in Obj.transform)
        {
            TweenColor.Begin(child.gameObject, fDurtime, color);
            TweenColorRecursion(child.gameObject, fDurtime, color);
        }
    }

    public void TweenColorRecursion(GameObject Obj, float fDurtime, Color colorfrom, Color colorto)
    {
        if (null == Obj)
        {
            return;
        }

        foreach (Transform child in Obj.transform)
        {
            // The start color is assigned after Begin returns, so the tween runs from colorfrom to
            // colorto.
            TweenColor tween = TweenColor.Begin(child.gameObject, fDurtime, colorto);
            tween.from = colorfrom;
            TweenColorRecursion(child.gameObject, fDurtime, colorfrom, colorto);
        }
    }

    public void TweenColorRecursionStyle(GameObject Obj, float fDurtime, Color color, UITweener.Style style)
    {
        if (null == Obj)
        {
            return;
        }

        foreach (Transform child in Obj.transform)
        {
           TweenColor.Begin(child.gameObject, fDurtime, color).style = style;           
            TweenColorRecursionStyle(child.gameObject, fDurtime, color, style);
        }
    }

    public void TweenColorRecursionStyle(GameObject Obj, float fDurtime, Color colorfrom, Color colorto, UITweener.Style style)
    {
        if (null == Obj)
        {
            return;
        }

        foreach (Transform child in Obj.transform)
        {
            TweenColor tween = TweenColor.Begin(child.gameObject, fDurtime, colorto);
            // Only this overload checks the tween returned by Begin before setting its properties.
            if (null != tween)
            {
                tween.from = colorfrom;
                tween.style = style;
            }
            TweenColorRecursionStyle(child.gameObject, fDurtime, colorfrom, colorto, style);
        }
    }

    public void TweenColorRecursion(GameObject Obj, float fDurtime, float fDelay, Color color)
    {
        if (null == Obj)
        {
            return;
        }
        foreach (Transform child in Obj.transform)
        {
            // Every descendant gets the same delay, so they all start together.
            TweenColor.Begin(child.gameObject, fDurtime, color).delay = fDelay;
            TweenColorRecursion(child.gameObject, fDurtime, fDelay, color);
        }
    }

    /// <summary>
    /// Obj 在当前最外层UI中的位置
    /// </summary>
    /// <param name="Obj"></param>
    /// <returns></returns>
    public Vector3 GetFinalUIPostion(GameObject Obj)
    {
        // Adds up localPosition from Obj upward until it reaches an object whose name equals the
        // root's name, including the root's own offset. Parent scale and rotation are ignored.
        // Example: child (10,0,0) under panel (5,5,0) under root (0,0,0) gives (15,5,0). Because
        // the match is by name, a descendant that shares the root's name ends the walk early.
        if (null == Obj || null == m_UIObject)
        {
            return Vector3.zero;
        }

        if (Obj.name == m_UIObject.name)
        {
            return Obj.transform.localPosition;
        }

        GameObject CurrentTran = Obj;
        Vector3 pos = Vector3.zero;

        while (CurrentTran.name != m_UIObject.name)
        {
            pos += CurrentTran.transform.localPosition;
            CurrentTran = CurrentTran.transform.parent.gameObject;
        }

        pos += CurrentTran.transform.localPosition;

        return pos;
    }

    /// <summary>
    /// Obj 在当前最外层UI中的缩放
    /// </summary>
    /// <param name="Obj"></param>
    /// <returns></returns>
    public Vector3 GetFinalUIScale(GameObject Obj)
    {
        // Multiplies localScale component by component up to and including the name-matched root.
        // Example: child (2,2,1), parent (0.5,0.5,1), root (1,1,1) gives (1,1,1). A null input
        // returns the zero vector, not the one vector.
        if (null == Obj || null == m_UIObject)
        {
            return Vector3.zero;
        }

        if (Obj.name == m_UIObject.name)
        {
            return Obj.transform.localScale;
        }

        GameObject CurrentTran = Obj;
        Vector3 scale = Vector3.one;

        while (CurrentTran.name != m_UIObject.name)
        {
            scale = new Vector3(scale.x * CurrentTran.transform.localScale.x,
                scale.y * CurrentTran.transform.localScale.y,
                scale.z * CurrentTran.transform.localScale.z);

            CurrentTran = CurrentTran.transform.parent.gameObject;
        }

        scale = new Vector3(scale.x * CurrentTran.transform.localScale.x,
                    scale.y * CurrentTran.transform.localScale.y,
                    scale.z * CurrentTran.transform.localScale.z);

        return scale;
    }

    /// <summary>
    /// 初始化主界面 所有实例数据
    /// param: AssetData 加载的AssetBundle
    /// </summary>
    /// <param name="AssetData"></param>
    public void InitMainUI(AssetBundle AssetData, string strAssetName, bool bShowLoadWaitUI)
    {
        // Each call counts one arrived bundle. All the work below runs only on the call that
        // completes the count.
        ++m_nLoadedAssetCount;

        //判断所有主界面是否加载完成
        if (!IsLoaded())
        {
            return;
        }

        // These ids leave the load-wait indicator alone; every other screen passes bShowLoadWaitUI
        // to it.
        switch (m_AssetID)
        {
            case UI_ASSET_ID.WIDGET_TEMPLATE:
            case UI_ASSET_ID.PublicUI:
            case UI_ASSET_ID.MusicPlayer:
            case UI_ASSET_ID.AthleticsPublicUI:
            case UI_ASSET_ID.CommonBackground:
                break;

            default:
                if (null != m_DynamicUI)
                {
                    m_DynamicUI.ShowLoadWaitUI(bShowLoadWaitUI);
                }
                break;
        }

        // Both prefabs are instantiated from bundles fetched by name from UIAssetManager.
        // AssetData is used only as the argument to OnInitMainUI.
        if (null != m_UITableData && null != m_UIAssetManager)
        {
            if (!string.IsNullOrEmpty(m_UITableData.M_szMainUIName))
            {
                AssetBundle asset = m_UIAssetManager.GetAsset(m_UITableData.M_szMainUIName);
                if (null != asset)
                {
                    InitMainUI2D(asset);
                }
            }
        }

        if (null != m_UITableData && null != m_UIAssetManager)
        {
            if (!string.IsNullOrEmpty(m_UITableData.M_szMainUIName3d))
            {
                AssetBundle asset3D = m_UIAssetManager.GetAsset(m_UITableData.M_szMainUIName3d);
                if (null != asset3D)
                {
                    InitMainUI3D(asset3D);
                }
            }
        }

        float CompleteTime = Time.realtimeSinceStartup;
        float UseTime = CompleteTime - m_fCreateTime;
        ClientLog.Instance.LogErrorEx("CreateUI Need Time : " + UseTime.ToString());

        // The subclass hooks run only when a 2D object exists, so a screen whose 2D prefab failed
        // to load does not get them.
        if (null != m_UIObject)
        {
            ClientLog.Instance.LogErrorEx("OnInitMainUI : " + (!string.IsNullOrEmpty(strAssetName) ? strAssetName : string.Empty));
            OnInitCrtl();
            OnInitMainUI(AssetData);
        }

        //临时需要 中断模式
        if (null != m_DynamicUI)
        {
            m_DynamicUI.FocusUI(true);
        }

        // Lets TutorialLogicMain open any tutorial tied to this screen's id.
        TutorialLogicMain.GetInstance().OpenTutoByUI((int)m_AssetID);

        CheckCtrlPos();

        if (null != m_UIObject)
        {
            // A help id pushed here is popped again in DestroyUI. The stack therefore expects
            // screens with help ids to close in the reverse order of opening.
            AssistHelperEvent comp = m_UIObject.GetComponentInChildren<AssistHelperEvent>();
            if (null != comp)
            {
                PublicUIMgr.Instance.PushHelpIdStack(comp.nHelpId);
            }
        }

        // Tells listeners, through UpdateMusicPos, whether the GAMEMAIN screen currently exists.
        if (m_DynamicUI.IsUICreated(GUIDefines.UI_ASSET_ID.GAMEMAIN))
        {
            EventMgr.Instance.FireEvent(EEventType.UpdateMusicPos, true);
        }
        else
        {
            EventMgr.Instance.FireEvent(EEventType.UpdateMusicPos, false);
        }

        LevelUpLogic.Instance.DealLevlUpOperation(m_strUIRoot);
    }

    public string getRootUI ()
    {
         return m_strUIRoot ;
    }

    private void InitMainUI2D(AssetBundle AssetData)
    {
        // The prefab is instantiated only once; a repeat call reuses the existing object and only
        // re-parents and resets it. Unity's Instantiate adds a "(Clone)" suffix to the name, and
        // that suffix ends up in m_strUIRoot.
        if (null == m_UIObject && null != AssetData && null != AssetData.mainAsset)
        {
            m_UIObject = GameObject.Instantiate(AssetData.mainAsset) as GameObject;
        }

        if (null != m_UIObject && null != m_UIRootPanel)
        {
            m_UIObject.transform.parent = m_UIRootPanel.transform;
            m_UIObject.transform.localPosition = Vector3.zero;
            m_UIObject.transform.localScale = Vector3.one;
            m_strUIRoot = UIDefines.UIHierarchyPath + m_UIObject.name;
        }
    }
    private void InitMainUI3D(AssetBundle AssetData)
    {
        if (null == m_UIObject3D && null != AssetData && null != AssetData.mainAsset)
        {
            m_UIObject3D = GameObject.Instantiate(AssetData.mainAsset) as GameObject;
        }

        if (null != m_UIObject3D && null != m_UIRootPanel3D)
        {
            m_UIObject3D.transform.parent = m_UIRootPanel3D.transform;
            // As in the 2D case, the 3D object is parented under the 3D root panel at zero offset
            // with unit scale.
            m_UIObject3D.transform.localPosition = new Vector3(0, 0, 0);
            m_UIObject3D.transform.localScale = Vector3.one;
            m_strUIRoot3D = UIDefines.UIHierarchyPath3D + m_UIObject3D.name;
        }
    }

    /// <summary>
    /// Does nothing when the 3D camera was not found during InitData.
    /// </summary>
    private void Enable3DCamera(bool bEnable)
    {
        if (null == m_3DCamera)
        {
            return;
        }

        m_3DCamera.SetActive(bEnable);
    }

    /// <summary>
    /// 东西关门顺序性 检测到前一个系统消息或聊天消息的位置摆放
    /// </summary>
    private void CheckCtrlPos()
    {
        // Runs after creation, focus and destruction, placing the system info and chat horn by the
        // controls found through DynamicUI at that moment.
        CheckSystemInfoPos();
        CheckChatHornPos();
    }

    /// <summary>
    /// check top system info ctrl
    /// </summary>
    private void CheckSystemInfoPos()
    {
        // The position is reset first, so it falls back to the default when no TopSystemInfo
        // control is found.
        PublicUIMgr.Instance.ResetSysInfoPos();
        Transform trans = GetCtrlPos("TopSystemInfo");
        if (null != trans)
        {
            PublicUIMgr.Instance.SetSysInfoPos(trans.position);
        }
    }

    /// <summary>
    /// check chat horn ctrl
    /// </summary>
    private void CheckChatHornPos()
    {
        // Same reset-then-place order as the system info control, here for the ChatHorn control.
        PublicUIMgr.Instance.ResetChatHornPos();
        Transform trans = GetCtrlPos("ChatHorn");
        if (null != trans)
        {
            PublicUIMgr.Instance.SetChatHornPos(trans.position);
        }
    }

    /// <summary>
    /// get ctrl
    /// </summary>
    /// <param name="ctrlName"></param>
    /// <returns></returns>
    private Transform GetCtrlPos(string ctrlName)
    {
        // DynamicUI searches for the control by name; a null result means the caller keeps the
        // reset position.
        GameObject ctrlObj = m_DynamicUI.FindCtrlInUIList(ctrlName);
        return (null == ctrlObj) ? null : ctrlObj.transform;
    }

    /// <summary>
    /// 删除界面的资源
    /// </summary>
    protected void DestroyAsset()
    {
        // Deletes the common bundles (skipping empty names), then the 3D bundle, then the main
        // bundle, and finally clears the row so repeated calls do nothing.
        if (m_UITableData == null)
        {
            return;
        }

        if (null != m_UITableData.M_szCommonUIName && null != m_UIAssetManager)
        {
            for (int i = 0; i < m_UITableData.M_szCommonUIName.Count; i++)
            {
                if (string.IsNullOrEmpty(m_UITableData.M_szCommonUIName[i]))
                {
                    continue;
                }
                m_UIAssetManager.DeleteAsset(m_UITableData.M_szCommonUIName[i], true);
            }
        }
        
        DestroyMainAsset3D();
        DestroyMainAsset();
        m_UITableData = null;
    }

    protected void DestroyMainAsset()
    {
        if(m_UITableData == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(m_UITableData.M_szMainUIName))
        {
            // The main bundle is deleted with the same true argument that is used for the common
            // bundles.
            m_UIAssetManager.DeleteAsset(m_UITableData.M_szMainUIName, true);
        }
    }

    protected void DestroyMainAsset3D()
    {
        if (m_UITableData == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(m_UITableData.M_szMainUIName3d) && m_UITableData.M_szMainUIName3d.Length > 1)
        {
            m_UIAssetManager.DeleteAsset(m_UITableData.M_szMainUIName3d, true);
        }
    }

    /// <summary>
    /// 释放主界面
    /// </summary>
    public void DestroyUI()
    {
        //tongji

        if (m_UITableData != null && !string.IsNullOrEmpty(m_UITableData.M_szMainUIName))
        {
            // Closes the page-view tracking that CreateUI began for the same main bundle name.
            TXMTAStatControl.Instance.TrackPageViewEnd(m_UITableData.M_szMainUIName);
        }


        if (null != m_UIObject)
        {
            AssistHelperEvent comp = m_UIObject.GetComponentInChildren<AssistHelperEvent>();
            if (null != comp)
            {
                // A mismatch between the top help id and this screen's help id is only logged; the
                // top is popped anyway whenever the stack is not empty.
                int helpId = PublicUIMgr.Instance.GetHelpIdStackCount();
                if (0 == helpId)
                {
                    ClientLog.Instance.LogError("Error: Help Id Push But Count Error , UI = " + m_AssetID.ToString());
                }
                else
                {
                    int IdInStack = PublicUIMgr.Instance.PeekHelpIdStack();
                    if (IdInStack != comp.nHelpId)
                    {
                        ClientLog.Instance.LogError("Error: Destroy UI Help Id Not Last Open Id...");
                    }
                    PublicUIMgr.Instance.PopHelpIdStack();
                }
            }
        }

        // The subclass cleanup runs while the prefabs and bundles still exist.
        OnDestroyUI();

        // The stack is popped only by screens that pushed in CreateUI. It removes whatever is on
        // top, whether or not that entry is this screen.
        if (showBackgroundState != EBackgroundState.DontCare)
        {
            if (m_BackgroundStateUIStack.Count > 0) m_BackgroundStateUIStack.Pop();
        }
        // After the pop, the background is destroyed if no entry remains or the new top asks for
        // Hide. For example, if A (Show) opened B (Show), closing B leaves A on top and keeps the
        // background. The CommonBackground screen skips this step so it never destroys itself.
        if (m_AssetID != UI_ASSET_ID.CommonBackground)
        {
            int iCount = m_BackgroundStateUIStack.Count;
            GUIBase peekUI = iCount > 0 ? m_BackgroundStateUIStack.Peek() : null;
            if (iCount == 0 || (peekUI != null && peekUI.showBackgroundState == EBackgroundState.Hide))
            {
                DestroyBackground();
            }
        }   

        // Control positions are refreshed before this screen's objects are destroyed.
        CheckCtrlPos();

        if (null != m_UIObject)
        {
            GameObject.DestroyImmediate(m_UIObject);
            m_UIObject = null;
        }

        if (null != m_UIObject3D)
        {
            // The 3D camera is turned off together with the 3D object it renders.
            Enable3DCamera(false);
            GameObject.DestroyImmediate(m_UIObject3D);
            m_UIObject3D = null;
        }

        DestroyAsset();

        // Both counters return to zero, so a later CreateUI on this instance starts a fresh count.
        m_nLoadAssetCount = 0;
        m_nLoadedAssetCount = 0;

        // Asks the shared resource cleanup to unload unused assets once the bundles have been
        // released.
        GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
    }

    /// <summary>
    /// 此函数为每帧调用函数
    /// </summary>
    public virtual void Update()
    {
    }


    /// <summary>
    /// 初始化主UI 所有Assigned组件数据
    /// </summary>
    public virtual void OnInitCrtl()
    {
    }

    /// <summary>
    /// 子类释放UI回调
    /// </summary>
    public abstract void OnDestroyUI();

    /// <summary>
    /// 主UI初始化回调
	/// param: AssetData 加载的AssetBundle
    /// </summary>
    public abstract void OnInitMainUI(AssetBundle AssetData);

    // 预加载特殊资源集合
    // strAsset 为ui的asset id    
    /// <summary>
    /// 界面加载前预加载的特殊UI资源集合 如果没有特特殊需要 直接返回0 没有 要需要子类进行重写
	/// param: strAsset 加载抛出的Asset Name
    /// </summary>
    /// <param name="strAsset"></param>
    /// <returns></returns>
    public virtual int OnPreLoadUI(string strAsset)
    {
        return 0;
    }

    /// <summary>
    /// 参数表转换后 预加载的参数结构体定义  预加载的参数内容要继续覆盖此类
    /// </summary>
    public class PreLoadParam : BaseLoadParam
    {
    }
    /// <summary>
    /// By default a screen returns DontCare, so it is never pushed onto the background stack.
    /// </summary>
    public virtual EBackgroundState showBackgroundState
    {
        get
        {
            return EBackgroundState.DontCare; 
        }
    }

    /// <summary>
    /// Default position handed to the background when this screen is on top with Show: z 20000,
    /// with x and y at 0.
    /// </summary>
    public virtual Vector3 showBackgroundPos
    {
        get
        {
            return new Vector3(0.0f, 0.0f, 20000.0f);
        }
    }

    public void ShowBackground(Vector3 vPos)
    {
        // Shows the background and moves it only if it already has a UI object.
        if (m_DynamicUI.CommonBackground != null && m_DynamicUI.CommonBackground.IsHaveUIObject())
        {
            m_DynamicUI.CommonBackground.ShowUIObject(true, true);
            m_DynamicUI.CommonBackground.LocalPostion = vPos;
        }
    }

    public void CreateBackground()
    {
        // Creates the background only when DynamicUI has none with a UI object, so repeated calls
        // do not create duplicates.
        if (m_DynamicUI.CommonBackground == null || !m_DynamicUI.CommonBackground.IsHaveUIObject())
        {
            m_DynamicUI.CreateUIImmediately(UI_ASSET_ID.CommonBackground, EUIShowType.Child);
        }
    }

    public void DestroyBackground()
    {
        // Destroys the background only when it currently has a UI object.
        if (m_DynamicUI.CommonBackground != null && m_DynamicUI.CommonBackground.IsHaveUIObject())
        {
            m_DynamicUI.DestroyUIAsset(UI_ASSET_ID.CommonBackground);
        }
    }

    //循环切换时
    public virtual void OnGUIFocus(object obj)
    {
        // When the top of the background stack asks for Show, the background is shown at that
        // screen's position if it exists. Otherwise it is created and the position is stored on it
        // with SetStoreLocalPos. Control positions are then refreshed before the subclass's
        // OnFocus runs.
        GUIBase baseUI = m_BackgroundStateUIStack.Count > 0 ? m_BackgroundStateUIStack.Peek() : null;
        if (baseUI != null && baseUI.showBackgroundState == EBackgroundState.Show)
        {
            if(m_DynamicUI.CommonBackground != null && m_DynamicUI.CommonBackground.IsHaveUIObject())
                ShowBackground(baseUI.showBackgroundPos);
            else
            {
                CreateBackground();
                if (m_DynamicUI.CommonBackground != null)
                {
                    m_DynamicUI.CommonBackground.SetStoreLocalPos(baseUI.showBackgroundPos);
                }
            }
        }
        CheckCtrlPos();
        OnFocus(obj);
    }

    //直接进入
    public abstract void OnFocus(object obj);

    /// <summary>
    /// Looks up a scene object by its full path and returns its component of type T, or null when
    /// the object is not found.
    /// </summary>
    static public T GetComponent<T>(string strPath) where T : Component
    {
        GameObject go = GameObject.Find(strPath);
        if (null == go)
        {
            return null;
        }

        T child = go.GetComponent<T>();

        return child;
    }
}
