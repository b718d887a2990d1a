/*
 * Drives the GM activity screen for the activity title currently set in
 * ActiveMgr.Instance.ShowActiveTitle. On init it looks up the scene objects under m_strUIRoot: the
 * activity grid, a hidden activity template with its icon material, a hidden detail-button
 * template, the detail grid, the dot bar and the page buttons. It then picks the top label sprite
 * for that title and sends the activity query for it. Other code reaches the grid and template
 * through the public properties. It fills the right-hand detail list with PushNoteToGrid, marks
 * one entry with HighLightBtn and empties it with ClearGirdNames. On destroy it drops the grid
 * references and clears the item data kept by GMActivePublishLogic.
 */
using GUIDefines;
using UnityEngine;

/// <summary>
/// GUIActiveGMPublish类
/// 功能说明:
/// 1.活动场景
/// 2.解析生成相应活动信息
/// </summary>
public class GUIActiveGMPublish : GUIBase
{
    
    #region 成员部分
    /// <summary>
    /// Transform of "/UIPanel/Grid", exposed as GridRoot; MoveGrid reads its UICenterOnChild, so
    /// paging relies on this lookup having succeeded.
    /// </summary>
    private Transform m_TransGridRoot = null;
    /// <summary>
    /// Activity template found at init and deactivated there; exposed through ActiveInfo.
    /// </summary>
    private GameObject m_ObjActiveInfo = null;
    /// <summary>
    /// Material of the template's "Object/Tex" UITexture; it stays null if any step of that lookup
    /// finds nothing.
    /// </summary>
    private Material m_MatActiveIcon = null;
    private UIGrid m_Grid = null;   // 格子组控制

    private UIDotScrollBar m_UIDotScrollBar = null; // 底部的圆点动态显示条
    private GameObject m_LeftPageBtn = null;    // 左翻按钮
    private GameObject m_RightPageBtn = null;    // 右翻按钮

    /// <summary>
    /// Detail-button template, deactivated at init; PushNoteToGrid clones it for every entry and
    /// activates each clone.
    /// </summary>
    private GameObject m_DetailName = null; // 右侧活动详情（Button）
    private UIGrid m_DetailGrid = null; // 右侧活动详情容器

    /// <summary>
    /// Background sprite names used by HighLightBtn: PressedBack for the entry whose index matches,
    /// NormalBack for every other entry.
    /// </summary>
    public static string m_strNotAwardSpriteName = "NormalBack";
    public static string m_strCanAwardSpriteName = "PressedBack";

    #endregion

    #region  成员方法
    public GUIActiveGMPublish()
    { 
        
        }
    //初始化UI层
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Without a loaded UI object no lookup runs, so every field keeps its null default.
        if (null == m_UIObject )
        {
            return;
        }

        //活动列表格子布局
        GameObject grid = GameObject.Find(m_strUIRoot + "/UIPanel/Grid");
        if (null != grid)
        {
            m_TransGridRoot = grid.transform;
            m_Grid = grid.GetComponent<UIGrid>();
        }

        //活动对象
        m_ObjActiveInfo = GameObject.Find(m_strUIRoot + "/UIPanel/GMActivity");
        if (null != m_ObjActiveInfo)
        {
            // The path is relative to the template, so the icon must sit at "Object/Tex" under it.
            GameObject objInfoIcon = GetChildObject(m_ObjActiveInfo.transform, "Object/Tex");
            if (null != objInfoIcon)
            {
                UITexture Texture = objInfoIcon.GetComponent<UITexture>();
                if (null != Texture)
                {
                    m_MatActiveIcon = Texture.material;
                }
            }

            // Deactivating the template after reading its material keeps the stored material
            // reference usable.
            m_ObjActiveInfo.SetActive(false);
        }

        //右侧活动详细button
        m_DetailName = GameObject.Find(m_strUIRoot + "/Main/DetailPanel/DetailButton");
        if (null != m_DetailName)
        {
            m_DetailName.SetActive(false);
        }

        //右侧活动详情格子布局
        GameObject objDetail = GameObject.Find(m_strUIRoot + "/Main/DetailPanel/Grid");
        if (null != objDetail)
        {
            m_DetailGrid = objDetail.GetComponent<UIGrid>();
        }
       
        //底部圆点指示条
        objDetail = GameObject.Find(m_strUIRoot + "/Main/DotScrollBar");
        if ( null != objDetail )
        {
            m_UIDotScrollBar = objDetail.GetComponent<UIDotScrollBar>();
        }

        //左右翻按钮
        m_LeftPageBtn = GameObject.Find(m_strUIRoot + ConstDefine.ACTIVE_UI_LEFTPAGE_BUTTON_PATH);
        m_RightPageBtn = GameObject.Find(m_strUIRoot + ConstDefine.ACTIVE_UI_RIGHTPAGE_BUTTON_PATH);

        SetPageCount(0);  // 设置页数
        SetCurPage(0);

        GameObject sprite = GameObject.Find(m_strUIRoot + "/Main/TopLabel/Label");  // 根据会话的活动面板类型切换顶部图片
        if (null != sprite)
        {
            UISprite image = sprite.GetComponent<UISprite>();
            if (null != image)
            {
                // Title to sprite: DailyDance gives "Label_3", Recharge gives "Label_5",
                // SpecialTime gives "Label_6". Any other title leaves the sprite as authored in
                // the prefab.
                if (ActiveMgr.Instance.ShowActiveTitle == ActiveTitle.EActiveTitle_DailyDance)  // 每日抽奖
                {
                    image.spriteName = "Label_3";
                }
                else if (ActiveMgr.Instance.ShowActiveTitle == ActiveTitle.EActiveTitle_Recharge)   // 充值有礼
                {
                    image.spriteName = "Label_5";
                }
                else if (ActiveMgr.Instance.ShowActiveTitle == ActiveTitle.EActiveTitle_SpecialTime)    // 零点加钱
                {
                    image.spriteName = "Label_6";
                }
            }
        }

