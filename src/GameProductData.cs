using System;


/// <summary>
/// 充值记录本地存储物品信息
/// </summary>
[System.Serializable]
public class GameProductData
{
    /// <summary>
    /// 产品ID
    /// </summary>
    public string productIdentifier;

    /// <summary>
    /// 商品图标名称
    /// </summary>
    public string icon;
    /// <summary>
    /// 商品名称
    /// </summary>
    public string name;
    /// <summary>
    /// 商品描述
    /// </summary>
    public string desc;
    /// <summary>
    /// 增加数量
    /// </summary>
    public int nChangeCount;
    /// <summary>
    /// 价格
    /// </summary>
    public string price;
    /// <summary>
    /// 币种符号
    /// </summary>
    public string symbol;


}
