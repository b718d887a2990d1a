/// <summary>
/// 界面中共用的节点路径
/// </summary>
public static class ConstDefine
{
    public const string ACTIVE_UI_LEFTPAGE_BUTTON_PATH = "/Main/LeftPageButton";      // 活动界面左翻按钮
    public const string ACTIVE_UI_RIGHTPAGE_BUTTON_PATH = "/Main/RightPageButton";    // 活动界面右翻按钮
}
