/// <summary>
/// 签到奖励的种类
/// </summary>
public enum ActiveSignAwardType
{
    NORMAL = 0,         // 点券
    BIND_DIAMOND = 1,   // 绑定钻石
    DIAMOND = 2,        // 钻石
    ITEM = 3,           // 道具
}
