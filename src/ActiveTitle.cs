/// <summary>
/// 活动菜单的标题（左侧按钮 Button0..），服务器活动开关按位对应
/// </summary>
public enum ActiveTitle
{
    EActiveTitle_Notice = 0,            // 公告
    EActiveTitle_Signin,                // 每日签到
    EActiveTitle_SignInCount,           // 累计签到
    EActiveTitle_DailyDance,            // 每日抽奖
    EActiveTitle_Recharge,              // 充值有礼
    EActiveTitle_SpecialTime,           // 零点加钱
    EActiveTitle_RechargeContinue,      // 连续充值
    EActiveTitle_RechargeFirst,         // 首充
    EActiveTitle_CostIB,                // 消费
    EActiveTitle_CostCoupon,            // 消费点券
    EActiveTitle_CostFreeIB,            // 消费绑定
    EActiveTitle_Exchange,              // 兑换
    EActiveTitle_Athletics,             // 竞技
    EActiveTitle_Max,
}
