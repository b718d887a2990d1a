// 发起加好友请求的界面
public enum EAddFriendUI
{
    /// <summary>
    /// Implicit values from zero: Unused 0, FriendSearch 1, PlayStat 2.
    /// </summary>
    Unused,
    FriendSearch,
    PlayStat,
}
