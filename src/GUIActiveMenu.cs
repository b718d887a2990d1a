/*
 * Runs the activity hall: a left button list filtered by server activity switches, a centre scroll
 * area and an "active count" badge. Init runs InitMenuArea, InitActiveArea and InitActive, then
 * finds the left button grid and the filter container, closes the tutorial and applies the
 * switches through UpdateActiveSwitch. InitTitleActive adds one cloned background per activity,
 * nests that activity's UI object in it and sizes the dot bar to the item count. Selection goes
 * through SetBtnMenu and OnActiveMenuClick, tracked by m_LeftButtonsCurrentIndex. Closing resets
 * ActiveMgr's shown title to EActiveTitle_Max.
 */
using System.Collections.Generic;
using UnityEngine;
using GUIDefines;

/// <summary>
/// GUIActiveMenu类
/// 功能说明:
/// 1.管理活动菜单GUI与更多菜单GUI
/// </summary>
public class GUIActiveMenu : GUIBase
{
    /// <summary>
    /// 用于管理TitleButton背景图精灵类
    /// </summary>
    public class ActiveTitleBase
    {
        private UISlicedSprite m_TitleBaceSprite = null;
        private ActiveTitle m_eTitle;
        private int m_nChildActiveIndex = -1;
        private List<GameObject> m_lstActiveUIObj = new List<GameObject>();
        public ActiveTitleBase()
        { }
        //Init
        public void Init(string strRoot)
        {

        }
        //Set State
        //符合美工要求的具体的状态变化
        public void SetTitleBackState(bool bSelect)
        {
            // With no sprite bound there is nothing to change; otherwise true applies the outer
            // class's SELECT_SPRITE_NAME and false applies NORMAL_SPRITE_NAME.
            if (null == m_TitleBaceSprite)
            {
                return;
            }

            if (bSelect)
            {
                m_TitleBaceSprite.spriteName = SELECT_SPRITE_NAME;
            }
            else
            {
                m_TitleBaceSprite.spriteName = NORMAL_SPRITE_NAME;
            }
        }
    }

    #region 成员部分
    /// <summary>
    /// Sizes both arrays and bounds every title loop. Each index i is cast to ActiveTitle and used
    /// as the suffix of "Button" + i, so titles 0 to 19 map to Button0 to Button19.
    /// </summary>
    private const int ACTIVE_TITLE_COUNT = 20;     //活动标题数量

    private GameObject m_RootObj = null;

    private UIGrid m_MenuGird = null;       //左侧菜单列表对象
    private UIGrid m_ActiveGrid = null;     //活动滚动列表
    private GameObject m_objActiveBKParent = null;  //活动列表
    private GameObject m_objActiveBKItem = null;    //活动列表横向参考背景图
    private UICenterOnChild m_CenterChild = null;
    private GameObject m_DotBarObj = null;

    /// <summary>
    /// Indexed by (int)ActiveTitle; SetBtnMenu skips null entries.
    /// </summary>
    private UISlicedSprite[] m_TitleSprite = new UISlicedSprite[ACTIVE_TITLE_COUNT];    //左侧菜单titleButton
    private GameObject[] m_objMenu = new GameObject[ACTIVE_TITLE_COUNT];
    public GameObject RootObj
    {
        get { return m_RootObj; }
    }
    private UIDotScrollBar m_DotBar = null;     //黑点指示条

    private UILabel m_ActiveInfoLabel = null;   //当前有多少个活动 Text
    private GameObject m_objActiveGroup = null; //当前有多少个活动提示框
    private UILabel m_AciveCountLabel = null;   //当前有多少个活动 Count

    /// <summary>
    /// Buttons whose switch is off are moved under this container and hidden, which takes them out
    /// of the visible button grid.
    /// </summary>
    private GameObject m_ActiveSwitchContainPanel = null;   //左侧菜单列表容器对象（用于存放滤除的活动按钮，不显示）

    private UIGrid m_LeftButtonpanelGrid = null;
    /// <summary>
    /// -1 means no button is selected; OnActiveMenuClick treats a repeated index as a no-op.
    /// </summary>
    private int m_LeftButtonsCurrentIndex = -1;     //当前选中的左侧菜单按钮序号
    #endregion

    #region 成员方法
    public GUIActiveMenu()
    { 
    
    }

    public static string SELECT_SPRITE_NAME = "TopWhite";        //优惠中心：“大厅界面”--标题栏“选中状态”精灵名字符串
    public static string NORMAL_SPRITE_NAME = "TopGreen";        //优惠中心：“大厅界面”--标题栏“普通状态”精灵名字符串

