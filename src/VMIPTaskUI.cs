using System;
using System.Collections.Generic;
using UnityEngine;

// VIP任务Item
public class UI_VIPText
{
    private GameObject m_ObjMain;

    private UILabel m_LabDec;

    private GameObject m_ObjBack;

    /// <summary>
    /// Builds one row by cloning the template under transRoot and stacking it downward: y =
    /// -fOffsetY * iIndex, so fOffsetY 30 and iIndex 2 give y = -60. If obj is null it returns at
    /// once, every field stays null and Clear does nothing. Odd indexes hide the "Back" child, so
    /// indexes 0 and 2 keep a background and 1 and 3 do not, which alternates the rows.
    /// </summary>
    public UI_VIPText(int iIndex, float fOffsetY, GameObject obj, Transform transRoot, string szDec)
    {
        if (null == obj)
        {
            return;
        }
        m_ObjMain = GameObject.Instantiate(obj) as GameObject;
        // The parent is set before localPosition and localScale are written, so both values are
        // taken relative to transRoot.
        m_ObjMain.transform.parent = transRoot;
        m_ObjMain.transform.localPosition = new Vector3(0f, 0 - fOffsetY * iIndex, 0f);
        m_ObjMain.transform.localScale = Vector3.one;
        // The index is appended to the clone's name so that sibling rows under the same root have
        // different names.
        m_ObjMain.name += iIndex.ToString();
        m_ObjMain.SetActive(true);

        m_LabDec = NGUITools.FindChildComponent<UILabel>(m_ObjMain, "Instruction");
        if (null != m_LabDec)
        {
            m_LabDec.text = szDec;
        }

        m_ObjBack = NGUITools.FindChild(m_ObjMain, "Back");
        if (null != m_ObjBack && iIndex % 2 != 0)
        {
            m_ObjBack.SetActive(false);
        }
    }

    /// <summary>
    /// Same row as the first constructor, but every clone sits at the root's origin instead of
    /// being offset by index. The name gains "level_index", so iLvl 3 and iIndex 1 append "3_1".
    /// The background parity rule is the same: odd iIndex hides "Back".
    /// </summary>
    public UI_VIPText(int iLvl, int iIndex, GameObject obj, Transform transRoot, string szDec)
    {
        if (null == obj)
        {
            return;
        }
        m_ObjMain = GameObject.Instantiate(obj) as GameObject;
        m_ObjMain.transform.parent = transRoot;
        m_ObjMain.transform.localPosition = Vector3.zero;
        m_ObjMain.transform.localScale = Vector3.one;
        m_ObjMain.name += iLvl.ToString() + "_" + iIndex.ToString();
        m_ObjMain.SetActive(true);

        m_LabDec = NGUITools.FindChildComponent<UILabel>(m_ObjMain, "Instruction");
        if (null != m_LabDec)
        {
            m_LabDec.text = szDec;
        }

        m_ObjBack = NGUITools.FindChild(m_ObjMain, "Back");
        if (null != m_ObjBack && iIndex % 2 != 0)
        {
            m_ObjBack.SetActive(false);
        }
    }

    /// <summary>
    /// DestroyImmediate removes the clone at once, and the reference is nulled so a second Clear is
    /// a no-op.
    /// </summary>
    public void Clear()
    {
        if (null != m_ObjMain)
        {
            GameObject.DestroyImmediate(m_ObjMain);
            m_ObjMain = null;
        }
    }
}

/// <summary>
/// One task row: a title, a progress bar with a "current/max" label, and an action button whose
/// look and handler depend on the task state.
/// </summary>
public class VipTaskBaseUI
{
    /// <summary>
    /// Used in three places: as the name suffix, as the button event's Param, and to choose the
    /// background parity.
    /// </summary>
    int m_iId;
    private GameObject m_ObjMain;
    private UILabel m_LabTitle;

    private UISlider m_SliderComplete;
    private UILabel m_LabComplete;

    private GameObject m_ObjBtn;
    private BoxCollider m_BoxBtn;
    private UISprite m_SprBtn;
    private UIButtonMessage m_BtnMsg;
    private VMIPEvent m_EventBtn;

