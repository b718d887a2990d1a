/*
 * Extends Item with a reference to its BaseItem template, plus static tests over such templates
 * covering attribute flags and first-level type. Every test returns false for a null template, so
 * the result of a failed template lookup can be passed in directly.
 */
using System;

public class PropsItem : Item
{
    /// <summary>
    /// Each member's integer value is handed to CommonHeader.IsAtrribute as the attribute position
    /// to test; Max follows the last attribute.
    /// </summary>
    public enum EItemAttr
    {
        NotDel = 0, 	//不能删除
        Gift = 1,		//可以作为道具赠送
        Wrap = 2,		//可以礼物盒中
        CanUse = 3,		//可以使用
        AutoUse = 4,	//使用即自动生效
        RandGiftAutoAward = 5,//礼物盒类型随机奖励时，添加到背包中自动开箱奖励，如幸运礼包开启
        UseTarget = 6,	//使用对象 （1是自己，0是他人，如果使用对象为0则不计入自己背包）
        Broadcast = 7,	//跑马灯广播
        LeaveMsg = 8,	//留言
        OverDueDel = 9,//超过0时间的时候直接删除
        Marry = 10,
        ForDynimac = 11,  // 给动态用的
        ForTradt = 12,    // 给传统用的
        ForDynimacLover = 13,
        ForTradtLover = 14,
        GiftBoxCanPreview = 15, //礼物盒中的物品点击后可以预览
        Max
    }

    public PropsItem()
    { }

    /// <summary>
    /// Converts the enum to its integer position and checks it against the template's Attribute
    /// value through CommonHeader.IsAtrribute.
    /// </summary>
    public static bool IsAtrr( BaseItem itembase, EItemAttr eAttr )
    {
        if( null == itembase )
        {
            return false;
        }
        return CommonHeader.IsAtrribute( itembase.Attribute, ( int )eAttr );
    }

    public static bool IsVipCard( BaseItem itembase )
    {
        if( null == itembase )
        {
            return false;
        }
        if( itembase.EFirstType == ItemFirstType.ItemFirstType_VIP )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True for horn, rename, guild rename and wedding room first types; any other first type gives
    /// false.
    /// </summary>
    public static bool IsTrigger( BaseItem itembase )
    {
        if( null == itembase )
        {
            return false;
        }
        if( itembase.EFirstType == ItemFirstType.ItemFirstType_Horn )
        {
            return true;
        }
        else if( itembase.EFirstType == ItemFirstType.ItemFirstType_Rename )
        {
            return true;
        }
        else if (itembase.EFirstType == ItemFirstType.ItemFirstType_GuildRename)
        {
            return true;
        }
        else if (itembase.EFirstType == ItemFirstType.ItemFirstType_WeddingRoom)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Covers the three lottery variants: generic, female and male.
    /// </summary>
    public static bool IsLottery( BaseItem itembase )
    {
        if( null == itembase )
        {
            return false;
        }
        if( itembase.EFirstType == ItemFirstType.ItemFirstType_Lottery
            || itembase.EFirstType == ItemFirstType.ItemFirstType_LotteryFemale
            || itembase.EFirstType == ItemFirstType.ItemFirstType_LotteryMale )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Needs both conditions: a gift-box or social first type, and UseTarget equal to 0. Either
    /// type with any other UseTarget gives false.
    /// </summary>
    public static bool IsCanUseMore( BaseItem itembase )
    {
        if( null == itembase )
        {
            return false;
        }
        if( itembase.EFirstType == ItemFirstType.ItemFirstType_GiftBox || itembase.EFirstType == ItemFirstType.ItemFirstType_Social )
        {
            if( itembase.UseTarget == 0 )
            {
                return true;
            }
        }
        return false;
    }

    public BaseItem ItemBase
    {
        get
        {
            return m_BaseItem;
        }
        set
        {
            m_BaseItem = value;
        }
    }

    private BaseItem m_BaseItem;
}
