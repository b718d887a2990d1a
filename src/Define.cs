/// <summary>
/// 新手引导表（TutorialLine）中的取值
/// </summary>
public class Define
{
    // TutorialLine.NBtnType
    public enum TUTORIAL_LINE_BTN_TYPE
    {
        BTNTYPE_NEXT = 0,       // 下一步
        BTNTYPE_FINISH = 1,     // 完成
        BTNTYPE_OKCANCEL = 2,   // 确定/取消
        BTNTYPE_EXIST = 3,      // 无按钮，按界面操作继续
    }

    // TutorialLine.NeedDetail
    public enum TUTORIAL_LINE_NEED_DETAIL
    {
        DETAIL_NO = 0,
    }
}