    /// <summary>
    /// SetBtnType reads this flag, so the constructor assigns it just before its own SetBtnType
    /// call.
    /// </summary>
    private bool m_bhaveAward;
    private GameObject m_ObjBack;

    /// <summary>
    /// If objBase is null it returns before m_ObjBtn is found, so a later SetBtnType returns at its
    /// first check and SetComplete finds both controls null.
    /// </summary>
    public VipTaskBaseUI(int iId, GameObject objBase, Transform transRoot, string szTitle, int iCurrValue, int iMaxValue, EVipTaskType eType, bool bHaveAward)
    {
        if (null == objBase)
        {
            return;
        }

        m_iId = iId;
        m_ObjMain = GameObject.Instantiate(objBase) as GameObject;
        m_ObjMain.transform.parent = transRoot;
        m_ObjMain.transform.localPosition = Vector3.zero;
        m_ObjMain.transform.localScale = Vector3.one;
        m_ObjMain.name += iId.ToString();
        m_ObjMain.SetActive(true);

        m_LabTitle = NGUITools.FindChildComponent<UILabel>(m_ObjMain, "Instruction");
        if (null != m_LabTitle)
        {
            m_LabTitle.text = szTitle;
        }

        m_SliderComplete = NGUITools.FindChildComponent<UISlider>(m_ObjMain, "Complete/ProgressBar");
        m_LabComplete = NGUITools.FindChildComponent<UILabel>(m_ObjMain, "Complete/Label");
        // Called only after both the slider and its label are looked up, because SetComplete
        // writes to whichever of them exists.
        SetComplete(iCurrValue, iMaxValue);

        m_ObjBtn = NGUITools.FindChild(m_ObjMain, "Button");
        if (null != m_ObjBtn)
        {
            m_BoxBtn = m_ObjBtn.GetComponent<BoxCollider>();
            m_SprBtn = NGUITools.FindChildComponent<UISprite>(m_ObjBtn, "Background");
            m_BtnMsg = m_ObjBtn.GetComponent<UIButtonMessage>();
            m_EventBtn = m_ObjBtn.GetComponent<VMIPEvent>();
        }

        m_bhaveAward = bHaveAward;
        SetBtnType(eType);

        m_ObjBack = NGUITools.FindChild(m_ObjMain, "Back");
        // The parity is the reverse of UI_VIPText: here even ids hide "Back", so ids 1 and 3 keep
        // it.
        if (null != m_ObjBack && iId % 2 == 0)
        {
            m_ObjBack.SetActive(false);
        }
    }

    /// <summary>
    /// Writes "current/max" to the label and current/max as a fraction to the slider. For example,
    /// 3 and 4 give "3/4" and 0.75. If max is zero or less, the slider gets 0 so there is no
    /// division. The fraction is not clamped, so 6 and 4 pass 1.5 on unchanged.
    /// </summary>
    public void SetComplete(int iMinValue, int iMaxValue)
    {
        if (null != m_LabComplete)
        {
            m_LabComplete.text = iMinValue.ToString() + "/" + iMaxValue.ToString();
        }
        if (null != m_SliderComplete)
        {
            float fValue = 0f;
            if (0 < iMaxValue)
            {
                fValue = (float)iMinValue / (float)iMaxValue;
            }
            m_SliderComplete.sliderValue = fValue;
        }
    }

