/*
 * Holds the client's team list as a singleton and keeps it in step with server sync messages.
 * Lookups scan the list in order, skip null entries and return the first match. CreateTeam works
 * as an upsert, and Recv_SyncTeamInfo calls it for each incoming team. The membership methods edit
 * a team's CharIds list in place. A sync message never removes teams that are missing from it.
 */
using System.Collections.Generic;
using ZenmeTec;

public class TeamMgr
{
    private List<TeamInfo> m_TeamLst;

    public TeamMgr()
    {
        TeamLst = new List<TeamInfo>();
    }

    /// <summary>
    /// The constructor fills TeamLst through the property, so the list is never null unless a
    /// caller assigns null.
    /// </summary>
    public static readonly TeamMgr g_Instance = new TeamMgr();

    public static TeamMgr Instace
    {
        get { return TeamMgr.g_Instance; }
    }

    /// <summary>
    /// 所有队伍的数据
    /// </summary>
    public List<TeamInfo> TeamLst
    {
        get { return m_TeamLst; }
        set { m_TeamLst = value; }
    }

    /// <summary>
    /// 创建队伍信息
    /// </summary>
    public bool CreateTeam(TeamInfo team)
    {
        if (team == null)
        {
            return false;
        }

        // Upsert by id: an existing team keeps its own object but takes the incoming CharIds list
        // by reference; otherwise the incoming object itself is stored.
        TeamInfo Newteam = GetTeamByTeamId(team.TeamId);

        //队伍存在
        if (Newteam != null)
        {
            Newteam.TeamId = team.TeamId;
            Newteam.CharIds = team.CharIds;
        }
        else
        {
            TeamLst.Add(team);
        }
        return true;
    }
    /// <summary>
    /// 解散队伍
    /// </summary>
    public bool DelTeam(byte bTeamId)
    {
        TeamInfo team = GetTeamByTeamId(bTeamId);
        if (team == null)
        {
            return false;
        }
        TeamLst.Remove(team);

        return true;
    }
    /// <summary>
    /// 增加成员
    /// </summary>
    public bool AddTeamMember(byte bTeamId, long lCharId)
    {
        TeamInfo team = GetTeamByTeamId(bTeamId);
        if (team == null)
        {
            return false;
        }
        if (team.CharIds == null)
        {
            team.CharIds = new List<long>();
        }
        // No duplicate check is made, so adding the same character twice leaves two entries, and
        // DelTeamMember removes only one per call.
        team.CharIds.Add(lCharId);
        return true;

    }
    /// <summary>
    /// 删除成员
    /// </summary>
    public bool DelTeamMember(byte bTeamId, long lCharId)
    {
        TeamInfo team = GetTeamByTeamId(bTeamId);
        if (team == null || team.CharIds == null)
        {
            return false;
        }
        // Returns true even when the character was not in the list, because the result of Remove
        // is ignored.
        team.CharIds.Remove(lCharId);

        return true;
    }

    /// <summary>
    /// 根据队伍ID获得
    /// </summary>
    public TeamInfo GetTeamByTeamId(byte bTeamId)
    {
        for (int i = 0; i < TeamLst.Count; i++)
        {
            if (TeamLst[i] == null)
                continue;
            if (TeamLst[i].TeamId == bTeamId)
            {
                return TeamLst[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 根据角色ID获得
    /// </summary>
    public TeamInfo GetTeamByCharId(long lCharId)
    {
        for (int i = 0; i < TeamLst.Count; i++)
        {
            if (TeamLst[i] == null || TeamLst[i].CharIds == null)
                continue;
            for (int j = 0; j < TeamLst[i].CharIds.Count; j++)
            {
                if (TeamLst[i].CharIds[j] == lCharId)
                {
                    return TeamLst[i];
                }
            }
        }
        return null;
    }
    /// <summary>
    /// 同步队伍信息
    /// </summary>
    public void Recv_SyncTeamInfo(SCSyncTeamInfoMsg teamMsg)
    {
        if (teamMsg == null || teamMsg.Teams == null)
        {
            return;
        }
        for (int i = 0; i < teamMsg.Teams.Count; i++)
        {
            TeamInfo team = teamMsg.Teams[i];
            if (team == null)
            {
                continue;
            }
            CreateTeam(team);
        }
        // Fires once per message after all teams are merged, even when the list held no teams.
        EventMgr.Instance.FireEvent(EEventType.MatchRoom_ShowTeamIcon);
    }

    /// <summary>
    /// 玩家点击队伍icon
    /// </summary>
    public void Send_ChangeTeam(long lCharId)
    {
        CSChangeTeamMsg csmsg = new CSChangeTeamMsg();

        // If this message type may not be sent right now, a tip box is shown instead and nothing
        // is sent.
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(csmsg.GetType())))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.MATCH_ROOM_SITDOWN, 1f);
            return;
        }

        csmsg.CharId = lCharId;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(csmsg);
    }
}
