/*
 * Builds the create-character screen. OnPreLoadUI loads the male and female scene effects and
 * stores their ids on CreatePlayerLogic. OnInitMainUI then finds the facade grid, the hidden
 * template entry, the name label and the left and right avatar boxes, binds those boxes to players
 * 0 and 1, and finally calls CreatePlayerLogic.InitData. InitFacade(bSex) rebuilds the scrolling
 * list with one clone of the template per avatar setting for that sex and sets the selection
 * markers. ClearFacade destroys those clones and runs again when the UI is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUICreatePlayerMain:GUIBase {

    /// <summary>
    /// Loop panel whose transform parents every cloned facade entry; InitFacade does nothing while
    /// this is null.
    /// </summary>
    private DraggableLoopPanel m_SelFacadeCenter = null;
    /// <summary>
    /// Stays null until OnInitMainUI runs, so ClearFacade and InitFacade do nothing before
    /// initialisation.
    /// </summary>
    private List<FacadeBaseUI> m_FacadeLst = null;
    /// <summary>
    /// Template that is cloned per entry; it is deactivated after lookup so it never shows in the
    /// grid itself.
    /// </summary>
    private GameObject m_FacadeBase = null;
    private UISprite m_StartBtnSpr = null;
    private UILabel m_InputName = null;
    private CreatePlayerAvatarEvent m_LeftAvatarEvent = null;
    private CreatePlayerAvatarEvent m_RightAvatarEvent = null;
    private GameObject m_LeftSelObj = null;
    private GameObject m_LeftSexObj = null;
    private GameObject m_RightSelObj = null;
    private GameObject m_RightSexObj = null;

    public GUICreatePlayerMain()
    {
    }
    public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
    {
        // Without the root object nothing is looked up, InitData is skipped and m_FacadeLst stays
        // null.
        if (null == m_UIObject)
            return;
        m_SelFacadeCenter = NGUITools.FindChildComponent<DraggableLoopPanel>(m_UIObject,
                            "Facade/Panel/Grid");
        m_FacadeLst = new List<FacadeBaseUI>();
        m_FacadeBase = NGUITools.FindChild(m_UIObject,"Facade/Panel/FacadeBase");
        if (null != m_FacadeBase)
        {
            m_FacadeBase.SetActive(false);
        }
        m_StartBtnSpr = NGUITools.FindChildComponent<UISprite>(m_UIObject,
                        "InputName/StartButton/Background");
        m_InputName = NGUITools.FindChildComponent<UILabel>(m_UIObject, 
                      "InputName/InputName/Label");
        // Assigned through the property; the left box is bound to player index 0 and the right box
        // to index 1.
        LeftAvatarEvent = NGUITools.FindChildComponent<CreatePlayerAvatarEvent>(m_UIObject,
                                    "SelectGroup/LGroup/LBox");
        if (null != LeftAvatarEvent) {
            LeftAvatarEvent.player = CreatePlayerLogic.Instance.GetPlayer(0);
        }
        RightAvatarEvent = NGUITools.FindChildComponent<CreatePlayerAvatarEvent>(m_UIObject,
                                    "SelectGroup/RGroup/RBox");
        if (null != RightAvatarEvent)
        {
            RightAvatarEvent.player = CreatePlayerLogic.Instance.GetPlayer(1);
        }
        m_LeftSelObj = NGUITools.FindChild(m_UIObject,"SelectGroup/LGroup/LSelected");
        m_LeftSexObj = NGUITools.FindChild(m_UIObject, "SelectGroup/LGroup/LSex");
        m_RightSelObj = NGUITools.FindChild(m_UIObject,"SelectGroup/RGroup/RSelected");
        m_RightSexObj = NGUITools.FindChild(m_UIObject,"SelectGroup/RGroup/RSex");

		// Looked up by absolute path under m_strUIRoot, not relative to m_UIObject, and shown only
		// when the CommonDefines platform check returns true.
		GameObject obj = GameObject.Find(m_strUIRoot + "/Account/Button");
		if (null != obj)
		{
			obj.SetActive(CommonDefines.IsKuGouAndroidVersion());
		}

        CreatePlayerLogic.Instance.InitData();
    }
    public override void OnDestroyUI()
    {
        ClearFacade();
    }
    /// <summary>
    /// Both effects load against the same asset string; a missing table row skips that effect and
    /// leaves its stored id unchanged, and 0 is returned in every case.
    /// </summary>
    public override int OnPreLoadUI(string strAsset)
    {
        ParticleTabLine par = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_SCENE_CREATEPLAYER_MALE);
        if (null != par)
        {
            CreatePlayerLogic.Instance.MaleEffUid = EffectTools.LoadAsset(par.M_szPKGName,
                                        (EFFECT_ID)par.M_wId,
                                        par.M_szName,true,strAsset);
        }
        par = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_SCENE_CREATEPLAYER_FEMALE);
        if (null != par)
        {
            CreatePlayerLogic.Instance.FemaleEffUid = EffectTools.LoadAsset(par.M_szPKGName,
                                        (EFFECT_ID)par.M_wId,
                                        par.M_szName,true,strAsset);
        }
        return 0;
    }

    public override void OnFocus(object obj)
    {

    }
    /// <summary>
    /// Null entries are skipped, and the list is emptied but kept so InitFacade can refill it.
    /// </summary>
    private void ClearFacade()
    {
        if (null == m_FacadeLst)
            return;
        for (int i = 0;i < m_FacadeLst.Count; i++)
        {
            if (null == m_FacadeLst[i])
            {
                continue;
            }
            m_FacadeLst[i].Destroy();
        }
        m_FacadeLst.Clear();
    }

    /// <summary>
    /// Requires a completed OnInitMainUI that found the template and grid; clearing first keeps
    /// repeated calls from stacking entries.
    /// </summary>
    public void InitFacade(byte bSex)
    {
        if (null == m_FacadeLst || null == m_FacadeBase ||
            null == m_SelFacadeCenter)
            return;
        ClearFacade();
        List<AvatarSettings> settings = CreatePlayerLogic.Instance.GetTargetSettingLst(bSex);
        if (null == settings)
            return;
        for (int i = 0; i < settings.Count; i++)
        {
            // For example, three settings produce three clones, each titled with the message text
            // for its TitleMsgId.
            FacadeBaseUI pUI = new FacadeBaseUI(m_FacadeBase,
                            m_SelFacadeCenter.transform,
                            GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(settings[i].TitleMsgId));
            m_FacadeLst.Add(pUI);
        }
        // The panel is set up only after all clones are parented under it, then scrolled to the
        // first entry.
        m_SelFacadeCenter.Init();
        m_SelFacadeCenter.Reposition();
        m_SelFacadeCenter.MoveIndex(0);

        // With bSex 0 the left selected marker and right sex marker show while the other two hide;
        // any other value inverts all four.
        bool bState = false;
        if (bSex == 0)
            bState = true;
        if (null != m_LeftSelObj)
        {
            m_LeftSelObj.SetActive(bState);
        }
        if (null != m_LeftSexObj)
        {
            m_LeftSexObj.SetActive(!bState);
        }
        if (null != m_RightSelObj)
        {
            m_RightSelObj.SetActive(!bState);
        }
        if (null != m_RightSexObj)
        {
            m_RightSexObj.SetActive(bState);
        }
    }

    public void ChangeStartBtn(bool bCanHit)
    {
    }
    /// <summary>
    /// One cloned list entry that owns its GameObject and title label.
    /// </summary>
    public class FacadeBaseUI
    {
        private GameObject _MainObj = null;
        private UILabel _LabTitle = null;
        public FacadeBaseUI(GameObject CopyObj,Transform TransRoot,string szTitle)
        {
            // With a null template _MainObj stays null, so Destroy later does nothing.
            if (null == CopyObj)
                return;
            _MainObj = Object.Instantiate(CopyObj) as GameObject;
            // Local position and scale are reset after parenting so the clone sits at the parent's
            // origin with unit scale before the panel repositions it.
            _MainObj.transform.parent = TransRoot;
            _MainObj.transform.localPosition = Vector3.zero;
            _MainObj.transform.localScale = Vector3.one;
            _MainObj.SetActive(true);
            _LabTitle = NGUITools.FindChildComponent<UILabel>(_MainObj,"Label");
            if (null != _LabTitle)
            {
                _LabTitle.text = szTitle;
            }
        }
        public void Destroy()
        {
            if (null != _MainObj)
            {
                // DestroyImmediate removes the clone at once rather than at frame end, so a refill
                // in the same call does not see old children.
                Object.DestroyImmediate(_MainObj);
            }
        }
    }
    /// <summary>
    /// Returns null, not an empty string, when the label was not found; setting it is ignored in
    /// that case.
    /// </summary>
    public string InputName
    {
        get
        {
            if (null != m_InputName)
            {
                return m_InputName.text;
            }
            return null;
        }
        set
        {
            if (null != m_InputName)
            {
                m_InputName.text = value;
            }
        }
    }
    public CreatePlayerAvatarEvent LeftAvatarEvent
    {
        get { return m_LeftAvatarEvent; }
        set { m_LeftAvatarEvent = value; }
    }
    public CreatePlayerAvatarEvent RightAvatarEvent
    {
        get { return m_RightAvatarEvent; }
        set { m_RightAvatarEvent = value; }
    }
    public DraggableLoopPanel FacadeDragCenter
    {
        get { return m_SelFacadeCenter; }
        set { m_SelFacadeCenter = value; }
    }
}
