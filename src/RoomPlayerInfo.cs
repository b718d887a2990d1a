/*
 * Pairs one room member's server record, RoomMemberInfo, with the DancePlayer shown for it. The
 * member's ready status is read and written through the record's PrepareStatus byte, cast to and
 * from ERoomPlayerStatus. The local player reuses the controlled player object, while other
 * members get their own objects, created and deleted here.
 */
using UnityEngine;
using ZenmeTec;

public class RoomPlayerInfo
{
    public enum ERoomPlayerStatus
    {
		None     = 0,
        ReadyOK  = 1,
        Download = 2,
        Dancing  = 3,
        Max      = 4
    }

    private DancePlayer m_Player;
    public DancePlayer Player
    {
        get { return m_Player; }
        set { m_Player = value; }
    }

    private RoomMemberInfo m_MemInfo;
    public RoomMemberInfo MemInfo
    {
        get { return m_MemInfo; }
        set { m_MemInfo = value; }
    }

    /// <summary>
    /// Another member's object and music data are removed. The local player's object is kept, and
    /// is only hidden when the room state is Max.
    /// </summary>
    public void Clear()
    {
        if (null != Player)
        {
            if (Player.CharId != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
            {
                GlobalScriptInstanceMgr.Instance._MusicMain.ClearPlayerData(Player.CharId);
                GlobalScriptInstanceMgr.Instance._PlayerControl.DeletePlayerObject(Player);
            }
            else
            {
                if (MatchRoom.Instance.RoomState == MatchRoom.ERoomState.Max)
                {
                    GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Visiable(false);
                }
            }
        }

        Player = null;
        MemInfo = null;
        SetStatus(ERoomPlayerStatus.None);
    }

    /// <summary>
    /// Returns true only when a new object was created for another member, which the caller then
    /// has to bind. It returns false when there is no member info, when a player is already set, or
    /// for the local player.
    /// </summary>
    public bool CreatePlayer()
    {
        bool bNeedBind = false;

        if (null == m_MemInfo)
        {
            return false;
        }

        if (null != m_Player)
        {
            return false;
        }

        if (IsSelf())
        {
            m_Player = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer;
            m_Player.Visiable(true);
        }
        else
        {
            m_Player = GlobalScriptInstanceMgr.Instance._PlayerControl.CreateRoomPlayer(m_MemInfo);
            bNeedBind = true;
        }

        return bNeedBind;
    }

    /// <summary>
    /// An empty slot, with no player or no member info, counts as ready so it does not hold up the
    /// room. Otherwise ready means PrepareStatus 1, which is ReadyOK.
    /// </summary>
    public bool IsReady()
    {
        if (null == m_Player || null == m_MemInfo)
        {
            return true;
        }

        return 1 == m_MemInfo.PrepareStatus;
    }

    public ERoomPlayerStatus Status
    {
        // Unlike SetStatus, this reads m_MemInfo without a null check, so member info must be set
        // first.
        get { return (ERoomPlayerStatus)m_MemInfo.PrepareStatus; }
    }

    public void SetStatus(ERoomPlayerStatus eStatus)
    {
        if (null == m_MemInfo)
        {
            return;
        }
        m_MemInfo.PrepareStatus = (byte)eStatus;
    }

    public bool IsSelf()
    {
        if (null == m_MemInfo)
        {
            return false;
        }

        return m_MemInfo.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
    }
}
