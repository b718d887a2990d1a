/// <summary>
/// 对邀请的处理，作为 bAgree 发送
/// </summary>
public enum EHandleInvite
{
    Refuse = 0,
    Agree = 1,
}
