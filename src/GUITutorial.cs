/*
 * Builds the tutorial overlay. On init it looks up dialog buttons, labels and anchors under the UI
 * root by path. It then instantiates a shared icon prefab from the first common UI asset, caches
 * template children and a name-keyed table of model objects from the prefab's Model node, and
 * hides the prefab. The GetDyn* methods clone a template and attach index-specific model clones
 * beneath named Background nodes, so callers receive ready-made note icons. Those getters return
 * null until init has filled the templates. OnDestroyUI drops the templates, destroys the prefab
 * instance and notifies the tutorial logic singleton.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUITutorial : GUIBase
{
    private UILabel m_InfoLabel;
    private GameObject m_InfoLabelObj;
    private GameObject m_FinishButton;
    private GameObject m_OkButton;
    private GameObject m_CancelButton;
    private GameObject m_NextButton;
    private GameObject m_SkipButton;
    private GameObject m_CoverButton;
    private GameObject m_InputPos;
    private GameObject m_ShowPos;
    private GameObject[] m_DialogFrame;
    private GameObject m_CoverBgImage;
    private GameObject m_NameLabel_M;
    private GameObject m_NameLabel_F;
    private GameObject m_NmlSec_M;
    private GameObject m_NmlSec_F;
    private GameObject m_FeedPerfect;
    private GameObject m_HandObj;
    private GameObject m_PlayerParent;
    // tutorial
    private UISprite m_TutoTitle;
    /// <summary>
    /// Holder for one template child of the icon prefab. For point templates only MainObj is filled
    /// in.
    /// </summary>
    private class DynPointInfo2
    {
        public GameObject MainObj;
        public UISlicedSprite Background;
    }
    private class DynSliderInfo2
    {
        public GameObject MainObj;
        public UISlicedSprite Background;
        public UISlicedSprite[] ArrowBackground;
        public UISprite[] ArrowHighLight;
    }
    /// <summary>
    /// Hold template: init fills MainObj and HoldFG. GetDynHold uses HoldFG only to decide whether
    /// to retint the clone's own foreground.
    /// </summary>
    private class DynHoldInfo2
    {
        public GameObject MainObj;
        public UISlicedSprite Background;
        public UIFilledSprite HoldFG;
        public UISprite HoldBG;
    }
    /// <summary>
    /// Init sets Background from the template's SliderBtn/Background child when that child exists.
    /// </summary>
    private class DynLongSliderBtnInfo2
    {
        public GameObject MainObj;
        public UISlicedSprite Background;
    }
    private class DynLongSliderNoteInfo2
    {
        public GameObject MainObj;
        public UISlicedSprite Background;
        public UISprite Slider;
    }
    private class DynConsecutiveHitsInfo2
    {
        public GameObject MainObj;
        public UISlicedSprite Background;
    }
    private class DynBtnScaleInfo2
    {
        public GameObject MainObj;
        public UISprite Sprite;
    }
    private DynPointInfo2 m_Point;
    private DynBtnScaleInfo2 m_PointScale;
    private DynSliderInfo2 m_Slider;
    private DynHoldInfo2 m_Hold;
    private DynBtnScaleInfo2 m_HoldScale;
    private DynLongSliderBtnInfo2 m_LongSliderBtn;
    private DynLongSliderNoteInfo2 m_LongSliderNote;

    private UIFont[] m_UIFont;
    private GameObject m_LinkLine;
    private GameObject m_DynamicIconObj;
    /// <summary>
    /// Model templates keyed by child name under the prefab's Model node, e.g. PointModel_0. The
    /// first child with a given name wins. Entries are only ever cloned, never handed out directly.
    /// </summary>
    private Dictionary<string, GameObject> m_ModelHash = new Dictionary<string, GameObject>();

    public GameObject GetDynLinkLine()
    {
        return m_LinkLine;
    }

    /// <summary>
    /// Resolves everything the tutorial needs and then reports completion to the tutorial logic,
    /// which presumably waits on LoadUiFinish before driving the dialog.
    /// </summary>
    public override void OnInitMainUI( AssetBundle AssetData )
    {
        // Without the root object, the asset manager or the table row there is nothing to resolve.
        // Returning here also skips SetCurrentDialog and LoadUiFinish.
        if (null == m_UIObject
            || null == GUIBase.m_UIAssetManager
            || null == m_UITableData)
        {
            return;
        }

        TutorialLogicMain.GetInstance().SetTutoShown(true);

        // Moves the root to z -16000. The detail overlay uses -16100, so the two stack at distinct
        // depths.
        m_UIObject.transform.localPosition = new Vector3(0, 0, -16000);

        m_HandObj = GameObject.Find(m_strUIRoot + "/HandObj");
        if (m_HandObj != null)
        {
            m_HandObj.SetActive(false);
        }

        m_PlayerParent = GameObject.Find(m_strUIRoot + "/PlayerParent");

        // Only the first entry of the common UI name list is used. With no names the prefab is
        // never built, and every GetDyn* call later returns null.
        AssetBundle ab = null;
        if (ab == null
            && m_UITableData.M_szCommonUIName != null
            && m_UITableData.M_szCommonUIName.Count > 0)
        {
            ab = GUIBase.m_UIAssetManager.GetAsset(m_UITableData.M_szCommonUIName[0]);
        }
        if (null != ab)
        {
            m_DynamicIconObj = Instantiate(ab.mainAsset) as GameObject;
            if (null != m_DynamicIconObj)
            {
                GameObject tmpObj2 = null;
                m_Point = new DynPointInfo2();
                m_Point.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_Point");

                m_Slider = new DynSliderInfo2();
                m_Slider.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_Slider");

                m_Hold = new DynHoldInfo2();
                m_Hold.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_Hold");
                if (null != m_Hold.MainObj)
                {
                    // The child is spelled HoldScalePanle here and in GetDynHold; the lookup only
                    // matches that exact name.
                    tmpObj2 = GetChildObject(m_Hold.MainObj.transform, "HoldScalePanle/Foreground");
                    if (null != tmpObj2)
                    {
                        m_Hold.HoldFG = tmpObj2.GetComponent<UIFilledSprite>();
                    }
                }

                m_PointScale = new DynBtnScaleInfo2();
                m_PointScale.MainObj = GetChildObject(m_DynamicIconObj.transform, "TouchEx/ScalePanel");

                m_HoldScale = new DynBtnScaleInfo2();
                m_HoldScale.MainObj = GetChildObject(m_DynamicIconObj.transform, "TouchEx/HoldScalePanel");

                m_LongSliderBtn = new DynLongSliderBtnInfo2();
                m_LongSliderBtn.MainObj = GetChildObject(m_DynamicIconObj.transform, "Touch_LongSliderBtn");
                if (null != m_LongSliderBtn.MainObj)
                {
                    tmpObj2 = GetChildObject(m_LongSliderBtn.MainObj.transform, "SliderBtn/Background");
                    if (null != tmpObj2)
                    {
                        m_LongSliderBtn.Background = tmpObj2.GetComponent<UISlicedSprite>();
                    }
                }

                // 그 외 정보 & 링크라인
                m_LinkLine = GetChildObject(m_DynamicIconObj.transform, "TouchEx/LinkLinePanel");

                // The fonts are components on the prefab root itself, not on a child.
                m_UIFont = m_DynamicIconObj.GetComponents<UIFont>();

                GameObject tmpFeedbackPanelObj = GetChildObject(m_DynamicIconObj.transform, "Feedback");
                if (null != tmpFeedbackPanelObj)
                {
                    m_FeedPerfect = GetChildObject(tmpFeedbackPanelObj.transform, "FeedPerfectPanel");
                }

                // Fills the model table that GetModelObjectInst clones from, e.g. a child named
                // ArrowModel_3 becomes the key ArrowModel_3.
                GameObject tmpParent = GetChildObject(m_DynamicIconObj.transform, "Model");
                if (null != tmpParent && tmpParent.transform.childCount > 0)
                {
                    int iChlid = tmpParent.transform.childCount;
                    for (int i = 0; i < iChlid; i++)
                    {
                        Transform tmpChild = tmpParent.transform.GetChild(i);
                        if (null != tmpChild && null != tmpChild.gameObject && tmpChild.gameObject.name != null)
                        {
                            string szName = tmpChild.gameObject.name;
                            // A repeated child name is skipped rather than thrown on, so the first
                            // child with that name stays.
                            if (!m_ModelHash.ContainsKey(szName))
                            {
                                m_ModelHash.Add(szName, tmpChild.gameObject);
                            }
                        }
                    }
                }

                // Hidden so the templates aren't rendered themselves; they exist only to be
                // cloned.
                m_DynamicIconObj.SetActive(false);
            }
        }

        // Runs even when the prefab could not be built, so the dialog still works without note
        // icons.
        SetCurrentDialog();
        TutorialLogicMain.GetInstance().LoadUiFinish();
    }

    /// <summary>
    /// Releases template references before destroying the prefab instance that owns the underlying
    /// objects, then tells the tutorial logic it closed.
    /// </summary>
    public override void OnDestroyUI()
    {
        m_LinkLine = null;
        if (m_UIFont != null)
        {
            for (int i = 0; i < m_UIFont.Length; i++)
            {
                m_UIFont[i] = null;
            }
        }

        m_Point = null;
        m_Slider = null;
        m_PointScale = null;
        m_Hold = null;
        m_HoldScale = null;
        m_LongSliderBtn = null;
        m_LongSliderNote = null;

        if (null != m_DynamicIconObj)
        {
            Destroy(m_DynamicIconObj);
        }
        m_DynamicIconObj = null;

        TutorialLogicMain.GetInstance().OnCloseTutorial();
    }

    public override void OnFocus( object obj )
    {

    }

    /// <summary>
    /// Null when PlayerParent was not found at init.
    /// </summary>
    public Transform PlayerParent
    {
        get {
            if ( m_PlayerParent!=null )
                return m_PlayerParent.transform;
            return null;
        }
    }

    /// <summary>
    /// Re-resolves dialog controls by fixed paths under the root. GameObject.Find only returns
    /// active objects, so any reference stays null if that node was inactive at this moment.
    /// </summary>
    public void SetCurrentDialog()
    {
        string strRootPath = m_strUIRoot;
        string strDialogPath = "/Dialog";

        m_FinishButton = GameObject.Find ( strRootPath + strDialogPath + "/FinishBtn" );
        m_OkButton = GameObject.Find ( strRootPath + strDialogPath + "/OkBtn" );
        m_CancelButton = GameObject.Find ( strRootPath + strDialogPath + "/CancelBtn" );
        m_NextButton = GameObject.Find ( strRootPath + strDialogPath + "/NextBtn" );
        m_SkipButton = GameObject.Find(strRootPath + strDialogPath + "/SkipBtn");
        m_CoverButton = GameObject.Find ( strRootPath + "/CoverButton" );
        m_CoverBgImage = GameObject.Find(strRootPath + "/CoverButton/UIBack");
        if (m_CoverBgImage != null)
        {
            // The cover backdrop starts hidden; HideAllBtns also hides it through CoverBack.
            m_CoverBgImage.SetActive(false);
        }

        m_InputPos = GameObject.Find(strRootPath + "/InputPos");
        m_ShowPos = GameObject.Find(strRootPath + "/ShowPos");
        m_NameLabel_F = GameObject.Find(strRootPath + strDialogPath + "/NameLabel_F");
        m_NameLabel_M = GameObject.Find(strRootPath + strDialogPath + "/NameLabel_M");
        m_NmlSec_F = GameObject.Find(strRootPath + strDialogPath + "/NmlSec_F");
        m_NmlSec_M = GameObject.Find(strRootPath + strDialogPath + "/NmlSec_M");

        m_InfoLabelObj = GameObject.Find ( strRootPath + strDialogPath + "/InfoLabel" );
        if ( null != m_InfoLabelObj )
        { 
            m_InfoLabel = m_InfoLabelObj.GetComponent<UILabel>();
            m_InfoLabel.text = string.Empty;
        }

        GameObject tmpObj = GameObject.Find(strRootPath + strDialogPath + "/Title");
        if (null != tmpObj)
        {
            m_TutoTitle = tmpObj.GetComponent<UISprite>();            
        }
        // Leaves the dialog in its blank state right after the lookups.
        HideAllBtns();

    }

    /// <summary>
    /// Resets the dialog to blank: hides the cancel, skip, ok, finish and next buttons, both name
    /// labels and the cover backdrop, and clears the info text. The cover button, the title and the
    /// NmlSec objects keep their current state.
    /// </summary>
    public void HideAllBtns()
    {
        if ( null != CancelButton ) 
        {
            CancelButton.SetActive ( false );
            
        }
        if(null != SkipButton)
        {
            SkipButton.SetActive(false);
        }
        if ( OkButton != null )
        {
            OkButton.SetActive( false );
        }

        if ( FinishButton != null )
        {
            FinishButton.SetActive( false );
        }

        if ( NextButton != null ) 
        {
            NextButton.SetActive( false );
        }

        if ( NameLabel_M != null )
        {
            NameLabel_M.SetActive( false );
        }

        if ( NameLabel_F != null )
        {
            NameLabel_F.SetActive( false );
        }

        if ( InfoLabel != null ) 
        {
            InfoLabel.text = string.Empty;
        }

        if ( CoverBack != null ) 
        {
            CoverBack.SetActive( false );
        }
    }

    /// <summary>
    /// Returns a fresh, unparented clone of a named model, or null for an unknown name. The caller
    /// must parent and position it.
    /// </summary>
    private GameObject GetModelObjectInst(string szName)
    {
        GameObject tmpModelObj = null;
        if (m_ModelHash.TryGetValue(szName, out tmpModelObj) && null != tmpModelObj )
        {
            return Instantiate(tmpModelObj) as GameObject;
        }
        
        return null;

    }

    /// <summary>
    /// Accepts indexes 0 to 4. For example, iIndex 2 clones Touch_Point and puts a PointModel_2
    /// clone under its Background. If the model is missing, the bare clone is still returned.
    /// </summary>
    public GameObject GetDynPoint(int iIndex)
    {
        if (iIndex < 0 || iIndex >= 5 || null == m_Point || null == m_Point.MainObj)
        { 
            return null;
        }

        GameObject rtnObj = Instantiate(m_Point.MainObj) as GameObject;
        GameObject tmpObj = GetChildObject(rtnObj.transform, "Background");
        string szModelName = "PointModel_" + iIndex.ToString();
        if (null != tmpObj)
        { 
            GameObject tmpModelObj = GetModelObjectInst(szModelName);
            if (null != tmpModelObj)
            {
                // Setting transform.parent keeps the world transform, which rewrites localScale.
                // Restoring the saved value keeps the model's authored scale inside the new
                // parent.
                Vector3 vScale = tmpModelObj.transform.localScale;
                tmpModelObj.transform.parent = tmpObj.transform;
                tmpModelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
                // Centres the model on its Background anchor.
                tmpModelObj.transform.localPosition = Vector3.zero;
            }
        }
        return rtnObj;
    }

    /// <summary>
    /// Accepts indexes 0 to 4. The begin button gets PointModel_i, and each of the four end arrows
    /// gets its own ArrowModel_i clone, so one call creates up to five model instances.
    /// </summary>
    public GameObject GetDynSlider(int iIndex)
    {
        if (iIndex < 0 || iIndex >= 5 || null == m_Slider || null == m_Slider.MainObj)
        {
            return null;
        }

        GameObject rtnObj = Instantiate(m_Slider.MainObj) as GameObject;
        GameObject tmpObj = GetChildObject(rtnObj.transform, "Begin_Btn/Background");
        string szTmpIndex = iIndex.ToString();
        if (null != tmpObj)
        {
            string szModelName = "PointModel_" + szTmpIndex;
            GameObject tmpModelObj = GetModelObjectInst(szModelName);
            if (null != tmpModelObj)
            {
                Vector3 vScale = tmpModelObj.transform.localScale;
                tmpModelObj.transform.parent = tmpObj.transform;
                tmpModelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
                tmpModelObj.transform.localPosition = Vector3.zero;
            }
        }

        for (int i = 0; i < 4; i++)
        { 
            // D2 pads the number, so i from 0 to 3 gives Arrow01 to Arrow04.
            GameObject tmpArrowObj = GetChildObject(rtnObj.transform, "End_Btn/Arrow" + (i + 1).ToString("D2") + "/Background");
            string szModelName = "ArrowModel_" + szTmpIndex;
            GameObject tmpModelObj = GetModelObjectInst(szModelName);
            if (null != tmpModelObj)
            {
                Vector3 vScale = tmpModelObj.transform.localScale;
                tmpModelObj.transform.parent = tmpArrowObj.transform;
                tmpModelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
                tmpModelObj.transform.localPosition = Vector3.zero;
            }
        }

        return rtnObj;
    }

    /// <summary>
    /// Accepts only indexes 0 to 3. It fills three parts: HoldPointModel_i under the button
    /// background, the foreground sprite renamed to HoldBG plus the index, and HoldScaleModel_i
    /// under the scale panel background.
    /// </summary>
    public GameObject GetDynHold(int iIndex)
    {
        if (iIndex < 0 || iIndex >= 4 || null == m_Hold || null == m_Hold.MainObj)
        {
            return null;
        }
        string szTmpIndex = iIndex.ToString();
        GameObject rtnObj = Instantiate(m_Hold.MainObj) as GameObject;
        GameObject tmpObj = GetChildObject(rtnObj.transform, "Hold_Btn/Background");
        GameObject tmpPlusObj = GetChildObject(rtnObj.transform, "HoldScalePanle/Background");
        if (null != tmpObj)
        {
            string szModelName = "HoldPointModel_" + szTmpIndex;
            GameObject tmpModelObj = GetModelObjectInst(szModelName);
            if (null != tmpModelObj)
            {
                Vector3 vScale = tmpModelObj.transform.localScale;
                tmpModelObj.transform.parent = tmpObj.transform;
                tmpModelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
                tmpModelObj.transform.localPosition = Vector3.zero;
            }
        }

        // Checks the template's foreground only as a gate. The sprite that gets renamed is the
        // clone's own component, e.g. HoldBG1 for iIndex 1.
        if (m_Hold.HoldFG)
        {
            GameObject tmpFGObj = GetChildObject(rtnObj.transform, "HoldScalePanle/Foreground");
            UIFilledSprite tmpFG = (null != tmpFGObj) ? tmpFGObj.GetComponent<UIFilledSprite>() : null;
            if (null != tmpFG)
            {
                tmpFG.spriteName = "HoldBG" + szTmpIndex;
            }
        }

        if (null != tmpPlusObj)
        {
            string szModelName = "HoldScaleModel_" + szTmpIndex;
            GameObject tmpModelObj = GetModelObjectInst(szModelName);
            if (null != tmpModelObj)
            {
                Vector3 vScale = tmpModelObj.transform.localScale;
                tmpModelObj.transform.parent = tmpPlusObj.transform;
                tmpModelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
                tmpModelObj.transform.localPosition = Vector3.zero;
            }
        }

        return rtnObj;
    }

    /// <summary>
    /// Accepts indexes 0 to 4 and puts a ScaleModel_i clone under the PointScale child.
    /// </summary>
    public GameObject GetDynPointScale(int iIndex)
    {
        if (iIndex < 0 || iIndex >= 5 || null == m_PointScale || null == m_PointScale.MainObj)
        {
            return null;
        }

        GameObject rtnObj = Instantiate(m_PointScale.MainObj) as GameObject;
        GameObject tmpObj = GetChildObject(rtnObj.transform, "PointScale");
        string szTmpIndex = iIndex.ToString();
        if (null != tmpObj)
        {
            string szModelName = "ScaleModel_" + szTmpIndex;
            GameObject tmpModelObj = GetModelObjectInst(szModelName);
            if (null != tmpModelObj)
            {
                Vector3 vScale = tmpModelObj.transform.localScale;
                tmpModelObj.transform.parent = tmpObj.transform;
                tmpModelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
                tmpModelObj.transform.localPosition = Vector3.zero;
            }
        }
        return rtnObj;
    }


    /// <summary>
    /// Accepts indexes 0 to 3. It uses the same HoldScaleModel_i entry that GetDynHold places in
    /// its scale panel.
    /// </summary>
    public GameObject GetDynHoldScale(int iIndex)
    {
        if (iIndex < 0 || iIndex >= 4 || null == m_HoldScale || null == m_HoldScale.MainObj)
        {
            return null;
        }

        GameObject rtnObj = Instantiate(m_HoldScale.MainObj) as GameObject;
        GameObject tmpObj = GetChildObject(rtnObj.transform, "HoldScale");
        string szTmpIndex = iIndex.ToString();
        if (null != tmpObj)
        {
            string szModelName = "HoldScaleModel_" + szTmpIndex;
            GameObject tmpModelObj = GetModelObjectInst(szModelName);
            if (null != tmpModelObj)
            {
                Vector3 vScale = tmpModelObj.transform.localScale;
                tmpModelObj.transform.parent = tmpObj.transform;
                tmpModelObj.transform.localScale = new Vector3(vScale.x, vScale.y, vScale.z);
                tmpModelObj.transform.localPosition = Vector3.zero;
            }
        }
        return rtnObj;
    }

    /// <summary>
    /// These getters expose references resolved during init or SetCurrentDialog; each is null when
    /// its path was not found.
    /// </summary>
    public GameObject InfoLabelObj
    {
        get
        { 
            return m_InfoLabelObj;
        }
    }

    public UILabel InfoLabel
    {
        get { 
            return m_InfoLabel;
        }
    }

    public UISprite TitleImage
    {
        get
        {
            return m_TutoTitle;
        }
    }

    public GameObject FinishButton
    {
        get { 
            return m_FinishButton;
        }
    }

    public GameObject OkButton 
    {
        get
        {
            return m_OkButton;
        }
    }

    public GameObject CancelButton
    {
        get
        {
            return m_CancelButton;
        }
    }

    public GameObject NextButton
    {
        get
        {
            return m_NextButton;
        }
    }

    public GameObject SkipButton
    {
        get 
        {
            return m_SkipButton;
        }
    }

    public GameObject CoverButton
    {
        get
        {
            return m_CoverButton;
        }
    }

    public GameObject InputPos
    {
        get
        {
            return m_InputPos;
        }
    }

    public GameObject ShowPos
    {
        get
        {
            return m_ShowPos;
        }
    }

    public GameObject CoverBack 
    {
        get
        {
            return m_CoverBgImage;
        }
    }

    public GameObject NameLabel_M
    {
        get
        {
            return m_NameLabel_M;
        }
    }

    public GameObject NameLabel_F
    {
        get
        {
            return m_NameLabel_F;
        }
    }

    public GameObject HandObj
    {
        get
        {
            return m_HandObj;
        }
    }

    /// <summary>
    /// Returns the prefab's own child, not a clone, and it sits under the hidden prefab instance.
    /// </summary>
    public GameObject GetDynFeedPerfect()
    {
        return m_FeedPerfect;
    }

    /// <summary>
    /// Finds HeadAtlas/&lt;szName&gt; under the root and returns the atlas of its UISprite. Returns
    /// null when no such object is found.
    /// </summary>
    public UIAtlas GetHeadAtlas(string szName)
    {
        GameObject tmpObj = GameObject.Find(m_strUIRoot + "/HeadAtlas/" + szName);
        if (null == tmpObj)
        { return null; }
        UISprite tmpSprite = tmpObj.GetComponent<UISprite>();
        return tmpSprite.atlas;
    }
}
