using UnityEngine;
using ZenmeTec;

/* 头部玩家信心
 * 头像
 * VIP头像特效
 * VIP拥有者名称
 * VIP名称背景动画
 * 当前分值
 * 离线图片
 * 玩家编号
 */
public class AthleticsPlayerInfo
{
    //玩家层
    public GameObject MainObj;
    //头像;
    public UITexture Icon;
    //当前分数
    public UILabel Score;
    //离线图片
    public GameObject Offline;
    //当前玩家唯一标识
    public long CharId;

    //VIP头像特效
    public VipHeadIcon vipHead;

    //拥有者名称
    public VipName vipName;

    //显示玩家属性
    public UIPlayerTitle PlayerTitle;
}
