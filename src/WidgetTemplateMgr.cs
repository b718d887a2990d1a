/*
 * Keeps track of the widget template screen (GUIWidgetTemplateMain): it reports here when its
 * templates are ready and when it is destroyed.
 */
public class WidgetTemplateMgr
{
    private static readonly WidgetTemplateMgr s_Instance = new WidgetTemplateMgr();
    public static WidgetTemplateMgr Instance
    {
        get { return s_Instance; }
    }

    private bool m_bTemplateReady;

    /** 控件模板界面加载完毕 */
    public void OnWidgetTemplateUIInit()
    {
        m_bTemplateReady = true;
    }

    /** 控件模板界面销毁 */
    public void OnWidgetTemplateUIDestroy()
    {
        m_bTemplateReady = false;
    }
}