    /// <summary>
    /// Without an award the button is simply hidden and its collider is left as it was. With an
    /// award: NoActive leaves the sprite name empty, so the button is hidden with its collider off.
    /// Active shows "CheckBtn" and Complete shows "PresentIconSmall", both routed to "OpenAwardBag"
    /// and clickable. Received shows "ReceiveBtn" with an empty function name and the collider
    /// disabled.
    /// </summary>
    public void SetBtnType(EVipTaskType eType)
    {
        if (null == m_ObjBtn)
        {
            return;
        }

        bool bOpenObj = false;
        bool bBtnEnable = false;
        if (m_bhaveAward)
        {
            string szBackName = string.Empty;
            string szFuncName = string.Empty;
            switch (eType)
            {
                case EVipTaskType.NoActive:
                    break;
                case EVipTaskType.Active:
                    szBackName = "CheckBtn";
                    szFuncName = "OpenAwardBag";
                    bBtnEnable = true;
                    break;
                case EVipTaskType.Complete:
                    szBackName = "PresentIconSmall";
                    szFuncName = "OpenAwardBag";
                    bBtnEnable = true;
                    break;
                case EVipTaskType.Received:
                    szBackName = "ReceiveBtn";
                    bBtnEnable = false;
                        break;
            }

            if (!string.IsNullOrEmpty(szBackName))
            {
                bOpenObj = true;
                if (null != m_SprBtn)
                {
                    m_SprBtn.spriteName = szBackName;
                    // The sprite is resized through localScale to the inner rectangle of the
                    // sprite just assigned, so each state's art keeps its own size.
                    m_SprBtn.transform.localScale = new Vector3(m_SprBtn.sprite.inner.width, m_SprBtn.sprite.inner.height, 1);
                }

                if (null != m_BtnMsg)
                {
                    m_BtnMsg.functionName = szFuncName;
                }

                if (null != m_EventBtn)
                {
                    // The task id goes with the click, so one handler can tell which row was
                    // pressed.
                    m_EventBtn.Param = m_iId;
                }
            }

            if (null != m_BoxBtn)
            {
                m_BoxBtn.enabled = bBtnEnable;
            }
        }

        // Visibility is set last, so a row without an award always ends with the button hidden.
        m_ObjBtn.SetActive(bOpenObj);
    }

    public int ID
    {
        get
        {
            return m_iId;
        }
    }

    public void Clear()
    {
        if (null != m_ObjMain)
        {
            GameObject.DestroyImmediate(m_ObjMain);
            m_ObjMain = null;
        }
    }
}

/// <summary>
/// One reward cell, built from either an item id or an icon asset name. Which field is filled
/// decides the loader that Destroy releases the icon from.
/// </summary>
public class VipTaskAwardBaseUI
{
    private GameObject m_ObjMain;
    private UILabel m_LabDes;

    private UITexture m_TexItem;
    public int _iItemId;
    public EBagItemType _eBagItemType;
    private UILabel m_NameLabel;
    private UILabel m_LabCount;
    /// <summary>
    /// Stays empty on the item-id path; only the asset-name constructor fills it.
    /// </summary>
    public string _szNumIconAssetName = string.Empty;

