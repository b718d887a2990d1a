using UnityEngine;

/// <summary>
/// 充值结果状态定义
/// </summary>
public class TransactionStatus
{
    /// <summary>
    /// 内购充值中
    /// </summary>
    public const int Purchasing = 100000;
    /// <summary>
    /// 确认中(充值结果未知)
    /// </summary>
    public const int Checking = 200000;

    /// <summary>
    /// "充值成功"	充值成功
    /// </summary>
    public const int Scuessed = 0;
    /// <summary>
    /// "充值失败"
    /// </summary>
    public const int Failed = 1;
    /// <summary>
    /// "充值异常"	充值状态异常，由支付平台发现状态错误，需要终止该次充值
    /// </summary>
    public const int Error = 2;
}
