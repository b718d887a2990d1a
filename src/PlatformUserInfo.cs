/// <summary>
/// 分享平台上的用户信息
/// </summary>
public struct PlatformUserInfo
{
    public int id;
    public string image;
    public string name;
}
