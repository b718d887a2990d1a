/*
 * The players an effect (func) or limit applies to: the player who acts (the user) and the players
 * acted on (the targets). GetTarget picks from them by a limit's target kind, and
 * LimitOperatorValue compares a value with a limit parameter.
 */
using System.Collections.Generic;

public class HandleTarget
{
    private DancePlayer m_User;
    private List<DancePlayer> m_lstTarget = new List<DancePlayer>();

    /// <summary>
    /// params lets callers pass any number of targets. A null array leaves the list empty. The
    /// players are copied into the list, so later changes to the array do not reach it.
    /// </summary>
    public HandleTarget(DancePlayer user, params DancePlayer[] targets)
    {
        m_User = user;
        if (targets != null)
        {
            m_lstTarget.AddRange(targets);
        }
    }

    /// <summary>
    /// Converts the list to an array to reuse the params constructor. A null list means no targets.
    /// </summary>
    public HandleTarget(DancePlayer user, List<DancePlayer> targets)
        : this(user, targets == null ? null : targets.ToArray())
    {
    }

    /// <summary>
    /// Builds a new list on each call. It returns null only for a target kind the switch does not
    /// handle.
    /// </summary>
    public List<DancePlayer> GetTarget(ELimitTarget eTarget)
    {
        List<DancePlayer> lstPlayer = new List<DancePlayer>();
        switch (eTarget)
        {
            case ELimitTarget.ELT_Target:
                lstPlayer.AddRange(m_lstTarget);
                break;
            case ELimitTarget.ELT_User:
                lstPlayer.Add(m_User);
                break;
            case ELimitTarget.ELT_All:
                // The user comes first. If the user is also among the targets, the user appears
                // twice.
                lstPlayer.Add(m_User);
                lstPlayer.AddRange(m_lstTarget);
                break;
            case ELimitTarget.ELT_ExceptMe:
                // Compares by reference and removes only the user from the targets.
                lstPlayer.AddRange(m_lstTarget.FindAll(p => p != m_User));
                break;
            case ELimitTarget.ELT_Random:
            case ELimitTarget.ELT_RandomExceptMe:
                // Copies the targets so the pool can change without touching m_lstTarget.
                List<DancePlayer> lstPool = new List<DancePlayer>(m_lstTarget);
                if (eTarget == ELimitTarget.ELT_Random)
                {
                    lstPool.Add(m_User);
                }
                else
                {
                    lstPool.RemoveAll(p => p == m_User);
                }
                if (lstPool.Count > 0)
                {
                    // The int overload of Random.Range excludes its maximum, so with 3 players the
                    // index is 0, 1 or 2. An empty pool gives an empty list, not null.
                    lstPlayer.Add(lstPool[UnityEngine.Random.Range(0, lstPool.Count)]);
                }
                break;
            default:
                return null;
        }
        return lstPlayer;
    }

    public static bool LimitOperatorValue(ELimitOperator eOperator, long lValue, long lLimit)
    {
        switch (eOperator)
        {
            case ELimitOperator.ELO_Equal:
                return lValue == lLimit;
            case ELimitOperator.ELO_NotEuqal:
                return lValue != lLimit;
            case ELimitOperator.ELO_MoreThan:
                return lValue > lLimit;
            case ELimitOperator.ELO_LessThan:
                return lValue < lLimit;
            case ELimitOperator.ELO_MoreThanEuqal:
                return lValue >= lLimit;
            case ELimitOperator.ELO_LessThanEuqal:
                return lValue <= lLimit;
        }
        // Any operator not listed compares as false.
        return false;
    }
}