    /// <summary>
    /// The "AwardLabel" text has three lines: the name, "x" plus the count, and a duration. A
    /// Forever item gets the FOREVER_TEST message. Any other item has 7 put into the
    /// COURSE_AWARDITEM_TIME template, or an empty line if that message is empty. For example, name
    /// "A" with count 2 gives "A\nx2\n" followed by the duration.
    /// </summary>
    public VipTaskAwardBaseUI(int iIndex, GameObject obj, Transform transRoot, EBagItemType eItemType, int iItemId, string szName, EShopBuyTime eTimeType, int iNum)
    {
        if (null == obj)
        {
            return;
        }

        m_ObjMain = GameObject.Instantiate(obj) as GameObject;
        m_ObjMain.transform.parent = transRoot;
        m_ObjMain.transform.localScale = Vector3.one;
        m_ObjMain.transform.localPosition = Vector3.zero;
        m_ObjMain.name += iIndex.ToString();
        m_ObjMain.SetActive(true);

        m_LabDes = NGUITools.FindChildComponent<UILabel>(m_ObjMain, "AwardLabel");
        if (null != m_LabDes)
        {
            string szTime = string.Empty;
            if(eTimeType == EShopBuyTime.Forever)
            {
                szTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.FOREVER_TEST);
            }
            else
            {
                string szTemp = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.COURSE_AWARDITEM_TIME);
                if (!string.IsNullOrEmpty(szTemp))
                {
                    szTime = StringFormat.Format(szTemp, 7);
                }
            }
            m_LabDes.text = szName + "\nx" + iNum.ToString() + "\n" + szTime;
        }

        _iItemId = iItemId;
        _eBagItemType = eItemType;
        m_TexItem = NGUITools.FindChildComponent<UITexture>(m_ObjMain, "Object/Tex");
        m_NameLabel = NGUITools.FindChildComponent<UILabel>(m_ObjMain, "Object/NewName");
        if (null != m_NameLabel)
        {
            string szName2 = string.Empty;
            // The bag type for the caption is worked out again from iItemId instead of taken from
            // eItemType. Types other than base item and base avatar leave the caption blank.
            switch (Item.GetBagType(iItemId))
            {
                case EBagItemType.EBagItemType_BaseItem:
                    BaseItem item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(iItemId);
                    if (item != null)
                    {
                        szName2 = item.SzName;
                    }
                    break;
                case EBagItemType.EBagItemType_BaseAvatar:
                    BaseAvatar avator = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(iItemId);
                    if (avator != null)
                    {
                        szName2 = avator.szName;
                    }
                    break;
            }
            m_NameLabel.text = szName2;
        }
        if (null != m_TexItem)
        {
            // The icon is requested with the eItemType argument, and Destroy later releases it
            // with that same type and id.
            ItemIconLoader.Instance.LoadIcon(eItemType, iItemId, m_TexItem, null);
        }

        m_LabCount = NGUITools.FindChildComponent<UILabel>(m_ObjMain, "Object/Count");
        // Unity's implicit bool conversion on a component is true only while it exists and has not
        // been destroyed.
        if(m_LabCount)
        {
            m_LabCount.text = "x" + iNum.ToString();
        }
    }

    /// <summary>
    /// The asset-name path sets no description and no caption. The count label joins name and count
    /// with no space, so "Gold" and 5 give "Goldx5". _iItemId and _eBagItemType keep their default
    /// values.
    /// </summary>
    public VipTaskAwardBaseUI(int iIndex, GameObject obj, Transform transRoot, string szName,string szIconAssetName, int iNum)
    {
        if (null == obj)
        {
            return;
        }

        m_ObjMain = GameObject.Instantiate(obj) as GameObject;
        m_ObjMain.transform.parent = transRoot;
        m_ObjMain.transform.localScale = Vector3.one;
        m_ObjMain.transform.localPosition = Vector3.zero;
        m_ObjMain.name += iIndex.ToString();
        m_ObjMain.SetActive(true);

        m_TexItem = NGUITools.FindChildComponent<UITexture>(m_ObjMain, "Object/Tex");
        if (null != m_TexItem)
        {
            HeadIconLoader.Instance.LoadIcon(szIconAssetName, m_TexItem);
            // The asset name is recorded only when a "Tex" child exists. Without one it stays
            // empty and Destroy takes the item-loader branch.
            _szNumIconAssetName = szIconAssetName;
        }
        
        m_LabCount = NGUITools.FindChildComponent<UILabel>(m_ObjMain, "Object/Count");
        if (m_LabCount)
        {
            m_LabCount.text = szName + "x" + iNum.ToString();
        }
    }

    /// <summary>
    /// Releases the icon from the loader that matches how the cell was built. The icon release runs
    /// whether or not the clone existed, and m_ObjMain is not nulled here.
    /// </summary>
    public void Destroy()
    {
        if (null != m_ObjMain)
        {
            GameObject.DestroyImmediate(m_ObjMain);
        }

        if (string.IsNullOrEmpty(_szNumIconAssetName))
        {
            ItemIconLoader.Instance.Delete(_eBagItemType, _iItemId);
        }
        else
        {
            HeadIconLoader.Instance.Delete(_szNumIconAssetName, m_TexItem);
        }
    }

}

/// <summary>
/// Hosts the VIP window. It creates five page objects from fixed child paths and keeps the
/// level-one tab buttons and two level-two button groups. SwitchButtonGroup shows, slides and
/// highlights the buttons for the chosen page. It tracks the current page in m_eLv1Type and whether
/// a level-two group is showing in m_bLv2Open.
/// </summary>
public class GUIVMIP : GUIBase 
{

	private UI_VMIPPage m_VMIPPage;
    private UI_VIPAwardBag m_AwardBag;
    private UI_VIPLiveness m_VIPLivenessPage;
    private UI_VIPLivenessRight m_VIPLivenessRightPage;
    private UI_VIPSettingsUI m_VIPSettingsUI;

