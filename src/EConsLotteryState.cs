/// <summary>
/// 星座抽奖转盘的状态
/// </summary>
public enum EConsLotteryState
{
    ELotteryState_None = 0,     // 未打开
    ELotteryState_Init,         // 打开后随机转圈
    ELotteryState_Roll,         // 盘子转动
    ELotteryState_ShowGift,     // 显示礼物
}
