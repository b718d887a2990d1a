/*
 * Drives the help overlay. Static ShowFirstTime creates the main help UI and leaves the requested
 * page in bShowAssist and nShowAssistId, which Start reads to open that page. Awake publishes the
 * instance through GetInstance. ChangeAssist swaps the current HelpSetting and creates the detail
 * UI, and the getters return 0 or empty while no setting is loaded. Closing runs CloseAssist, then
 * a 0.2-second tween back to TweenFrom, then OnHideOK, which destroys both UIs; bShowAssist stays
 * true until that last step, so ShowFirstTime does nothing while a close is animating.
 */
using UnityEngine;

public class AssistLogicMain : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake and again in Start; GetInstance returns null before any instance has woken.
    /// </summary>
    static private AssistLogicMain thisObj = null;

    private DynamicUI m_DynamicUI = null;
    private ClientDataLoader m_ClinetLoader = null;
    private UIAssetManager m_UIAssetManager = null;

    private GUIAssistMain m_AssistMainUI = null;
    private HelpSetting m_AssistSetting = null;
    /// <summary>
    /// True from ShowFirstTime's opening until OnHideOK; while it is true, ShowFirstTime returns at
    /// once.
    /// </summary>
    static public bool bShowAssist = false;
    /// <summary>
    /// Page requested by ShowFirstTime for Start to open; CloseAssist resets it to 0.
    /// </summary>
    static public int nShowAssistId = 0;
	
	void Awake() 
	{
		thisObj = this;
	}

	void Start() 
	{
		// Collaborators come from the shared GameLogic object; if it is missing, these fields stay
		// null.
		GameObject GameLogic = GameObject.Find("/CommonScript/GameLogic");
		if (null != GameLogic)
		{
			m_DynamicUI = GameLogic.GetComponent<DynamicUI>();
			m_ClinetLoader = GameLogic.GetComponent<ClientDataLoader>();
			m_UIAssetManager = GameLogic.GetComponent<UIAssetManager>();
			m_AssistSetting = m_ClinetLoader.GetHelpSetting(nShowAssistId);
			m_AssistMainUI = m_DynamicUI.AssistMainUI;
            // The detail UI is created only when it is absent or inactive, so an active one is
            // reused.
            if (null == m_DynamicUI.AssistDetailUI ||
                !m_DynamicUI.AssistDetailUI.IsActive())
            {
			    m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ASSIST_DETAIL, GUIBase.EUIShowType.Child);
            }

		}

		ShowAssist(false);

		thisObj = this;
        if (bShowAssist)
        {
            ChangeAssist(nShowAssistId);
        }
        else
        {
            if (null != m_AssistMainUI.AssistRoot)
            {
                m_AssistMainUI.AssistRoot.SetActive(false);
            }
        }
	}

    static public AssistLogicMain GetInstance()
    {
        return thisObj;
    }

	static public void ShowFirstTime(int nHelpId, bool bForce)
	{
        if (AssistLogicMain.bShowAssist)
        {
            return;
        }

		// The saved flag records that help has been shown once. A first run reads below 1, stores
		// 1 and opens even without bForce; later calls open only when bForce is true.
		int nFlag = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_HELPUI_FLAG);
        if (nFlag < 1)
		{
			ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_HELPUI_FLAG, 1);
		}
        if (bForce || nFlag < 1)
		{            
            GameObject GameLogic = GameObject.Find("/CommonScript/GameLogic");
            if (null != GameLogic)
            {
                DynamicUI DyUI = GameLogic.GetComponent<DynamicUI>();
                if (null == DyUI.AssistMainUI ||
                    !DyUI.AssistMainUI.IsActive())
                {
                    DyUI.CreateUI(GUIDefines.UI_ASSET_ID.ASSIST_MAIN, GUIBase.EUIShowType.Main);
                }
		    }

            // Start reads these two statics to pick the page, so they are set whether or not
            // GameLogic was found.
            AssistLogicMain.bShowAssist = true;
            AssistLogicMain.nShowAssistId = nHelpId;
		}
        return;
	}
	public GameObject GetMainCtrl()
	{
		return m_AssistMainUI.AssistCtrl;
	}

    public GUIAssistMain GetAssistMainUI()
    {
        return m_AssistMainUI;
    }

	public Transform GetCtrlTransform()
	{
		return m_AssistMainUI.PannelOffset;
	}

	public int GetAssistId()
	{
		if (null == m_AssistSetting)
		{
			return 0;
		}
		return m_AssistSetting.NId;
	}

	public string GetAssistIdPKG()
	{
		if (null == m_AssistSetting)
		{
			return string.Empty;
		}
		return m_AssistSetting.SzPKG;
	}

	public int GetAssistDetailCount()
	{
		if (null == m_AssistSetting)
		{
			return 0;
		}
		return m_AssistSetting.ObjCount();
	}

	public void ChangeAssist(int nId)
	{
		// An unknown id logs an error and creates no detail UI; m_AssistSetting becomes null, so
		// the getters return 0 or empty.
		m_AssistSetting = m_ClinetLoader.GetHelpSetting(nId);
		if (null == m_AssistSetting )
		{
			ClientLog.Instance.LogError("HelpUI[" + nId.ToString() + "] not found~");
			return;
		}

		GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ASSIST_DETAIL, GUIBase.EUIShowType.Child);
	}

	/// <summary>
	/// Shows or hides the root. When showing with a loaded setting and both tween anchors set, it
	/// snaps the root to TweenFrom's position and scale and tweens it to TweenTo's over 0.2
	/// seconds.
	/// </summary>
	public void ShowAssist(bool bShow)
	{		
		if (null != m_AssistMainUI.AssistRoot)
		{
			m_AssistMainUI.AssistRoot.SetActive(bShow);
		}
	
		if (bShow && null != m_AssistSetting)
		{
            if (null != m_AssistMainUI.AssistRoot && null != m_AssistMainUI.TweenFrom && null != m_AssistMainUI.TweenTo)
            {
                Transform transform_active = m_AssistMainUI.TweenFrom.transform;
                Transform transform_de = m_AssistMainUI.TweenTo.transform;
                m_AssistMainUI.AssistRoot.transform.localPosition = transform_active.transform.localPosition;
                m_AssistMainUI.AssistRoot.transform.localScale = transform_active.transform.localScale;

                TweenPosition tp = TweenPosition.Begin(m_AssistMainUI.AssistRoot, 0.2f, transform_de.localPosition);
                TweenScale ts = TweenScale.Begin(m_AssistMainUI.AssistRoot, 0.2f, transform_de.localScale);
            }
        }
	}
	
	/// <summary>
	/// Mirrors the opening tween, going from TweenTo back to TweenFrom. The position tween calls
	/// OnHideOK on this object when it finishes; without anchors, OnHideOK runs at once.
	/// </summary>
	void CloseAssistImpl()
	{
        if (null != m_AssistMainUI.AssistRoot && null != m_AssistMainUI.TweenFrom && null != m_AssistMainUI.TweenTo)
        {
            Transform transform_active = m_AssistMainUI.TweenTo.transform;
            Transform transform_de = m_AssistMainUI.TweenFrom.transform;
            m_AssistMainUI.AssistRoot.transform.localPosition = transform_active.transform.localPosition;
            m_AssistMainUI.AssistRoot.transform.localScale = transform_active.transform.localScale;
            
            TweenPosition tp = TweenPosition.Begin(m_AssistMainUI.AssistRoot, 0.2f, transform_de.localPosition);
            TweenScale ts = TweenScale.Begin(m_AssistMainUI.AssistRoot, 0.2f, transform_de.localScale);
            tp.callWhenFinished = "OnHideOK";
            tp.eventReceiver = this.gameObject;
        }
        else
        {
            OnHideOK();
        }
	}

	/// <summary>
	/// Final close step: hides the root, destroys the detail and main UIs and clears bShowAssist so
	/// help can open again.
	/// </summary>
	void OnHideOK()
	{		
		if (null != m_AssistMainUI.AssistRoot)
		{
			m_AssistMainUI.AssistRoot.SetActive(false);
		}		
        m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ASSIST_DETAIL);
        m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ASSIST_MAIN);
        AssistLogicMain.bShowAssist = false;
	}

	/// <summary>
	/// Fires HelpUIClose before the animation starts and clears the page id immediately, while
	/// bShowAssist waits for OnHideOK.
	/// </summary>
	public void CloseAssist()
	{
		EventMgr.Instance.FireEvent(EEventType.HelpUIClose, true);
        CloseAssistImpl();
        AssistLogicMain.nShowAssistId = 0;
	}
}
