/// <summary>
/// 课程奖励界面显示的是当前课程还是下一课程
/// </summary>
public enum ECourseAwardUIType
{
    Current = 0,
    Next = 1,
}