        // Sent last, after every lookup above, for the same title that chose the header sprite.
        ActiveMgr.Instance.Send_QueryGMActivityInfo(ActiveMgr.Instance.ShowActiveTitle);
    }

    public override void OnDestroyUI()
    {
        // Only the activity-grid references are released here; the detail fields keep theirs until
        // the object goes away.
        m_TransGridRoot = null;
        m_ObjActiveInfo = null;
        m_MatActiveIcon = null;
        m_Grid = null;

        //当前请求所有的活动ID信息清空，退出活动UI的时候
        GMActivePublishLogic.Instance.ClearAllItemData();
    }

    //获得焦点
    public override void OnFocus(object obj)
    {
        // Each time focus arrives, the shared chat widget is set to the opposite of the chat UI's
        // visibility, so both are never shown together.
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    //根据不同的活动信息列出活动内容表格
    public Transform GridRoot
    {
        get { return m_TransGridRoot; }
    }

    public GameObject ActiveInfo
    {
        get { return m_ObjActiveInfo; }
    }

    public Material ActiveIconMat
    { 
        get {return m_MatActiveIcon;}
    }
    public UIGrid Grid
    {
        get { return m_Grid; }
    }

    #region 格子布局与滑动
    // 根据左右方向移动到上一页或下一页
    public void MoveGrid(bool bLeft)
    {
        // Left moves one index down but stops at 0. For example, CenterIndex 2 moves to 1, while
        // CenterIndex 0 stays put. Right always asks for CenterIndex + 1, and no upper bound is
        // checked here. The page shown is then taken from CenterIndex after the move request.
        UICenterOnChild scroll = m_TransGridRoot.GetComponent<UICenterOnChild>();
        if (bLeft)
        {
            if (scroll.CenterIndex > 0) 
            {
                scroll.MoveIndex(scroll.CenterIndex - 1);
            }
        }
        else
        {
            scroll.MoveIndex(scroll.CenterIndex + 1);
        }

        SetCurPage(scroll.CenterIndex);
    }

    public void SetPageCount(int nPage)
    {
    }

    public void SetCurPage(int nCount)
    {
       
    }
    #endregion

    #region 右侧活动详细名称窗口按钮
    public void HighLightBtn(int nIndex)
    {
        // No detail grid means there are no buttons to restyle.
        if (null == m_DetailGrid)
        {
            return;
        }

        // A child is skipped if it lacks an ActiveMenuBtnEvent, a "Background" child or a
        // UISlicedSprite there. For example, with three entries indexed 0, 1 and 2 and nIndex 2,
        // only the third gets PressedBack.
        for (int i = 0; i < m_DetailGrid.transform.childCount; i++) // 遍历右侧活动详细描述名称列表
        {
            Transform tran = m_DetailGrid.transform.GetChild(i);
            if (null != tran)
            {
                ActiveMenuBtnEvent pEvent = tran.gameObject.GetComponent<ActiveMenuBtnEvent>();
                if (null != pEvent)
                {
                    Transform backTran = tran.gameObject.transform.FindChild("Background");
                    if (null != backTran)
                    {
                        UISlicedSprite background = backTran.gameObject.GetComponent<UISlicedSprite>();
                        if (null != background)
                        {
                            // 序号是否一致
                            if (pEvent.ActiveDetailIndex == nIndex)  // nIndex代表点击的活动详情按钮的序号
                            {
                                background.spriteName = GUIActiveGMPublish.m_strCanAwardSpriteName;
                            }
                            else
                            {
                                background.spriteName = GUIActiveGMPublish.m_strNotAwardSpriteName;
                            }
                        }
                    }
                }
            }
        }
    }
    public void PushNoteToGrid(string szName, int nIndex)
    {
        if (null == m_DetailName)
        {
            return;
        }

        // The clone copies the template's inactive state, hence the SetActive(true) below.
        GameObject obj = GameObject.Instantiate(m_DetailName) as GameObject;

        if (null == obj)
        {
            return;
        }

        obj.SetActive(true);
        // The clone is parented under the detail grid and its scale and position are reset, so the
        // grid alone decides where it sits.
        obj.transform.parent = m_DetailGrid.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;

        // The template must have a direct child named "Label"; its UILabel receives szName.
        GameObject txtObj = obj.transform.FindChild("Label").gameObject;
        if (null != txtObj)
        {
            UILabel label = txtObj.GetComponent<UILabel>();
            if (null != label)
            {
                label.text = szName;
            }         
        }

        ActiveMenuBtnEvent pEvent = obj.GetComponent<ActiveMenuBtnEvent>();
        if (null != pEvent)
        {
            // This index is what HighLightBtn compares against nIndex when choosing the pressed
            // background.
            pEvent.ActiveDetailIndex = nIndex;
        }

        // Asks the grid to lay out its children again now that a new entry exists.
        m_DetailGrid.repositionNow = true;
    } 
     
    // 清空右侧活动详情列表
    public void ClearGirdNames()
    {
        if (null != m_DetailGrid)
        {
            // The loop walks backwards because DestroyImmediate removes the child at once, which
            // shifts the indices of later children; a forward loop would skip every other entry.
            for (int i = m_DetailGrid.transform.childCount - 1; i >= 0; i--)
            {
                Transform tran = m_DetailGrid.transform.GetChild(i);
                if (null != tran && null != tran.gameObject)
                {                    
                    GameObject.DestroyImmediate(tran.gameObject);
                }
            }
        }
    }
    #endregion
    #endregion
}
