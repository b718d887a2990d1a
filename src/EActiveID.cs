/// <summary>
/// 大厅活动提示图标的来源
/// </summary>
public enum EActiveID
{
    Offline = 0,        // 离线打歌
}
