/*
 * Maps tutorial ids to the level that opens them: TransformationData empties the map, and
 * findLevelByTutoID gives the stored level or -1 when the id has none.
 */
using System.Collections.Generic;

/// <summary>
/// 等级开放的新手引导：引导ID到开放等级。客户端配置里没有这份数据，
/// 表为空时所有引导不受等级限制（findLevelByTutoID 返回 -1）。
/// </summary>
public class LevelUpLogic
{
    private static readonly LevelUpLogic s_Instance = new LevelUpLogic();
    public static LevelUpLogic Instance
    {
        get { return s_Instance; }
    }

    private Dictionary<int, int> m_mapTutoLevel = new Dictionary<int, int>();

    // 登录后整理等级开放数据
    public void TransformationData()
    {
        m_mapTutoLevel.Clear();
    }

    // 角色升级
    public void DealLevelUp()
    {
    }

    // 界面创建完成后按等级处理界面上的开放项
    public void DealLevlUpOperation(string strUIRoot)
    {
    }

    public int findLevelByTutoID(int nTutoId)
    {
        int nLevel = -1;
        // A miss sets nLevel to 0, so this return is what gives -1 rather than level 0.
        if (!m_mapTutoLevel.TryGetValue(nTutoId, out nLevel))
        {
            return -1;
        }
        return nLevel;
    }
}
