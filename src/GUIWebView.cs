/*
 * Web page screen. Init places the UI, finds the page, the recharge area, a template link button
 * and the button grid, fits the page into the safe area, notifies PlatformToolsLogicMain that the
 * web UI opened, and shows the recharge area according to OpenRecharge. RefreshUrlBtns rebuilds
 * one grid button per URL entry from the hidden template, and SetCurrentIndex highlights the
 * button whose WebUrlId matches. OnDestroyUI notifies PlatformToolsLogicMain that the page is
 * gone.
 */
using UnityEngine;

/// <summary>
/// 页游界面类
/// </summary>
public class GUIWebView : GUIBase
{
    GameObject m_WebPage;
    GameObject m_objRefresh;
    GameObject m_UrlButtonObj;
    UIGrid m_UrlButtonGrid;
    /// <summary>
    /// 主UI初始化
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;

        // The UI sits at z -16000, while showBackgroundPos reports the background at z -10000.
        m_UIObject.transform.localPosition = new Vector3(0, 0, -16000);

        m_WebPage = GameObject.Find(m_strUIRoot + "/Main/WebPage");
        m_objRefresh = GameObject.Find(m_strUIRoot + "/Main/MoneyArea");

        //获取底部按钮
        m_UrlButtonObj = GameObject.Find(m_strUIRoot + "/Main/Contains/Button0");
        // Button0 is kept only as a hidden template; RefreshUrlBtns clones it and activates each
        // clone.
        if (m_UrlButtonObj != null)
            m_UrlButtonObj.SetActive(false);

        //获取按钮Grid
        GameObject gridobj = GameObject.Find(m_strUIRoot + "/Main/Panel/Grid");
        if (gridobj != null)
            m_UrlButtonGrid = gridobj.GetComponent<UIGrid>();
        
        if (WebPage != null)
        {
            //调整webview的位置，使其位于安全区域以内
            PlatformToolsLogicMain.Instance.ResetMargin(WebPage.transform);
        }

        // Called after the margin reset, so the page is already inside the safe area when the open
        // notification goes out.
        PlatformToolsLogicMain.Instance.OnWebUIOpen();

        if (null != m_objRefresh)
            m_objRefresh.SetActive(PlatformToolsLogicMain.Instance.OpenRecharge);

    }

    public GameObject WebPage
    {
        get
        {
            return m_WebPage;
        }
    }

    public override void OnDestroyUI()
    {
        PlatformToolsLogicMain.Instance.OnDestroyWebPage();
    }

    public override void OnFocus(object obj)
    {
    }

    public override EBackgroundState showBackgroundState
    {
        get { return EBackgroundState.Show; }
    }

    public override Vector3 showBackgroundPos
    {
        get
        {
            return new Vector3(0, 0, -10000);
        }
    }

    /// <summary>
    /// 设置当前标签
    /// </summary>
    /// <param name="index"></param>
    public void SetCurrentIndex(int index)
    {
        if (null == m_UrlButtonGrid)
        {
            return;
        }

        // The matching button's Background sprite is drawn at full white and all others at half
        // grey. Children missing the event component or the Background sprite are left unchanged.
        for (int i = 0; i < m_UrlButtonGrid.transform.childCount; i++)
        {
            Transform node = m_UrlButtonGrid.transform.GetChild(i);
            if (null != node)
            {
                PlatformToolsUIEvent uiEvent = node.gameObject.GetComponent<PlatformToolsUIEvent>();
                Transform trBackground = node.FindChild("Background");
                UISlicedSprite spBackground = null;
                if (null != trBackground)
                    spBackground = trBackground.gameObject.GetComponent<UISlicedSprite>();

                if (null != uiEvent && null != spBackground)
                {
                    if (uiEvent.WebUrlId == index)
                    {
                        spBackground.color = new Color(1, 1, 1, 1);
                    }
                    else
                    {
                        spBackground.color = new Color(0.5f, 0.5f, 0.5f, 1);
                    }
                }
            }
        }
    }

    public void ClearUrlBtns()
    {
        if (null == m_UrlButtonGrid)
        {
            return;
        }

        // Destroy would postpone removal to the end of the frame, so childCount would not fall and
        // this loop would not end. DestroyImmediate detaches each child at once.
        while (m_UrlButtonGrid.transform.childCount != 0)
        {
            Transform node = m_UrlButtonGrid.transform.GetChild(0);
            if (null != node)
            {
                GameObject.DestroyImmediate(node.gameObject);
            }
        }
    }

    public void RefreshUrlBtns(System.Collections.Generic.List<ZenmeTec.URLInfo> urlList)
    {
        // A null or empty list returns before ClearUrlBtns, so the existing buttons stay.
        if(urlList == null || urlList.Count == 0 || null == m_UrlButtonObj || null == m_UrlButtonGrid)
        {
            return;
        }

        ClearUrlBtns();

        int buttonCount = 0;
        foreach(ZenmeTec.URLInfo urlInfo in urlList)
        {
            GameObject ui = GameObject.Instantiate(m_UrlButtonObj) as GameObject;
            if (ui != null)
            {
                ui.SetActive(true);
                // Each clone is reparented under the grid and its local position and scale reset,
                // so it starts from the template's neutral transform.
                ui.transform.parent = m_UrlButtonGrid.transform;
                ui.transform.localPosition = Vector3.zero;
                ui.transform.localScale = Vector3.one;

                PlatformToolsUIEvent uiEvent = ui.GetComponent<PlatformToolsUIEvent>();
                if (uiEvent != null)
                    uiEvent.WebUrlId = urlInfo.Id;

                Transform childTr = ui.transform.FindChild("Label");
                if(childTr != null)
                {
                    UILabel controlLabel = childTr.GetComponent<UILabel>();
                    if(controlLabel != null)
                        controlLabel.text = urlInfo.Title;
                }

                buttonCount ++;
            }
        }

        // Tells the UIGrid to lay its children out again on its next update, now that the buttons
        // have changed.
        m_UrlButtonGrid.repositionNow = true;
    }

    /// <summary>
    /// 获取刷新按钮
    /// </summary>
    public GameObject RefreshBtn
    {
        get
        {
            return m_objRefresh;
        }
    }
}
