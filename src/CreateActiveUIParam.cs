//异步创建活动UI 带参数
public class CreateActiveUIParam : BaseLoadParam
{
    /// <summary>
    /// Carries the title and asset ID of one activity panel requested by LoadActiveUI.
    /// </summary>
    public CreateActiveUIParam(ActiveTitle eTitle, GUIDefines.UI_ASSET_ID eUI)
    {
        m_eUI = eUI;
        m_eTitle = eTitle;
    }

    public ActiveTitle ETitle
    {
        get { return m_eTitle; }
    }

    public GUIDefines.UI_ASSET_ID EUIID
    {
        get { return m_eUI; }
    }

    public override void Handle()
    {
        // Runs once the panel has loaded; InitTitleActive forwards it to the menu only while the
        // menu is visible.
        ActiveMgr.Instance.InitTitleActive(this);
    }

    private ActiveTitle m_eTitle;
    private GUIDefines.UI_ASSET_ID m_eUI;
}

//异步创建活动菜单UI  创建后切换
public class CreateActiveMenuUIParam : BaseLoadParam
{
    public CreateActiveMenuUIParam(ActiveTitle eTitle)
    {
        m_eTitle = eTitle;
    }

    public override void Handle()
    {
        // Runs once the menu has loaded; SwitchActiveUI creates the title's panels and sets
        // ShowActiveTitle.
        ActiveMgr.Instance.SwitchActiveUI(m_eTitle);
    }

    private ActiveTitle m_eTitle;
}