    //初始化UI层
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Reset on every open so the first click after reopening is not mistaken for a repeat of
        // the old selection.
        m_LeftButtonsCurrentIndex = -1; // 左侧活动图标列表重置

        InitMenuArea();     //左侧菜单区域
        InitActiveArea();   //中间活动滚动列表区域
        InitActive();       //处理活动信息

        GameObject objLeftPanel = GameObject.Find(m_strUIRoot + "/LeftArea/ButtonPanel/Buttons");
        if (null != objLeftPanel)
        {
            m_LeftButtonpanelGrid = objLeftPanel.GetComponent<UIGrid>();
        } 

        m_ActiveSwitchContainPanel = GameObject.Find(m_strUIRoot + "/LeftArea/ButtonPanel/Contains");  // 取到活动滤除容器对象
        TutorialLogicMain.GetInstance().CloseTutorial();

        // Needs m_LeftButtonpanelGrid and m_ActiveSwitchContainPanel, which are found just above;
        // before that it would return without doing anything.
        UpdateActiveSwitch();   //更新活动开关

        m_RootObj = GameObject.Find(m_strUIRoot);
    }

    public override void OnDestroyUI()
    {
        // GUIActiveGMPublish reads ShowActiveTitle to choose its header and its query, so closing
        // the menu leaves it at the Max value.
        ActiveMgr.Instance.ShowActiveTitle = ActiveTitle.EActiveTitle_Max;
    }

    //获得焦点
    public override void OnFocus(object obj)
    {
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }
    /// <summary>
    /// 初始化左侧菜单区域
    /// </summary>
    private void InitMenuArea()
    {
        GameObject obj = null;

        //Grid
        obj = GameObject.Find(m_strUIRoot + "/ActivityMenu");
        if (null != obj)
        {
            m_MenuGird = obj.GetComponent<UIGrid>();
        }

        for (int i = 0; i < ACTIVE_TITLE_COUNT; ++i)
        {
            // Menu entries whose server switch is off are hidden; array slots still null are
            // skipped.
            if (!ServerInfoMgr.Instance.GetActiveSwitch((ActiveTitle)i) && null != m_objMenu[i])
            {
                m_objMenu[i].SetActive(false);
            }
        }

        // 左侧按钮
        if (null != m_MenuGird)
        {
            m_MenuGird.repositionNow = true;
        }
    }

    /// <summary>
    /// 每一个标题的按钮状态
    /// </summary>
    /// <param name="eTitle"></param>
    public void SetBtnMenu(ActiveTitle eTitle)
    {
        if (m_TitleSprite == null)
        {
            return;
        }

        // The title must index the 20-slot arrays; for example, a cast value of 25 returns with
        // nothing changed.
        if ((int)eTitle < 0 || (int)eTitle >= ACTIVE_TITLE_COUNT)
        {
            return;
        }

        // Every title sprite is reset first, then only the requested one is marked. After that,
        // OnActiveMenuClick updates the left-side buttons to match.
        for (int i = 0; i < ACTIVE_TITLE_COUNT; ++i)
        {
            if (null == m_TitleSprite[i])
            {
                continue;
            }
            m_TitleSprite[i].spriteName = NORMAL_SPRITE_NAME;
        }

        if (null != m_TitleSprite[(int)eTitle])
        {
            m_TitleSprite[(int)eTitle].spriteName = SELECT_SPRITE_NAME;
        }

        OnActiveMenuClick((int)eTitle);
    }

    public GameObject ScrollBar
    {
        get { return m_DotBarObj; }
    }
    /// <summary>
    /// 初始化中间活动区域
    /// </summary>
    private void InitActiveArea()
    {
        m_objActiveBKParent = GameObject.Find(m_strUIRoot + "/Active/Grid");
        m_objActiveBKItem = GameObject.Find(m_strUIRoot + "/ActiveItem");

        if (null != m_objActiveBKItem)
        {
            m_objActiveBKItem.SetActive(false);
        }

        if (null != m_objActiveBKParent)
        {
            m_ActiveGrid = m_objActiveBKParent.GetComponent<UIGrid>();
            m_CenterChild = m_objActiveBKParent.GetComponent<UICenterOnChild>();
        }

        m_DotBarObj = GameObject.Find(m_strUIRoot + "/ScrollBar");
        if (null != m_DotBarObj)
        {
            m_DotBar = m_DotBarObj.GetComponent<UIDotScrollBar>();
        }
    }

    // 清空活动内容区域格子及其子对象
    public void ClearGrid()
    {
        if (null == m_objActiveBKParent)
        {
            return;
        }

        // The loop runs backwards because DestroyImmediate detaches each child at once; going
        // forward would skip children as the indices shift.
        for (int i = m_objActiveBKParent.transform.childCount - 1; i >= 0; --i)
        {
            Transform tran = m_objActiveBKParent.transform.GetChild(i);
            if (null == tran || null == tran.gameObject)
            {
                continue;
            }

            GameObject.DestroyImmediate(tran.gameObject);
        }
    }

    /// <summary>
    /// 初始化每一个标题（大厅，赠送牌，充值有礼，零点加钱，奖励大厅）
    /// </summary>
    public void InitTitleActive(CreateActiveUIParam Param)
    {
        if (Param == null || null == m_objActiveBKParent)
        {
            return;
        }

        // 添加一个活动背景图子对象，作为内容背景图对象
        GameObject newItem = GameObject.Instantiate(m_objActiveBKItem) as GameObject;
        if (null == newItem)
        {
            return;
        }

        newItem.SetActive(true);
        newItem.transform.parent = m_objActiveBKParent.transform;
        newItem.transform.localScale = Vector3.one;
        newItem.transform.localPosition = Vector3.zero;

        //Insert Active UI

        GameObject BackItem = newItem;
        if (null == BackItem)
        {
            return;
        }

        // The dynamic UI manager supplies the activity's UI object for Param.EUIID. It is nested
        // in the new background at z -200, and nothing is nested when no object is returned.
        GameObject obj = GlobalScriptInstanceMgr.Instance._DynamicUI.GetUIObj(Param.EUIID);
        if (null != obj)
        {
            obj.transform.parent = BackItem.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0, 0, -200);
        }
         
        if (null != m_ActiveGrid)
        {
            m_ActiveGrid.repositionNow = true;
        }

        if (null != m_DotBar)
        {
            // The dot count equals the number of background items, so the third call gives 3 dots.
            // ClearGrid removes these items, but the bar is only resized here.
            m_DotBar.barSize = m_objActiveBKParent.transform.childCount;
        }
    }
    //更多菜单
    private void InitActive()
    {
        m_objActiveGroup = GameObject.Find(m_strUIRoot + "/ActiveArea/Active");

        GameObject obj = null;

        obj = GameObject.Find (m_strUIRoot + "/ActiveArea/Active/Info");
        if (null != obj)
        {
            m_ActiveInfoLabel = obj.GetComponent<UILabel>();
        }

        obj = GameObject.Find(m_strUIRoot + "/ActiveArea/Active/Button/Number");
        if (null != obj)
        {
            m_AciveCountLabel = obj.GetComponent<UILabel>();
        }

        // bSetOnce is set to true on each init; UpdateActiveSwitch clears it once the left grid
        // exists.
        ActiveMgr.Instance.UpdateActiveStateIcon();
        bSetOnce = true;
    }
    private bool bSetOnce = true;

    //大厅活动图标的张数更新
    public void UpdateActiveIcon(bool bShow, int nCount, string strInfo)
    {
        // With bShow false the badge is hidden and its labels are left as they were. With true it
        // is shown with strInfo and the count as text, so 3 becomes "3".
        if (null == m_objActiveGroup)
        {
            return;
        }

        if (!bShow)
        {
            m_objActiveGroup.SetActive(false);
            return;
        }

        m_objActiveGroup.SetActive(true);

        if (null != m_ActiveInfoLabel)
        {
            m_ActiveInfoLabel.text = strInfo;
        }

        if (null != m_AciveCountLabel)
        {
            m_AciveCountLabel.text = nCount.ToString();
        }
    }

    public void UpdateActiveSwitch()
    {
        // Both the filter container and the left grid must exist, because buttons are moved
        // between them.
        if (null == m_ActiveSwitchContainPanel || null == m_LeftButtonpanelGrid)
        {
            return;
        }

        // 对左侧按钮设置父对象
        for (int i = 0; i < ACTIVE_TITLE_COUNT; ++i)
        {
            // A button is looked up first in the grid, then in the container, so it is found
            // wherever the previous call put it.
            GameObject ActiveSwitch = GameObject.Find(m_strUIRoot + "/LeftArea/ButtonPanel/Buttons/Button" + i.ToString());
            if( null == ActiveSwitch )
            {
                Transform tranSwitch = m_ActiveSwitchContainPanel.transform.FindChild("Button" + i.ToString());
                ActiveSwitch = (null != tranSwitch) ? tranSwitch.gameObject : null;
            }


            if(null != ActiveSwitch)
            {
                if (!ServerInfoMgr.Instance.GetActiveSwitch((ActiveTitle)i))
                {
                    // Switch off: the button moves under the hidden container and is deactivated.
                    ActiveSwitch.transform.parent = m_ActiveSwitchContainPanel.transform;   // 被滤除时设置父对象为容器，没有滤除时设置父对象到面板
                    ActiveSwitch.SetActive(false);
                }
                else
                {
                    // Switch on: the button moves back into the grid and is shown.
                    ActiveSwitch.transform.parent = m_LeftButtonpanelGrid.transform;    // 没有被滤除则将活动按钮放置到左侧活动面板对象上
                    ActiveSwitch.SetActive(true);

                    ZenmeTec.GMActivityType outType;
                    ZenmeTec.GMActivitySubType outSubType;
                    // The red dot "InfoNumBack" is touched only when the title maps to a server
                    // activity type. It is then shown exactly while ActiveMgr reports an update
                    // for that type.
                    if (ActiveMgr.Instance.GetServerActiveTitleType((ActiveTitle)i, out outType, out outSubType))
                    {
                        GameObject objRedDot = NGUITools.FindChild(ActiveSwitch, "InfoNumBack");
                        if (null != objRedDot)
                        {
                            if (ActiveMgr.Instance.GetActivityUpdate(outType)) 
                            {
                                objRedDot.SetActive(true);
                            }
                            else
                            {
                                objRedDot.SetActive(false);
                            }
                        } 
                    }
                }
            }
        }

        if (null != m_LeftButtonpanelGrid && bSetOnce)
        {
            bSetOnce = false;
        }

        // 重新布局
        if ( null != m_LeftButtonpanelGrid)
        {
            // The grid is laid out again because buttons may have just moved in or out of it.
            m_LeftButtonpanelGrid.repositionNow = true;
        }
    }

    public void OnActiveMenuClick(int nCons)
    {
        // Re-clicking the current button, or having no left grid yet, changes nothing.
        if (m_LeftButtonsCurrentIndex == nCons || null == m_LeftButtonpanelGrid)
        {
            return;
        }

        // 取消当前选择的按钮
        if (0 <= m_LeftButtonsCurrentIndex)
        {
            Transform LastBtnTransform = m_LeftButtonpanelGrid.transform.FindChild("Button" + m_LeftButtonsCurrentIndex);
            if (null != LastBtnTransform) 
            {
                GameObject LastBtnObject = LastBtnTransform.gameObject;
                if (null != LastBtnObject) 
                {
                    // The previous button shrinks to 0.85 and its "IconBack" child gets the
                    // "IconBack" sprite back.
                    LastBtnObject.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f) ;
                    GameObject ChildObj = NGUITools.FindChild(LastBtnObject, "IconBack");
                    if (null != ChildObj) 
                    {
                        UISprite Back = ChildObj.GetComponent<UISprite>();
                        if (null != Back) 
                        {
                            Back.spriteName = "IconBack";
                            // The child's local scale is set to the sprite's inner size in pixels,
                            // so a 64x64 inner rect gives scale (64, 64, 1).
                            ChildObj.transform.localScale = new Vector3( Back.sprite.inner.width, Back.sprite.inner.height, 1.0f );
                        }
                    } 
                }
            }
        }

        // The new index is stored before the lookup, so it is kept even when no "Button" + index
        // child is found.
        m_LeftButtonsCurrentIndex = nCons;

        // 选中活动按钮
        Transform CurrentBtnTransform = m_LeftButtonpanelGrid.transform.FindChild("Button" + m_LeftButtonsCurrentIndex);
        if (null != CurrentBtnTransform)
        {
            GameObject CurrentBtnObject = CurrentBtnTransform.gameObject;
            CurrentBtnObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            GameObject ChildObj = NGUITools.FindChild(CurrentBtnObject, "IconBack");
            if (null != ChildObj)
            {
                // 选中背景替换及缩放校正
                UISprite symbol = ChildObj.GetComponent<UISprite>();
                if (null != symbol)
                {
                    // The selected button is at full scale, with the "hightlight" sprite and its
                    // scale set to that sprite's inner size.
                    symbol.spriteName = "hightlight";
                    ChildObj.transform.localScale = new Vector3( symbol.sprite.inner.width, symbol.sprite.inner.height, 1.0f );
                }
            }
        }

        m_LeftButtonpanelGrid.repositionNow = true;
    }

    public void RefreshGiftEffect()
    {
        // Re-running the switch pass rebuilds the button placement and refreshes each red dot.
        UpdateActiveSwitch();
    }
    #endregion
}
