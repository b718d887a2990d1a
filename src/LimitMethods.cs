/*
 * Evaluates a configured limit group against players and the local user, and defines the types
 * that limit parsing fills. HandleLimitExec loads the group by id, sends each entry through a
 * handler table indexed by LimitId, and combines the results as OR or AND according to the group's
 * Logic value. Each handler checks its parameters and target kind, reads one value from a player,
 * the bag, the friend list or the controlled player, and compares it with LimitOperatorValue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Filled by ParseLimit. _szTxt stays null unless the limit's message text is non-empty, and
/// _CourseCounterData is set only for the course counter limit.
/// </summary>
public class LimitParseData
{
    public string _szTxt = null;
    public LIMIT_EXEC_COURSE_COUNTER _CourseCounterData = null;
}


/// <summary>
/// Course type, index and target value are read from the first three limit parameters, in that
/// order.
/// </summary>
public class LIMIT_EXEC_COURSE_COUNTER
{
    public ZenmeTec.ECourseType _eType;
    public int _iIndex;
    public int _iValue;
}


public static class LimitMethods
{
#region limit exec handlers

    /// <summary>
    /// A limit's LimitId is used directly as the index into this table, so entry order decides
    /// which id runs which check. Inserting or reordering entries remaps every configured id.
    /// HandleLimitExec skips ids of 0 or below, so index 0 is never reached from it.
    /// </summary>
    static LimitExecHandler[] LimitExec = new LimitExecHandler[] {
        HANDLE_LIMIT_EXEC_NONE,
        HANDLE_LIMIT_EXEC_ODDS,
        HANDLE_LIMIT_EXEC_PLAYER_LEVEL,
        HANDLE_LIMIT_EXEC_POPULARITY,
        HANDLE_LIMIT_EXEC_Score,
        HANDLE_LIMIT_EXEC_FRIENDSHIP,
        HANDLE_LIMIT_EXEC_RECHARGE_DIAMOND,
        HANDLE_LIMIT_EXEC_DIAMOND,
        HANDLE_LIMIT_EXEC_CONSUMPTION_DIAMOND,
        HANDLE_LIMIT_EXEC_GOLD,
        HANDLE_LIMIT_EXEC_CONSUMPTION_GOLD,
        HANDLE_LIMIT_EXEC_MALL_SCORE,
        HANDLE_LIMIT_EXEC_CONSUNPTION_MALL_SCORE,
        HANDLE_LIMIT_EXEC_ITEM,
        HANDLE_LIMIT_EXEC_RANK,
        HANDLE_LIMIT_EXEC_FRIEND_NUM,
        HANDLE_LIMIT_EXEC_SONG_SCORE,
        HANDLE_LIMIT_EXEC_SONG_GRADE,
        HANDLE_LIMIT_EXEC_SONG_UNLOCK,
        HANDLE_LIMIT_EXEC_BIND_RENREN,
        HANDLE_LIMIT_EXEC_BIND_SINA_WEIBO,
        HANDLE_LIMIT_EXEC_BIND_QQ_WEIBO,
        HANDLE_LIMIT_EXEC_FLAG,
        HANDLE_LIMIT_EXEC_8_BIT_COUNTER,
        HANDLE_LIMIT_EXEC_16_BIT_COUNTER,
        HANDLE_LIMIT_EXEC_32_BIT_COUNTER,
        HANDLE_LIMIT_EXEC_32_BIT_DAY_CIRCULATE_COUNTER,
        HANDLE_LIMIT_EXEC_32_BIT_WEEK_CIRCULATE_COUNTER,
        HANDLE_LIMIT_EXEC_RICHES,
        HANDLE_LIMIT_EXEC_COURSE,
        HANDLE_LIMIT_EXEC_COURSE_COUNTER,
    };

    /// <summary>
    /// Handlers receive the whole LimitData and read Target, Operator and VParam from it.
    /// </summary>
    public delegate bool LimitExecHandler(HandleTarget Target, LimitData Limit);

    /// <summary>
    /// 处理限制条件
    /// 
    /// iLimitGroupId==0 返回true
    /// </summary>
    public static bool HandleLimitExec(HandleTarget Target, int iLimitGroupId)
    {
        // Group id 0 means no limit, so it passes before any data is read, even with a null
        // target.
        if (iLimitGroupId == 0)
        {
            return true;    
        }

        var Value = false;
        if (Target == null || null == GlobalScriptInstanceMgr.Instance._DataLoader)
        {
            return Value;
        }

        LimitDataGroup limitDataGroup = GlobalScriptInstanceMgr.Instance._DataLoader.GetLimitDataGroup(iLimitGroupId);
        if (limitDataGroup == null || limitDataGroup.VLimitData == null)
        {
            return Value;
        }

        // An empty group, or one whose entries are all null or have ids outside 1 to
        // LimitExec.Length-1, leaves Value false. Skipped entries never change the running result.
        var count = limitDataGroup.VLimitData.Count;

        for (int i = 0; i < count; ++ i)
        {
            LimitData limit = limitDataGroup.VLimitData[i];
            if (limit == null)
            {
                continue;
            }

            if (0 >= limit.LimitId || limit.LimitId >= LimitExec.Length)
            {
                continue;
            }

            // Logic 0 is OR and stops at the first passing limit; Logic 1 is AND and stops at the
            // first failing one. For a failing level check followed by a passing gold check, Logic
            // 0 yields true, while Logic 1 stops at the level check with false.
            if (limitDataGroup.Logic == 0)
            {
                Value = LimitExec[limit.LimitId](Target, limit);
                if (Value)
                {
                    break;
                }
            }
            else if (limitDataGroup.Logic == 1)
            {
                Value = LimitExec[limit.LimitId](Target, limit);
                if (!Value)
                {
                    break;
                }
            }
            else
            {
                // Any other Logic value ends the loop at the first valid entry with Value still
                // false.
                ClientLog.Instance.LogWarningEx("The limitdataGroup's logic is error!");
                break;
            }
        }

        return Value;
    }

    #endregion

    #region limit exec methods
    /// <summary>
    /// Several handlers return a constant without reading any state. Those returning true never
    /// block an AND group, while FRIENDSHIP and RANK return false and so never satisfy an OR group
    /// on their own.
    /// </summary>
    static bool HANDLE_LIMIT_EXEC_NONE(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_ODDS(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_PLAYER_LEVEL(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        // Each player returned for Limit.Target is compared with VParam[0]. Null players are
        // skipped, and the first player that fails the comparison returns false at once.
        if (Target == null || Limit == null || Limit.VParam == null || Limit.VParam.Count == 0)
        {
            return Value;
        }

        // GetTarget turns the limit's target kind into a list of players, and a null list counts
        // as failing.
        List<DancePlayer> lDancePlayer = Target.GetTarget(Limit.Target);
        if (lDancePlayer == null)
        {
            return Value;
        }

        foreach (DancePlayer player in lDancePlayer)
        {
            if (null == player)
            {
                continue;
            }
            if (!HandleTarget.LimitOperatorValue(Limit.Operator, (int)player.Level, Limit.VParam[0].NParam))
            {
                return false;
            }
        }

        return true;
    }

    static bool HANDLE_LIMIT_EXEC_POPULARITY(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        if (Target == null || Limit == null || Limit.VParam == null || Limit.VParam.Count == 0)
        {
            return Value;
        }

        List<DancePlayer> lDancePlayer = Target.GetTarget(Limit.Target);
        if (lDancePlayer == null)
        {
            return Value;
        }

        foreach (DancePlayer player in lDancePlayer)
        {
            if (null == player)
            {
                continue;
            }
            // Popularity is compared as a long, so the parameter is widened to match it.
            if (!HandleTarget.LimitOperatorValue(Limit.Operator, player.Popularity, (long)Limit.VParam[0].NParam))
            {
                return false;
            }
        }

        return true;
    }

    static bool HANDLE_LIMIT_EXEC_Score(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        if (Target == null || Limit == null || Limit.VParam == null || Limit.VParam.Count == 0)
        {
            return Value;
        }

        List<DancePlayer> lDancePlayer = Target.GetTarget(Limit.Target);
        if (lDancePlayer == null)
        {
            return Value;
        }

        foreach (DancePlayer player in lDancePlayer)
        {
            if (null == player)
            {
                continue;
            }
            // Same loop as the level check, but it compares each player's Score.
            if (!HandleTarget.LimitOperatorValue(Limit.Operator, player.Score, Limit.VParam[0].NParam))
            {
                return false;
            }
        }

        return true;
    }

    static bool HANDLE_LIMIT_EXEC_FRIENDSHIP(HandleTarget Target, LimitData Limit)
    {
        return false;
    }

    static bool HANDLE_LIMIT_EXEC_RECHARGE_DIAMOND(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_DIAMOND(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        // Currency checks apply only to the local user, so any target other than ELT_User fails
        // without reading the bag.
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count == 0 || Limit.Target != ELimitTarget.ELT_User)
        {
            return Value;
        }

        Value = HandleTarget.LimitOperatorValue(Limit.Operator, Bag.Instance.Diamond, Limit.VParam[0].NParam);
        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_CONSUMPTION_DIAMOND(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_GOLD(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count == 0 || Limit.Target != ELimitTarget.ELT_User)
        {
            return Value;
        }

        Value = HandleTarget.LimitOperatorValue(Limit.Operator, Bag.Instance.Gold, Limit.VParam[0].NParam);
        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_CONSUMPTION_GOLD(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_MALL_SCORE(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        // Besides the user target, this check needs the player control and its ControlPlayer to
        // exist, or it fails.
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count == 0 || Limit.Target != ELimitTarget.ELT_User || 
            null == GlobalScriptInstanceMgr.Instance._PlayerControl || 
            null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            return Value;
        }

        // Mall score is read from the controlled player's Score, not from the players that
        // GetTarget would return.
        Value = HandleTarget.LimitOperatorValue(Limit.Operator, 
            GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Score, Limit.VParam[0].NParam);
        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_CONSUNPTION_MALL_SCORE(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_ITEM(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        // Needs two parameters: VParam[0] is the item id and VParam[1] is the count to compare.
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count < 2 || Limit.Target != ELimitTarget.ELT_User)
        {
            return Value;
        }

        Item item = Bag.Instance.FindItem(Limit.VParam[0].NParam);
        // An item missing from the bag counts as zero, so the comparison sees 0 instead of the
        // check failing outright.
        int iItemCount = (item != null) ? item.Count : 0;
        Value = HandleTarget.LimitOperatorValue(Limit.Operator, iItemCount, Limit.VParam[1].NParam);
        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_RANK(HandleTarget Target, LimitData Limit)
    {
        return false;
    }

    static bool HANDLE_LIMIT_EXEC_FRIEND_NUM(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count == 0 || Limit.Target != ELimitTarget.ELT_User)
        {
            return Value;
        }

        // The count comes from FriendLogicMain, so the result depends on the friend list loaded at
        // call time.
        var iFriendSize = FriendLogicMain.Instance.GetFriendsCount();

        Value = HandleTarget.LimitOperatorValue(Limit.Operator, iFriendSize, Limit.VParam[0].NParam);
        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_SONG_SCORE(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_SONG_GRADE(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_SONG_UNLOCK(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_BIND_RENREN(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_BIND_SINA_WEIBO(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_BIND_QQ_WEIBO(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_FLAG(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count < 2 || Limit.Target != ELimitTarget.ELT_User || 
            null == GlobalScriptInstanceMgr.Instance._PlayerControl)
        {
            return Value;
        }

        // VParam[0] selects the flag and VParam[1] is the expected state, where only 1 means set
        // and any other number means clear.
        bool bFlag = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag(Limit.VParam[0].NParam);
        bool bValue = (Limit.VParam[1].NParam == 1) ? true : false;

        // Only Equal and NotEuqal are handled, and any other operator leaves Value false. For a
        // set flag with VParam[1] of 0, Equal fails and NotEuqal passes.
        switch(Limit.Operator)
        {
            case ELimitOperator.ELO_Equal:
                {
                    Value = bFlag == bValue;
                    break;
                }
            case ELimitOperator.ELO_NotEuqal:
                {
                    Value = bFlag != bValue;
                    break;
                }
        }

        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_8_BIT_COUNTER(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count < 2 || Limit.Target != ELimitTarget.ELT_User || 
            null == GlobalScriptInstanceMgr.Instance._PlayerControl)
        {
            return Value;
        }

        // VParam[0] names the counter. The byte is widened to int before it is compared with
        // VParam[1], so counter values range from 0 to 255.
        byte byCounter = ControlPlayer.Get8BitCounter(Limit.VParam[0].NParam);
        Value = HandleTarget.LimitOperatorValue(Limit.Operator, (int)byCounter, Limit.VParam[1].NParam);
        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_16_BIT_COUNTER(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_32_BIT_COUNTER(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count < 2 || Limit.Target != ELimitTarget.ELT_User || 
            null == GlobalScriptInstanceMgr.Instance._PlayerControl)
        {
            return Value;
        }

        // VParam[0] selects the counter and VParam[1] is the value it is compared with.
        int iCounter = ControlPlayer.Get32BitCounter(Limit.VParam[0].NParam);
        Value = HandleTarget.LimitOperatorValue(Limit.Operator, iCounter, Limit.VParam[1].NParam);
        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_32_BIT_DAY_CIRCULATE_COUNTER(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_32_BIT_WEEK_CIRCULATE_COUNTER(HandleTarget Target, LimitData Limit)
    {
        return true;
    }


    static bool HANDLE_LIMIT_EXEC_RICHES(HandleTarget Target, LimitData Limit)
    {
        var Value = false;
        if (Limit == null || Limit.VParam == null || Limit.VParam.Count < 2 || Limit.Target != ELimitTarget.ELT_User || 
            null == GlobalScriptInstanceMgr.Instance._PlayerControl)
        {
            return Value;
        }

        Value = HandleTarget.LimitOperatorValue(Limit.Operator, GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Riches, Limit.VParam[0].NParam);
        return Value;
    }

    static bool HANDLE_LIMIT_EXEC_COURSE(HandleTarget Target, LimitData Limit)
    {
        return true;
    }

    static bool HANDLE_LIMIT_EXEC_COURSE_COUNTER(HandleTarget Target, LimitData Limit)
    {
        return true;
    }
    #endregion
}
