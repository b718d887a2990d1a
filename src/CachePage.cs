/*
 * Holds RoomInfo wrappers built from a DanceRoomInfo list. SetCachePage empties the cache and then
 * wraps each non-null entry in order, and the other members read the result by count, by index or
 * as the whole list.
 */
using System.Collections.Generic;

public class CachePage
{
	private List<RoomInfo> m_lstRoom = new List<RoomInfo>();
	public CachePage() { }

	public void SetCachePage(List<ZenmeTec.DanceRoomInfo> RoomInfos)
	{
		// Clear runs before the null check, so passing null still leaves the page empty.
		Clear();
		if (RoomInfos == null || m_lstRoom == null)
		{
			return;
		}


		for (int i = 0; i < RoomInfos.Count; ++i)
		{
			if (RoomInfos[i] == null)
			{
				continue;
			}

			m_lstRoom.Add(new RoomInfo(RoomInfos[i]));
		}
	}

	public int RoomCount
	{
		get
		{
			if (m_lstRoom == null)
			{
				return 0;
			}
			return m_lstRoom.Count;
		}
	}

	public RoomInfo GetRoomInfoByIndex(int nIndex)
	{
		// An out-of-range index returns null instead of throwing.
		if (nIndex < 0 || nIndex >= m_lstRoom.Count)
		{
			return null;
		}

		return m_lstRoom[nIndex];
	}

	public List<RoomInfo> LstRoomInfo
	{
		get
		{
			// Returns the live list, so changes made by callers alter the cache itself.
			return m_lstRoom;
		}
	}


    public void Clear()
	{
		if (m_lstRoom == null)
		{
			return;
		}
		m_lstRoom.Clear();
	}
}