    /// <summary>
    /// This list and m_Lv1OldPos are filled together in OnInitMainUI, so index i in one matches
    /// index i in the other.
    /// </summary>
    private List<BtnInfo> m_Lv1BtnLst;
    private List<Vector3> m_Lv1OldPos;
    /// <summary>
    /// A selected level-two tab slides to this position, and the tabs of the page being left slide
    /// back from it.
    /// </summary>
    private Vector3 m_TargetLv1Pos;
    private List<BtnInfo> m_Lv2SettingsBtnLst;
    private List<BtnInfo> m_Lv2LivenessBtnLst;
    //Lv2是否常打开
    private bool m_bLv2Open;

    /// <summary>
    /// Starts at MAX so no button matches it on the first switch. It is updated at the end of every
    /// SwitchButtonGroup that does not return early.
    /// </summary>
    EVMIP_PAGE_TYPE m_eLv1Type;

    private GameObject m_VipLivenessInfoObj;

    public GUIVMIP()
    {
    }

    /// <summary>
    /// Returns if m_UIObject is null. Otherwise it builds the pages and button lists, then asks
    /// VMIPMgr to show the page types it has stored, and refreshes the reward badge last.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
	{
		if (null == m_UIObject)
		{
			return;
		}

		m_VMIPPage = new UI_VMIPPage(NGUITools.FindChild(m_UIObject, "Main/VMIP"));
        m_AwardBag = new UI_VIPAwardBag(NGUITools.FindChild(m_UIObject, "Main/AwardBag"));
        m_VIPLivenessPage = new UI_VIPLiveness(NGUITools.FindChild(m_UIObject, "Main/LivenessTask"));
        m_VIPLivenessRightPage = new UI_VIPLivenessRight(NGUITools.FindChild(m_UIObject, "Main/LivenessRight"));
        m_VIPSettingsUI = new UI_VIPSettingsUI(NGUITools.FindChild(m_UIObject, "Main/VIPInstall"));

        m_Lv1BtnLst = new List<BtnInfo>();
        m_Lv1OldPos = new List<Vector3>();
        m_bLv2Open = false;
        m_eLv1Type = EVMIP_PAGE_TYPE.MAX;
        GameObject Lv1Area = NGUITools.FindChild(m_UIObject, "Main/RightArea/SelectArea");
        if (null != Lv1Area)
        {
            Transform targetTrans = NGUITools.FindChildComponent<Transform>(Lv1Area, "Lv1Pos");
            if (null != targetTrans)
            {
                m_TargetLv1Pos = targetTrans.localPosition;
            }
            // Looks for Button0 to Button3 and skips any that are missing. List positions can then
            // differ from the button numbers, but both lists stay aligned.
            for (int i = 0; i < 4; i++)
            {
                GameObject subObj = NGUITools.FindChild(Lv1Area, "Button" + i.ToString());
                if (null == subObj)
                {
                    continue;
                }
                BtnInfo subInfo = new BtnInfo(subObj);
                m_Lv1BtnLst.Add(subInfo);
                m_Lv1OldPos.Add(subObj.transform.localPosition);
            }
        }

        m_VipLivenessInfoObj = NGUITools.FindChild(m_UIObject, "Main/RightArea/SelectArea/Button2/InfoNumBack");

        GameObject Lv2LivenessArea = NGUITools.FindChild(m_UIObject, "Main/RightArea/LivenessLV2");
        m_Lv2LivenessBtnLst = new List<BtnInfo>();
        if (null != Lv2LivenessArea)
        {
            for (int i = 0; i < Lv2LivenessArea.transform.childCount; i++)
            {
                Transform childTrans = Lv2LivenessArea.transform.GetChild(i);
                if (null == childTrans)
                {
                    continue;
                }
                // This is a substring match, so any child whose name contains "Button" joins the
                // group, in child order.
                if (childTrans.name.Contains("Button"))
                {
                    BtnInfo subInfo = new BtnInfo(childTrans.gameObject);
                    m_Lv2LivenessBtnLst.Add(subInfo);
                }
            }
        }

        GameObject Lv2SettingsArea = NGUITools.FindChild(m_UIObject, "Main/RightArea/SettingsLV2");
        m_Lv2SettingsBtnLst = new List<BtnInfo>();
        if (null != Lv2SettingsArea)
        {
            for (int i = 0; i < Lv2SettingsArea.transform.childCount; i++)
            {
                Transform childTrans = Lv2SettingsArea.transform.GetChild(i);
                if (null == childTrans)
                {
                    continue;
                }
                if (childTrans.name.Contains("Button"))
                {
                    BtnInfo subInfo = new BtnInfo(childTrans.gameObject);
                    m_Lv2SettingsBtnLst.Add(subInfo);
                }
            }
        }

        // Runs only after every page and button list exists, so the manager's page switch finds
        // them ready.
        VMIPMgr.Instance.SwitchPage(VMIPMgr.Instance.eLvl1Type, VMIPMgr.Instance.eLvl2Type);

        this.RefreshGiftEffect();
	}
	
