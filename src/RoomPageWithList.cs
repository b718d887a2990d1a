/*
 * Wraps one DanceRoomInfo for display. Most getters return a fixed default when no data is
 * wrapped. Member slots come from bits of the MemberSexInfo byte read through GetFlag: MemberCount
 * checks positions 0, 2, 4 and 6, while IsLeaderMale and IsMemberMale check odd positions.
 * RoomPage only carries a list of these wrappers.
 */
using System.Collections.Generic;
using ZenmeTec;

public class RoomInfo
{
	private DanceRoomInfo m_RoomInfo;
	/// <summary>
	/// A null argument leaves m_RoomInfo null, and IsHasData then reports false.
	/// </summary>
	public RoomInfo(DanceRoomInfo info)
	{
		if (info == null)
		{
			return;
		}
		m_RoomInfo = info;
	}

	public string RoomMemCount
	{
		get
		{
			// For example, 2 dancers, 3 watchers and a MaxWatchSize of 6 give "5/10".
			return (m_RoomInfo.CurDanceSize + m_RoomInfo.CurWatchSize).ToString() + "/" +
				(m_RoomInfo.MaxWatchSize + 4).ToString();
		}
	}

	public bool IsHasData
	{
		get
		{
			return !(null == m_RoomInfo);
		}
	}

	public int GetFlag(int nBit)
	{
		if (m_RoomInfo == null)
		{
			return 0;
		}


		int nMask = 1;
		// Positions count down from the high bit of a byte: nBit 0 gives mask 128, nBit 1 gives 64
		// and nBit 7 gives 1.
		nMask = (1 << (8 - nBit - 1));

		if ((m_RoomInfo.MemberSexInfo & nMask) == nMask)
		{
			return 1;
		}
		return 0;
	}

	public int RoomID
	{
		get
		{
			if (m_RoomInfo == null)
			{
				return 0;
			}
			return m_RoomInfo.RoomId;
		}
	}

	public bool IsLeaderMale
	{
		get
		{
			if (m_RoomInfo == null)
			{
				return true;
			}
			// Reads position 1 (mask 64); a cleared bit yields true.
			return (GetFlag(1) == 0); ;
		}
	}

	public int MemberCount
	{
		get
		{
			int nCount = 0;
			// Four passes test masks 128, 32, 8 and 2.
			for (int i = 0; i < 8; i += 2)
			{
				if (GetFlag(i) == 1)
				{
					nCount += 1;
				}
			}
			return nCount;
		}
	}

	public bool IsMemberMale(int nIndex)
	{
		// Index 0 reads position 1 (mask 64), and index 3 reads position 7 (mask 1).
		int nIdx = nIndex * 2 + 1;
		return (GetFlag(nIdx) == 0);
	}

	public string HeadIcon
	{
		get
		{
			if (m_RoomInfo == null || m_RoomInfo.LeaderBaseInfo == null)
			{
				return string.Empty;
			}
			return m_RoomInfo.LeaderBaseInfo.HeadIcon;
		}
	}

	public int Lev
	{
		get 
		{
            return m_RoomInfo.Lvl;
		}
	}

	public int MusicMode
	{
		get
		{ 
		    return m_RoomInfo.Mode; 
            
		}
	}

    public long LeaderID
    {
        get
        {
            if (m_RoomInfo == null || m_RoomInfo.LeaderBaseInfo == null)
            {
                return 0; ;
            }
            return m_RoomInfo.LeaderBaseInfo.CharId; ;
        }
    }

	public string Name
	{
		get
		{
			// Without leader data this returns empty even when a Title exists.
			if (m_RoomInfo == null || m_RoomInfo.LeaderBaseInfo == null)
			{
				return string.Empty;
			}
			if (!string.IsNullOrEmpty(m_RoomInfo.Title))
			{
				return m_RoomInfo.Title;
			}

			return m_RoomInfo.LeaderBaseInfo.Name;
		}
	}

	public byte Lock
	{
		get
		{
			if (m_RoomInfo == null)
			{
				// With no data wrapped, Lock reports 1.
				return 1;
			}
			return m_RoomInfo.LockState;
		}
	}

	public bool bWedding
	{
		get
		{
			if (m_RoomInfo == null)
			{
				return false;
			}
			return m_RoomInfo.RoomType == CreateRoomType.WEDDING;
		}
	}

	public bool IsPassMode
	{
		get
		{
			if (m_RoomInfo == null)
			{
				return false;
			}
            return m_RoomInfo.RoomType == CreateRoomType.CHAPTER;
		}
	}

	public int ChapterId
	{
		get
		{
			if (m_RoomInfo == null)
			{
				return 0;
			}
			return m_RoomInfo.ChapterId;
		}
	}

    public PlayerBaseInfo basePlayerInfo
	{
		get
		{
			if (m_RoomInfo == null)
			{
				return null;
			}
			return m_RoomInfo.LeaderBaseInfo; 
		}
	}

	public int VipLev
	{
		get
		{
            if (m_RoomInfo == null || m_RoomInfo.LeaderBaseInfo == null)
			{
				return 0;
			}
			return m_RoomInfo.LeaderBaseInfo.VipLevel;
		}
	}

	public int PopoLev
	{
		get
		{
            if (m_RoomInfo == null || m_RoomInfo.LeaderBaseInfo == null)
			{
				return 0;
			}
			return m_RoomInfo.LeaderBaseInfo.PopLevel;
		}
	}

	public bool IsWaiting
	{
		get
		{
			if (m_RoomInfo == null)
			{
				return false;
			}
			return m_RoomInfo.State == RoomState.WAIT;
		}
	}

    
}

/// <summary>
/// Exposes its mutable list directly, so callers fill and edit it in place.
/// </summary>
public class RoomPage
{
    private List<RoomInfo> m_lstRoomInfo = new List<RoomInfo>();  

    public RoomPage()
    {
    }

    public List<RoomInfo> RoomInfoList
    {
        get
        {
            return m_lstRoomInfo;
        }
    }

}