	/// <summary>
	/// Handlers are unregistered with new delegates bound to the same page methods. Creating those
	/// delegates needs m_VMIPPage and m_VIPLivenessPage, so OnInitMainUI must already have created
	/// those pages.
	/// </summary>
	public override void OnDestroyUI()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.Refresh_VIPLEVEL, new HandleEvent(m_VMIPPage.RefreshVMIPInfo));
        EventMgr.Instance.UnRegisterEvent(EEventType.Refresh_VIPLIVENESSLVLANDEXP, new HandleEvent(m_VIPLivenessPage.RefreshLivenessUI));
        EventMgr.Instance.UnRegisterEvent(EEventType.Refresh_VIPLIVENESSTASK, new HandleEvent(VMIPMgr.Instance.InitLivenessUI));

		if (null != m_VMIPPage)
		{
			m_VMIPPage.Clear();
			m_VMIPPage = null;
		}

        if (null != m_AwardBag)
        {
            m_AwardBag.ClearAwardPanel();
            m_AwardBag = null;
        }

        if (null != m_VIPLivenessPage)
        {
            m_VIPLivenessPage.Clear();
            m_VIPLivenessPage = null;
        }

        if (null != m_VIPSettingsUI)
        {
            m_VIPSettingsUI.Destroy();
            m_VIPSettingsUI = null;
        }
	}
	

	public override void OnFocus(object obj)
	{
			
	}

    /// <summary>
    /// Reports EBackgroundState.Show as this window's background state.
    /// </summary>
    public override EBackgroundState showBackgroundState { get { return EBackgroundState.Show; } }

    public UI_VMIPPage VMIPPage
    {
        get
        {
            return m_VMIPPage;
        }
    }

    public UI_VIPAwardBag AwardBag
    {
        get
        {
            return m_AwardBag;
        }
    }
    public UI_VIPLiveness VIPLivenessPage
    {
        get
        {
            return m_VIPLivenessPage;
        }
    }
    public UI_VIPLivenessRight VIPLivenessRightPage
    {
        get
        {
            return m_VIPLivenessRightPage;
        }
    }
    public UI_VIPSettingsUI VIPSettingsUI
    {
        get
        {
            return m_VIPSettingsUI;
        }
    }

    /// <summary>
    /// Recolours the level-two buttons first, so that step happens even when the method returns
    /// early. While m_bLv2Open is true, a switch to either level-two type does nothing more,
    /// whichever group opened it. For example, going from VMIP to VIPLIVENESS hides every other
    /// tab, slides the liveness tab to m_TargetLv1Pos and shows only the liveness group. Going back
    /// to VMIP shows all tabs, slides the liveness tab back, hides both groups and clears
    /// m_bLv2Open.
    /// </summary>
    public void SwitchButtonGroup(EVMIP_PAGE_TYPE eType, EVMIP_CHILDPAGE_TYPE eChildType)
    {
        UpdateLv2ButtonGroup(eType, eChildType);
        //按钮显示表现
        bool bLv1Btn = false;
        bool bLv2LivenessBtn = false;
        bool bLv2SettingsBtn = false;
        switch (eType)
        {
            case EVMIP_PAGE_TYPE.VMIP:
            case EVMIP_PAGE_TYPE.CLUB:
                bLv1Btn = true;
                m_bLv2Open = false;
                break;
            case EVMIP_PAGE_TYPE.VIPLIVENESS:
                if (m_bLv2Open)
                {
                    return;
                }
                m_bLv2Open = true;
                bLv2LivenessBtn = true;
                break;
            case EVMIP_PAGE_TYPE.SETTINGS:
                if (m_bLv2Open)
                {
                    return;
                }
                m_bLv2Open = true;
                bLv2SettingsBtn = true;
                break;
            default:
                break;
        }

        if (null != m_Lv1BtnLst)
        {
            for (int i = 0; i < m_Lv1BtnLst.Count; i++)
            {
                if (null == m_Lv1BtnLst[i] || null == m_Lv1BtnLst[i].btnEvent || null == m_Lv1BtnLst[i].obj)
                {
                    continue;
                }
                string szBkgOpened = "BtnBackNormal";
                bool bBtn = bLv1Btn;
                if (m_Lv1BtnLst[i].btnEvent.Lvl1 == eType)
                {
                    szBkgOpened = "BtnBackPressed";
                    if (eType == EVMIP_PAGE_TYPE.VIPLIVENESS)
                    {
						bBtn = true;
                        // The method only reaches this line after bLv2LivenessBtn was just set, so
                        // the tab starts at its old slot and tweens to the target over 0.2 s.
                        m_Lv1BtnLst[i].obj.transform.localPosition = bLv2LivenessBtn == true ? m_Lv1OldPos[i] : m_TargetLv1Pos;
                        TweenPosition.Begin(m_Lv1BtnLst[i].obj, 0.2f, bLv2LivenessBtn == true ? m_TargetLv1Pos : m_Lv1OldPos[i]);
                    }
                    else if (eType == EVMIP_PAGE_TYPE.SETTINGS)
                    {
                        bBtn = true;
                        m_Lv1BtnLst[i].obj.transform.localPosition = bLv2SettingsBtn == true ? m_Lv1OldPos[i] : m_TargetLv1Pos;
                        TweenPosition.Begin(m_Lv1BtnLst[i].obj, 0.2f, bLv2SettingsBtn == true ? m_TargetLv1Pos : m_Lv1OldPos[i]);
                    }
                }

                // If the previous page was Settings, its tab snaps to the target and tweens back
                // to its own slot. This undoes the earlier slide when a different page is chosen.
                if (m_Lv1BtnLst[i].btnEvent.Lvl1 == EVMIP_PAGE_TYPE.SETTINGS && m_eLv1Type == EVMIP_PAGE_TYPE.SETTINGS)
                {
                    m_Lv1BtnLst[i].obj.transform.localPosition = m_TargetLv1Pos;
                    TweenPosition.Begin(m_Lv1BtnLst[i].obj, 0.2f, m_Lv1OldPos[i]);
                }
                
                if (m_Lv1BtnLst[i].btnEvent.Lvl1 == EVMIP_PAGE_TYPE.VIPLIVENESS && m_eLv1Type == EVMIP_PAGE_TYPE.VIPLIVENESS)
                {
                    m_Lv1BtnLst[i].obj.transform.localPosition = m_TargetLv1Pos;
                    TweenPosition.Begin(m_Lv1BtnLst[i].obj, 0.2f, m_Lv1OldPos[i]);
                }

                UISlicedSprite subBkg = NGUITools.FindChildComponent<UISlicedSprite>(m_Lv1BtnLst[i].obj, "Background");
                if (null != subBkg)
                {
                    subBkg.spriteName = szBkgOpened;
                }
                // In VMIP or CLUB mode every tab is shown. In a level-two mode only the tab for
                // that page stays visible.
                m_Lv1BtnLst[i].obj.SetActive(bBtn);
            }
        }

        if (null != m_Lv2LivenessBtnLst)
        {
            for (int i = 0; i < m_Lv2LivenessBtnLst.Count; i++)
            {
                if (null == m_Lv2LivenessBtnLst[i] || null == m_Lv2LivenessBtnLst[i].obj)
                {
                    continue;
                }

                // These level-two loops check only obj, so a button without the event component is
                // still shown or hidden. UpdateLv2ButtonGroup skips such buttons when recolouring.
                m_Lv2LivenessBtnLst[i].obj.SetActive(bLv2LivenessBtn);
            }
        }
        if (null != m_Lv2SettingsBtnLst)
        {
            for (int i = 0; i < m_Lv2SettingsBtnLst.Count; i++)
            {
                if (null == m_Lv2SettingsBtnLst[i] || null == m_Lv2SettingsBtnLst[i].obj)
                {
                    continue;
                }

                m_Lv2SettingsBtnLst[i].obj.SetActive(bLv2SettingsBtn);
            }
        }

        m_eLv1Type = eType;
    }

    /// <summary>
    /// In the liveness or settings group, the button whose Lvl2 equals eChildType is tinted and
    /// every other button is reset to white. VMIP and CLUB leave all colours as they are.
    /// </summary>
    public void UpdateLv2ButtonGroup(EVMIP_PAGE_TYPE eType, EVMIP_CHILDPAGE_TYPE eChildType)
    {
        //主题色表现
        switch (eType)
        {
            case EVMIP_PAGE_TYPE.VMIP:
            case EVMIP_PAGE_TYPE.CLUB:
                break;
            case EVMIP_PAGE_TYPE.VIPLIVENESS:
                if (null != m_Lv2LivenessBtnLst)
                {
                    for (int i = 0; i < m_Lv2LivenessBtnLst.Count; i++)
                    {
                        if (null == m_Lv2LivenessBtnLst[i] || null == m_Lv2LivenessBtnLst[i].btnEvent || null == m_Lv2LivenessBtnLst[i].obj)
                        {
                            continue;
                        }
                        UISlicedSprite subTex = NGUITools.FindChildComponent<UISlicedSprite>(m_Lv2LivenessBtnLst[i].obj, "Background");
                        if (null != subTex)
                        {
                            Color clr = Color.white;
                            if(m_Lv2LivenessBtnLst[i].btnEvent.Lvl2 == eChildType)
                            {
                                // Channels are scaled to 0–1: 216/255 ≈ 0.847, G 1, 77/255 ≈
                                // 0.302, alpha 1.
                                clr = new Color(216.0f / 255.0f, 1, 77.0f/255.0f, 1); 
                            }
                            subTex.color = clr;
                        }
                    }
                }
                break;
            case EVMIP_PAGE_TYPE.SETTINGS:
                if (null != m_Lv2SettingsBtnLst)
                {
                    for (int i = 0; i < m_Lv2SettingsBtnLst.Count; i++)
                    {
                        if (null == m_Lv2SettingsBtnLst[i] || null == m_Lv2SettingsBtnLst[i].btnEvent || null == m_Lv2SettingsBtnLst[i].obj)
                        {
                            continue;
                        }
                        UISlicedSprite subTex = NGUITools.FindChildComponent<UISlicedSprite>(m_Lv2SettingsBtnLst[i].obj, "Background");
                        if (null != subTex)
                        {
                            Color clr = Color.white;
                            if (m_Lv2SettingsBtnLst[i].btnEvent.Lvl2 == eChildType)
                            {
                                clr = new Color(216.0f / 255.0f, 1, 77.0f / 255.0f, 1);
                            }
                            subTex.color = clr;
                        }
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the badge on Button2 when ActiveMgr reports a liveness award update and hides it
    /// otherwise. If the badge object was not found at init, nothing happens.
    /// </summary>
    public void RefreshGiftEffect()
    {
        if (m_VipLivenessInfoObj != null)
        {
            if (ActiveMgr.Instance.GetLivenessAwardUpdate())
            {
                m_VipLivenessInfoObj.SetActive(true);
            }
            else
            {
                m_VipLivenessInfoObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Pairs a button object with its VMIPBtnLstEvent. A null object leaves both fields null, and a
    /// missing component leaves btnEvent null. The loops in GUIVMIP skip entries whose needed
    /// fields are null.
    /// </summary>
    public class BtnInfo
    {
        public GameObject obj;
        public VMIPBtnLstEvent btnEvent;
        public BtnInfo(GameObject MainObj)
        {
            if (null == MainObj)
            {
                return;
            }
            obj = MainObj;
            btnEvent = obj.GetComponent<VMIPBtnLstEvent>();
        }
    }
}
