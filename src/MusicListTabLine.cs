/*
 * Holds one music catalogue row, converts it to and from Thrift protocol fields, and answers
 * queries over its per-mode difficulty lists. Each public property setter records a flag in
 * __isset, Read fills the row through those setters as fields arrive by ID, and Write emits only
 * fields whose flag is set, plus a non-null check for strings and lists. The difficulty lists are
 * indexed by the integer value of EMusicLevel. The IsXHaveLevel checks treat a display time of "0"
 * as an absent chart, maxModeLevel builds on them to find the hardest present level, and the star
 * and time getters use it when asked for EMusicLevel_Max. The mode dispatchers route EDanceMode
 * values to the matching list, and modes without a case fall back to false, -1 or EMusicLevel_Max.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Thrift struct for one catalogue row. Implementing TBase lets Thrift protocols read and write it,
/// and [Serializable] lets the runtime serialize its fields, including the __isset flags.
/// </summary>
[Serializable]
public class MusicListTabLine : TBase
{
	/// <summary>
	/// Backing fields hold values only. Whether a value counts as present is tracked separately in
	/// __isset, so a zero or default here may mean either unset or explicitly set.
	/// </summary>
	private short _m_wId;
	private int _Lock;
	private int _UnLock;
	private int _Tariff;
	private short _nPri;
	private bool _m_bNewFlag;
	private string _m_szName;
	private string _m_szSinger;
	private string _m_szAlbum;
	private string _m_szStyle;
	private EMusicType _m_sFilter;
	private string _m_szDisplayBPM;
	private string _m_PrefabsName;
	private string _m_szCover;
	private string _m_szThumbCoverAtlas;
	private string _m_szThumbCoverSprite;
	private string _m_szCoverName;
	private string _m_szMusicNameSprite;
	private string _m_szSingerNameSprite;
	private string _m_szAlbumNameSprite;
	private int _m_nPreviewOffset;
	/// <summary>
	/// Per-difficulty chart lists. Each is indexed by the integer value of an EMusicLevel, so entry
	/// positions must follow the enum order for the getters and IsXHaveLevel checks to pick the
	/// right chart.
	/// </summary>
	private List<MusicLevelInfo> _m_sTrd2LevelInfo;
	private List<MusicLevelInfo> _m_sTrd4LevelInfo;
	private List<MusicLevelInfo> _m_sDynLevelInfo;
	private List<int> _DanceSoloPreferred;
	private List<int> _DanceSoloExclude;
	private int _offlineHideflag;
	private List<MusicLevelInfo> _LvsTraLevelInfo;
	private List<MusicLevelInfo> _LvsDynLevelInfo;

	/// <summary>
	/// Presence flags consulted by Write. They are set only through the property setters, including
	/// those Read calls, and nothing in this class clears them once set.
	/// </summary>
	public Isset __isset;
	/// <summary>
	/// One flag per field, each defaulting to false. Because this is a struct, copying __isset
	/// copies the flags rather than sharing them.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool m_wId;
		public bool Lock;
		public bool UnLock;
		public bool Tariff;
		public bool nPri;
		public bool m_bNewFlag;
		public bool m_szName;
		public bool m_szSinger;
		public bool m_szAlbum;
		public bool m_szStyle;
		public bool m_sFilter;
		public bool m_szDisplayBPM;
		public bool m_PrefabsName;
		public bool m_szCover;
		public bool m_szThumbCoverAtlas;
		public bool m_szThumbCoverSprite;
		public bool m_szCoverName;
		public bool m_szMusicNameSprite;
		public bool m_szSingerNameSprite;
		public bool m_szAlbumNameSprite;
		public bool m_nPreviewOffset;
		public bool m_sTrd2LevelInfo;
		public bool m_sTrd4LevelInfo;
		public bool m_sDynLevelInfo;
		public bool DanceSoloPreferred;
		public bool DanceSoloExclude;
		public bool offlineHideflag;
		public bool LvsTraLevelInfo;
		public bool LvsDynLevelInfo;
	}

	/// <summary>
	/// Leaves every field at its default and every presence flag false, so Write on a fresh
	/// instance emits only the struct framing and the stop marker.
	/// </summary>
	public MusicListTabLine() {
	}
    /// <summary>
    /// Returns the star level of a traditional chart. EMusicLevel_Max is first replaced by the
    /// hardest present level from maxModeLevel. The list must be non-null and hold an entry at the
    /// resulting index, or the List indexer throws.
    /// </summary>
    public int GetTrd2StarLevel(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_TRADITIONAL);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return M_sTrd2LevelInfo[(int)level].M_nStarLevel;
    }

    /// <summary>
    /// Same lookup as GetTrd2StarLevel, but returns the chart's display time string instead of its
    /// star level.
    /// </summary>
    public string GetTrd2DisplayTime(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_TRADITIONAL);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return M_sTrd2LevelInfo[(int)level].M_szDisplayTime;
    }

    /// <summary>
    /// Star level from the Trd4 list. A request for EMusicLevel_Max is resolved through
    /// maxModeLevel before the index is used.
    /// </summary>
    public int GetTrd4StarLevel(EMusicLevel level)
    {
        if (level==EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_TRADITIONAL);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return M_sTrd4LevelInfo[(int)level].M_nStarLevel;
    }

    /// <summary>
    /// Display time from the Trd4 list, with the same EMusicLevel_Max resolution as
    /// GetTrd4StarLevel.
    /// </summary>
    public string GetTrd4DisplayTime(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_TRADITIONAL);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return M_sTrd4LevelInfo[(int)level].M_szDisplayTime;
    }
    /// <summary>
    /// Dynamic-mode star level. EMusicLevel_Max resolves to the hardest dynamic chart whose display
    /// time is not "0".
    /// </summary>
    public int GetDynStarLevel(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_DYNAMIC);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return M_sDynLevelInfo[(int)level].M_nStarLevel;
    }

    /// <summary>
    /// Dynamic-mode display time, resolved the same way as GetDynStarLevel.
    /// </summary>
    public string GetDynDisplayTime(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_DYNAMIC);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return M_sDynLevelInfo[(int)level].M_szDisplayTime;
    }

    /// <summary>
    /// Lovers traditional star level, read from LvsTraLevelInfo after resolving EMusicLevel_Max for
    /// that mode.
    /// </summary>
    public int GetLvsTrdStarLevel(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return LvsTraLevelInfo[(int)level].M_nStarLevel;
    }

    /// <summary>
    /// Lovers traditional display time from LvsTraLevelInfo, resolved the same way.
    /// </summary>
    public string GetLvsTrdDisplayTime(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return LvsTraLevelInfo[(int)level].M_szDisplayTime;
    }


    /// <summary>
    /// Lovers dynamic star level from LvsDynLevelInfo after resolving EMusicLevel_Max for that
    /// mode.
    /// </summary>
    public int GetLvsDynStarLevel(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_LOVERS_DYNAMIC);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return LvsDynLevelInfo[(int)level].M_nStarLevel;
    }

    /// <summary>
    /// Lovers dynamic display time from LvsDynLevelInfo, resolved the same way.
    /// </summary>
    public string GetLvsDynDisplayTime(EMusicLevel level)
    {
        if (level == EMusicLevel.EMusicLevel_Max)
            level = maxModeLevel(EDanceMode.DANCE_MODE_LOVERS_DYNAMIC);
        if (level == EMusicLevel.EMusicLevel_Max) level = EMusicLevel.EMusicLevel_Easy;
        return LvsDynLevelInfo[(int)level].M_szDisplayTime;
    }

    /// <summary>
    /// A chart counts as present unless its display time is exactly the string "0". A null display
    /// time compares unequal and so counts as present. No EMusicLevel_Max handling happens here,
    /// and the list must already hold an entry at this index.
    /// </summary>
    public bool IsTrd2HaveLevel(EMusicLevel level)
    {
        return (M_sTrd2LevelInfo[(int)level].M_szDisplayTime != "0");
    }

    /// <summary>
    /// Presence test on the Trd4 list, using the same "0" rule as IsTrd2HaveLevel.
    /// </summary>
    public bool IsTrd4HaveLevel(EMusicLevel level)
    {
        return (M_sTrd4LevelInfo[(int)level].M_szDisplayTime != "0");
    }

    /// <summary>
    /// Presence test on the dynamic list, using the same "0" rule.
    /// </summary>
    public bool IsDynHaveLevel(EMusicLevel level)
    {
        return (M_sDynLevelInfo[(int)level].M_szDisplayTime != "0");
    }

    /// <summary>
    /// Presence test on the lovers traditional list, using the same "0" rule.
    /// </summary>
    public bool IsLvsTrdHaveLevel(EMusicLevel level)
    {
        return (LvsTraLevelInfo[(int)level].M_szDisplayTime != "0");
    }

    /// <summary>
    /// Presence test on the lovers dynamic list, using the same "0" rule.
    /// </summary>
    public bool IsLvsDynHaveLevel(EMusicLevel level)
    {
        return (LvsDynLevelInfo[(int)level].M_szDisplayTime != "0");
    }
    // 对应难度是否存在数据,
    public bool IsHaveLevel(EDanceMode eMode, EMusicLevel eLevel)
    {
        // Only the four listed modes are answered, and any other EDanceMode leaves hasData false.
        // The traditional mode reads the Trd2 list and never Trd4.
        bool hasData = false;
        switch (eMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                hasData = IsDynHaveLevel(eLevel);
                break;

            case EDanceMode.DANCE_MODE_TRADITIONAL:
                hasData = IsTrd2HaveLevel(eLevel);
                break;

            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                hasData = IsLvsTrdHaveLevel(eLevel);
                break;

            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                hasData = IsLvsDynHaveLevel(eLevel);
                break;
        }
        return hasData;
    }
    /// <summary>
    /// Walks the chosen mode's list from Crazy down through Hard, Normal and Easy, and returns the
    /// first level whose chart is present. For example, if the dynamic list has display time "0" at
    /// Crazy but another value at Hard, DANCE_MODE_DYNAMIC yields EMusicLevel_Hard without checking
    /// Normal or Easy.
    /// </summary>
    public EMusicLevel maxModeLevel(EDanceMode eMode)
    {
        switch (eMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                {
                    if (IsDynHaveLevel(EMusicLevel.EMusicLevel_Crazy))
                        return EMusicLevel.EMusicLevel_Crazy;
                    else if (IsDynHaveLevel(EMusicLevel.EMusicLevel_Hard))
                        return EMusicLevel.EMusicLevel_Hard;
                    else if (IsDynHaveLevel(EMusicLevel.EMusicLevel_Normal))
                        return EMusicLevel.EMusicLevel_Normal;
                    else if (IsDynHaveLevel(EMusicLevel.EMusicLevel_Easy))
                        return EMusicLevel.EMusicLevel_Easy;
                }
                // Reached only when none of the four levels is present, so control falls to the
                // shared EMusicLevel_Max return.
                break;

            case EDanceMode.DANCE_MODE_TRADITIONAL:
                {
                    if (IsTrd2HaveLevel(EMusicLevel.EMusicLevel_Crazy))
                        return EMusicLevel.EMusicLevel_Crazy;
                    else if (IsTrd2HaveLevel(EMusicLevel.EMusicLevel_Hard))
                        return EMusicLevel.EMusicLevel_Hard;
                    else if (IsTrd2HaveLevel(EMusicLevel.EMusicLevel_Normal))
                        return EMusicLevel.EMusicLevel_Normal;
                    else if (IsTrd2HaveLevel(EMusicLevel.EMusicLevel_Easy))
                        return EMusicLevel.EMusicLevel_Easy;
                }
                break;
            // Lovers modes use their own lists, so a song can have lovers charts at different
            // levels from its solo ones.
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                {
                    if (IsLvsDynHaveLevel(EMusicLevel.EMusicLevel_Crazy))
                        return EMusicLevel.EMusicLevel_Crazy;
                    else if (IsLvsDynHaveLevel(EMusicLevel.EMusicLevel_Hard))
                        return EMusicLevel.EMusicLevel_Hard;
                    else if (IsLvsDynHaveLevel(EMusicLevel.EMusicLevel_Normal))
                        return EMusicLevel.EMusicLevel_Normal;
                    else if (IsLvsDynHaveLevel(EMusicLevel.EMusicLevel_Easy))
                        return EMusicLevel.EMusicLevel_Easy;
                }
                break;
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                {

                    if (IsLvsTrdHaveLevel(EMusicLevel.EMusicLevel_Crazy))
                        return EMusicLevel.EMusicLevel_Crazy;
                    else if (IsLvsTrdHaveLevel(EMusicLevel.EMusicLevel_Hard))
                        return EMusicLevel.EMusicLevel_Hard;
                    else if (IsLvsTrdHaveLevel(EMusicLevel.EMusicLevel_Normal))
                        return EMusicLevel.EMusicLevel_Normal;
                    else if (IsLvsTrdHaveLevel(EMusicLevel.EMusicLevel_Easy))
                        return EMusicLevel.EMusicLevel_Easy;
                }
                break;
        }
        // EMusicLevel_Max doubles as the not-found result, both for a mode with no present chart
        // and for a mode without a case. A getter asked for EMusicLevel_Max then falls back to
        // the Easy entry of its list.
        return EMusicLevel.EMusicLevel_Max;
    }
    /// <summary>
    /// Routes a mode to its star getter, which also handles EMusicLevel_Max. There is no Trd4
    /// branch, so callers needing that list must call GetTrd4StarLevel directly.
    /// </summary>
    public int GetStarLev(EDanceMode eMode, EMusicLevel eDifficulty)
    {
        switch (eMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                return GetDynStarLevel(eDifficulty);

            case EDanceMode.DANCE_MODE_TRADITIONAL:
                return GetTrd2StarLevel(eDifficulty);
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                return GetLvsDynStarLevel(eDifficulty);

            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                return GetLvsTrdStarLevel(eDifficulty);
                
        }
        // Sentinel for any mode without a case above. It is returned before any list is touched.
        return -1;
    }
    /// <summary>
    /// Reports whether a mode has any chart by probing list indices 0 through 3 and stopping at the
    /// first present one. Each list needs entries up to the first present index, and all four
    /// entries if none is present. Modes without a case return false.
    /// </summary>
    public bool IsHaveMusicData(EDanceMode eMode)
    {
        bool hasData = false;
        switch (eMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                // The loop bound 4 covers exactly four indices, so entries past index 3 are never
                // checked.
                for (int i = 0; i < 4; ++i)
                {
                    if (IsDynHaveLevel((EMusicLevel)i))
                    {
                        hasData = true;
                        break;
                    }
                }
                // Each case returns directly, so the final return below is reached only for modes
                // without a case.
                return hasData;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
                for (int i = 0; i < 4; ++i)
                {
                    if (IsTrd2HaveLevel((EMusicLevel)i))
                    {
                        hasData = true;
                        break;
                    }
                }
                return hasData;
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                for (int i = 0; i < 4; ++i)
                {
                    if (IsLvsDynHaveLevel((EMusicLevel)i))
                    {
                        hasData = true;
                        break;
                    }
                }
                return hasData; 
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                for (int i = 0; i < 4; ++i)
                {
                    if (IsLvsTrdHaveLevel((EMusicLevel)i))
                    {
                        hasData = true;
                        break;
                    }
                }
                return hasData;

        }
        return hasData;
    }

/// <summary>
/// Every setter marks its flag before storing, even when the new value equals the old one or is
/// null. That flag, not the value, is what Write tests.
/// </summary>
public short M_wId
{
	get {
		return this._m_wId;
	}
	set {
		__isset.m_wId = true;
		this._m_wId = value;
	}
}

public int Lock
{
	get {
		return this._Lock;
	}
	set {
		__isset.Lock = true;
		this._Lock = value;
	}
}

public int UnLock
{
	get {
		return this._UnLock;
	}
	set {
		__isset.UnLock = true;
		this._UnLock = value;
	}
}

public int Tariff
{
	get {
		return this._Tariff;
	}
	set {
		__isset.Tariff = true;
		this._Tariff = value;
	}
}

public short NPri
{
	get {
		return this._nPri;
	}
	set {
		__isset.nPri = true;
		this._nPri = value;
	}
}

public bool M_bNewFlag
{
	get {
		return this._m_bNewFlag;
	}
	set {
		__isset.m_bNewFlag = true;
		this._m_bNewFlag = value;
	}
}

/// <summary>
/// Setting null still marks the flag, but Write also checks for null and omits the field in that
/// case.
/// </summary>
public string M_szName
{
	get {
		return this._m_szName;
	}
	set {
		__isset.m_szName = true;
		this._m_szName = value;
	}
}

public string M_szSinger
{
	get {
		return this._m_szSinger;
	}
	set {
		__isset.m_szSinger = true;
		this._m_szSinger = value;
	}
}

public string M_szAlbum
{
	get {
		return this._m_szAlbum;
	}
	set {
		__isset.m_szAlbum = true;
		this._m_szAlbum = value;
	}
}

public string M_szStyle
{
	get {
		return this._m_szStyle;
	}
	set {
		__isset.m_szStyle = true;
		this._m_szStyle = value;
	}
}

/// <summary>
/// The enum is stored as a plain int on the wire, under field ID 11.
/// </summary>
public EMusicType M_sFilter
{
	get {
		return this._m_sFilter;
	}
	set {
		__isset.m_sFilter = true;
		this._m_sFilter = value;
	}
}

public string M_szDisplayBPM
{
	get {
		return this._m_szDisplayBPM;
	}
	set {
		__isset.m_szDisplayBPM = true;
		this._m_szDisplayBPM = value;
	}
}

public string M_PrefabsName
{
	get {
		return this._m_PrefabsName;
	}
	set {
		__isset.m_PrefabsName = true;
		this._m_PrefabsName = value;
	}
}

public string M_szCover
{
	get {
		return this._m_szCover;
	}
	set {
		__isset.m_szCover = true;
		this._m_szCover = value;
	}
}

public string M_szThumbCoverAtlas
{
	get {
		return this._m_szThumbCoverAtlas;
	}
	set {
		__isset.m_szThumbCoverAtlas = true;
		this._m_szThumbCoverAtlas = value;
	}
}

public string M_szThumbCoverSprite
{
	get {
		return this._m_szThumbCoverSprite;
	}
	set {
		__isset.m_szThumbCoverSprite = true;
		this._m_szThumbCoverSprite = value;
	}
}

public string M_szCoverName
{
	get {
		return this._m_szCoverName;
	}
	set {
		__isset.m_szCoverName = true;
		this._m_szCoverName = value;
	}
}

public string M_szMusicNameSprite
{
	get {
		return this._m_szMusicNameSprite;
	}
	set {
		__isset.m_szMusicNameSprite = true;
		this._m_szMusicNameSprite = value;
	}
}

public string M_szSingerNameSprite
{
	get {
		return this._m_szSingerNameSprite;
	}
	set {
		__isset.m_szSingerNameSprite = true;
		this._m_szSingerNameSprite = value;
	}
}

public string M_szAlbumNameSprite
{
	get {
		return this._m_szAlbumNameSprite;
	}
	set {
		__isset.m_szAlbumNameSprite = true;
		this._m_szAlbumNameSprite = value;
	}
}

/// <summary>
/// Written as I32 under field ID 21 whenever flagged, including a value of zero.
/// </summary>
public int M_nPreviewOffset
{
	get {
		return this._m_nPreviewOffset;
	}
	set {
		__isset.m_nPreviewOffset = true;
		this._m_nPreviewOffset = value;
	}
}

/// <summary>
/// Read replaces this list with a fresh one each time field 22 arrives. Assigning a list here
/// stores the caller's instance, so later changes the caller makes to it appear in Write.
/// </summary>
public List<MusicLevelInfo> M_sTrd2LevelInfo
{
	get {
		return this._m_sTrd2LevelInfo;
	}
	set {
		__isset.m_sTrd2LevelInfo = true;
		this._m_sTrd2LevelInfo = value;
	}
}

public List<MusicLevelInfo> M_sTrd4LevelInfo
{
	get {
		return this._m_sTrd4LevelInfo;
	}
	set {
		__isset.m_sTrd4LevelInfo = true;
		this._m_sTrd4LevelInfo = value;
	}
}

public List<MusicLevelInfo> M_sDynLevelInfo
{
	get {
		return this._m_sDynLevelInfo;
	}
	set {
		__isset.m_sDynLevelInfo = true;
		this._m_sDynLevelInfo = value;
	}
}

/// <summary>
/// Integer list under field ID 26, written and read element by element as I32.
/// </summary>
public List<int> DanceSoloPreferred
{
	get {
		return this._DanceSoloPreferred;
	}
	set {
		__isset.DanceSoloPreferred = true;
		this._DanceSoloPreferred = value;
	}
}

public List<int> DanceSoloExclude
{
	get {
		return this._DanceSoloExclude;
	}
	set {
		__isset.DanceSoloExclude = true;
		this._DanceSoloExclude = value;
	}
}

/// <summary>
/// Int under field ID 28, which is written whenever flagged, including zero.
/// </summary>
public int OfflineHideflag
{
	get {
		return this._offlineHideflag;
	}
	set {
		__isset.offlineHideflag = true;
		this._offlineHideflag = value;
	}
}

public List<MusicLevelInfo> LvsTraLevelInfo
{
	get {
		return this._LvsTraLevelInfo;
	}
	set {
		__isset.LvsTraLevelInfo = true;
		this._LvsTraLevelInfo = value;
	}
}

public List<MusicLevelInfo> LvsDynLevelInfo
{
	get {
		return this._LvsDynLevelInfo;
	}
	set {
		__isset.LvsDynLevelInfo = true;
		this._LvsDynLevelInfo = value;
	}
}

	/// <summary>
	/// Reads fields until the protocol returns a Stop field, dispatching on the field ID. A known
	/// ID with an unexpected wire type, and any unknown ID, is passed to TProtocolUtil.Skip so the
	/// rest of the stream stays aligned. Fields absent from the stream keep their current values
	/// and flags, so reading into a reused instance can leave earlier data in place.
	/// </summary>
	public void Read (TProtocol iprot)
	{
		TField field;

		iprot.ReadStructBegin();

		while (true)
		{
			field = iprot.ReadFieldBegin();
			// Stop marks the end of this struct. ReadFieldEnd is not called for it, which matches
			// Write ending with WriteFieldStop.
			if (field.Type == TType.Stop) { 
				break;
			}

			switch (field.ID)
			{
				case 1:
					if (field.Type == TType.I16) {
						// Assigning through the property also sets the matching flag, so a read
						// followed by Write emits this field again.
						M_wId = iprot.ReadI16();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.I32) {
						Lock = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == TType.I32) {
						UnLock = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 4:
					if (field.Type == TType.I32) {
						Tariff = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 5:
					if (field.Type == TType.I16) {
						NPri = iprot.ReadI16();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 6:
					if (field.Type == TType.Bool) {
						M_bNewFlag = iprot.ReadBool();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 7:
					if (field.Type == TType.String) {
						M_szName = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 8:
					if (field.Type == TType.String) {
						M_szSinger = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 9:
					if (field.Type == TType.String) {
						M_szAlbum = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 10:
					if (field.Type == TType.String) {
						M_szStyle = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 11:
					if (field.Type == TType.I32) {
						// The raw int is cast to EMusicType with no range check, so unknown
						// values are kept as they are and written back unchanged.
						M_sFilter = (EMusicType)iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 12:
					if (field.Type == TType.String) {
						M_szDisplayBPM = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 13:
					if (field.Type == TType.String) {
						M_PrefabsName = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 14:
					if (field.Type == TType.String) {
						M_szCover = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 15:
					if (field.Type == TType.String) {
						M_szThumbCoverAtlas = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 16:
					if (field.Type == TType.String) {
						M_szThumbCoverSprite = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 17:
					if (field.Type == TType.String) {
						M_szCoverName = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 18:
					if (field.Type == TType.String) {
						M_szMusicNameSprite = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 19:
					if (field.Type == TType.String) {
						M_szSingerNameSprite = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 20:
					if (field.Type == TType.String) {
						M_szAlbumNameSprite = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 21:
					if (field.Type == TType.I32) {
						M_nPreviewOffset = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 22:
					if (field.Type == TType.List) {
						{
							// A new list replaces any earlier one, so a repeated field 22 keeps
							// only its last occurrence. Only the outer List type is checked, and
							// each element is read as a MusicLevelInfo whatever element type the
							// list header names.
							M_sTrd2LevelInfo = new List<MusicLevelInfo>();
							TList _list682 = iprot.ReadListBegin();
							for( int _i683 = 0; _i683 < _list682.Count; ++_i683)
							{
								MusicLevelInfo _elem684 = new MusicLevelInfo();
								_elem684 = new MusicLevelInfo();
								_elem684.Read(iprot);
								// Elements are appended in wire order, which fixes their index and
								// so the EMusicLevel each one answers for.
								M_sTrd2LevelInfo.Add(_elem684);
							}
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 23:
					if (field.Type == TType.List) {
						{
							M_sTrd4LevelInfo = new List<MusicLevelInfo>();
							TList _list685 = iprot.ReadListBegin();
							for( int _i686 = 0; _i686 < _list685.Count; ++_i686)
							{
								MusicLevelInfo _elem687 = new MusicLevelInfo();
								_elem687 = new MusicLevelInfo();
								_elem687.Read(iprot);
								M_sTrd4LevelInfo.Add(_elem687);
							}
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 24:
					if (field.Type == TType.List) {
						{
							M_sDynLevelInfo = new List<MusicLevelInfo>();
							TList _list688 = iprot.ReadListBegin();
							for( int _i689 = 0; _i689 < _list688.Count; ++_i689)
							{
								MusicLevelInfo _elem690 = new MusicLevelInfo();
								_elem690 = new MusicLevelInfo();
								_elem690.Read(iprot);
								M_sDynLevelInfo.Add(_elem690);
							}
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 26:
					if (field.Type == TType.List) {
						{
							// Integer list: each element is read as I32, matching the I32 element
							// header that Write emits.
							DanceSoloPreferred = new List<int>();
							TList _list691 = iprot.ReadListBegin();
							for( int _i692 = 0; _i692 < _list691.Count; ++_i692)
							{
								int _elem693 = 0;
								_elem693 = iprot.ReadI32();
								DanceSoloPreferred.Add(_elem693);
							}
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 27:
					if (field.Type == TType.List) {
						{
							DanceSoloExclude = new List<int>();
							TList _list694 = iprot.ReadListBegin();
							for( int _i695 = 0; _i695 < _list694.Count; ++_i695)
							{
								int _elem696 = 0;
								_elem696 = iprot.ReadI32();
								DanceSoloExclude.Add(_elem696);
							}
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 28:
					if (field.Type == TType.I32) {
						OfflineHideflag = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 29:
					if (field.Type == TType.List) {
						{
							// Lovers traditional charts under field ID 29, replaced whole in the
							// same way as the other chart lists.
							LvsTraLevelInfo = new List<MusicLevelInfo>();
							TList _list697 = iprot.ReadListBegin();
							for( int _i698 = 0; _i698 < _list697.Count; ++_i698)
							{
								MusicLevelInfo _elem699 = new MusicLevelInfo();
								_elem699 = new MusicLevelInfo();
								_elem699.Read(iprot);
								LvsTraLevelInfo.Add(_elem699);
							}
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 30:
					if (field.Type == TType.List) {
						{
							LvsDynLevelInfo = new List<MusicLevelInfo>();
							TList _list700 = iprot.ReadListBegin();
							for( int _i701 = 0; _i701 < _list700.Count; ++_i701)
							{
								MusicLevelInfo _elem702 = new MusicLevelInfo();
								_elem702 = new MusicLevelInfo();
								_elem702.Read(iprot);
								LvsDynLevelInfo.Add(_elem702);
							}
							iprot.ReadListEnd();
						}
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				default: 
					// IDs without a case here, such as 25, are skipped whole, including any nested
					// structs or lists.
					TProtocolUtil.Skip(iprot, field.Type);
					break;
			}
			// Called after every handled or skipped field, keeping the field framing balanced for
			// protocols that track it.
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	/// <summary>
	/// Emits fields in ascending ID order, each only when its flag is set. A single TField is
	/// reused for every header, so each block must set Name, Type and ID before WriteFieldBegin.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("MusicListTabLine");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
		// Value-type fields are written whenever flagged, including zero or false values.
		if (__isset.m_wId) {
			field.Name = "m_wId";
			field.Type = TType.I16;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI16(M_wId);
			oprot.WriteFieldEnd();
		}
		if (__isset.Lock) {
			field.Name = "Lock";
			field.Type = TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Lock);
			oprot.WriteFieldEnd();
		}
		if (__isset.UnLock) {
			field.Name = "UnLock";
			field.Type = TType.I32;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(UnLock);
			oprot.WriteFieldEnd();
		}
		if (__isset.Tariff) {
			field.Name = "Tariff";
			field.Type = TType.I32;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Tariff);
			oprot.WriteFieldEnd();
		}
		if (__isset.nPri) {
			field.Name = "nPri";
			field.Type = TType.I16;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteI16(NPri);
			oprot.WriteFieldEnd();
		}
		if (__isset.m_bNewFlag) {
			field.Name = "m_bNewFlag";
			field.Type = TType.Bool;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteBool(M_bNewFlag);
			oprot.WriteFieldEnd();
		}
		// The flag alone is not enough, because a setter can store null. Such a field is omitted
		// just as if it had never been set.
		if (M_szName != null && __isset.m_szName) {
			field.Name = "m_szName";
			field.Type = TType.String;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szName);
			oprot.WriteFieldEnd();
		}
		if (M_szSinger != null && __isset.m_szSinger) {
			field.Name = "m_szSinger";
			field.Type = TType.String;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szSinger);
			oprot.WriteFieldEnd();
		}
		if (M_szAlbum != null && __isset.m_szAlbum) {
			field.Name = "m_szAlbum";
			field.Type = TType.String;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szAlbum);
			oprot.WriteFieldEnd();
		}
		if (M_szStyle != null && __isset.m_szStyle) {
			field.Name = "m_szStyle";
			field.Type = TType.String;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szStyle);
			oprot.WriteFieldEnd();
		}
		if (__isset.m_sFilter) {
			field.Name = "m_sFilter";
			field.Type = TType.I32;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			// The enum is written as its underlying int, the form Read casts back from.
			oprot.WriteI32((int)M_sFilter);
			oprot.WriteFieldEnd();
		}
		if (M_szDisplayBPM != null && __isset.m_szDisplayBPM) {
			field.Name = "m_szDisplayBPM";
			field.Type = TType.String;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szDisplayBPM);
			oprot.WriteFieldEnd();
		}
		if (M_PrefabsName != null && __isset.m_PrefabsName) {
			field.Name = "m_PrefabsName";
			field.Type = TType.String;
			field.ID = 13;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_PrefabsName);
			oprot.WriteFieldEnd();
		}
		if (M_szCover != null && __isset.m_szCover) {
			field.Name = "m_szCover";
			field.Type = TType.String;
			field.ID = 14;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szCover);
			oprot.WriteFieldEnd();
		}
		if (M_szThumbCoverAtlas != null && __isset.m_szThumbCoverAtlas) {
			field.Name = "m_szThumbCoverAtlas";
			field.Type = TType.String;
			field.ID = 15;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szThumbCoverAtlas);
			oprot.WriteFieldEnd();
		}
		if (M_szThumbCoverSprite != null && __isset.m_szThumbCoverSprite) {
			field.Name = "m_szThumbCoverSprite";
			field.Type = TType.String;
			field.ID = 16;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szThumbCoverSprite);
			oprot.WriteFieldEnd();
		}
		if (M_szCoverName != null && __isset.m_szCoverName) {
			field.Name = "m_szCoverName";
			field.Type = TType.String;
			field.ID = 17;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szCoverName);
			oprot.WriteFieldEnd();
		}
		if (M_szMusicNameSprite != null && __isset.m_szMusicNameSprite) {
			field.Name = "m_szMusicNameSprite";
			field.Type = TType.String;
			field.ID = 18;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szMusicNameSprite);
			oprot.WriteFieldEnd();
		}
		if (M_szSingerNameSprite != null && __isset.m_szSingerNameSprite) {
			field.Name = "m_szSingerNameSprite";
			field.Type = TType.String;
			field.ID = 19;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szSingerNameSprite);
			oprot.WriteFieldEnd();
		}
		if (M_szAlbumNameSprite != null && __isset.m_szAlbumNameSprite) {
			field.Name = "m_szAlbumNameSprite";
			field.Type = TType.String;
			field.ID = 20;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(M_szAlbumNameSprite);
			oprot.WriteFieldEnd();
		}
		if (__isset.m_nPreviewOffset) {
			field.Name = "m_nPreviewOffset";
			field.Type = TType.I32;
			field.ID = 21;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(M_nPreviewOffset);
			oprot.WriteFieldEnd();
		}
		if (M_sTrd2LevelInfo != null && __isset.m_sTrd2LevelInfo) {
			field.Name = "m_sTrd2LevelInfo";
			field.Type = TType.List;
			field.ID = 22;
			oprot.WriteFieldBegin(field);
			{
				// The header carries the element type and the current Count, and a reader takes
				// exactly that many elements. Changing the list during the foreach makes the
				// enumerator throw.
				oprot.WriteListBegin(new TList(TType.Struct, M_sTrd2LevelInfo.Count));
				foreach (MusicLevelInfo _iter703 in M_sTrd2LevelInfo)
				{
					_iter703.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (M_sTrd4LevelInfo != null && __isset.m_sTrd4LevelInfo) {
			field.Name = "m_sTrd4LevelInfo";
			field.Type = TType.List;
			field.ID = 23;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, M_sTrd4LevelInfo.Count));
				foreach (MusicLevelInfo _iter704 in M_sTrd4LevelInfo)
				{
					_iter704.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (M_sDynLevelInfo != null && __isset.m_sDynLevelInfo) {
			field.Name = "m_sDynLevelInfo";
			field.Type = TType.List;
			field.ID = 24;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, M_sDynLevelInfo.Count));
				foreach (MusicLevelInfo _iter705 in M_sDynLevelInfo)
				{
					_iter705.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (DanceSoloPreferred != null && __isset.DanceSoloPreferred) {
			field.Name = "DanceSoloPreferred";
			field.Type = TType.List;
			field.ID = 26;
			oprot.WriteFieldBegin(field);
			{
				// The element type is I32 here, unlike the Struct header used for the chart lists.
				oprot.WriteListBegin(new TList(TType.I32, DanceSoloPreferred.Count));
				foreach (int _iter706 in DanceSoloPreferred)
				{
					oprot.WriteI32(_iter706);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (DanceSoloExclude != null && __isset.DanceSoloExclude) {
			field.Name = "DanceSoloExclude";
			field.Type = TType.List;
			field.ID = 27;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.I32, DanceSoloExclude.Count));
				foreach (int _iter707 in DanceSoloExclude)
				{
					oprot.WriteI32(_iter707);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (__isset.offlineHideflag) {
			field.Name = "offlineHideflag";
			field.Type = TType.I32;
			field.ID = 28;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(OfflineHideflag);
			oprot.WriteFieldEnd();
		}
		if (LvsTraLevelInfo != null && __isset.LvsTraLevelInfo) {
			field.Name = "LvsTraLevelInfo";
			field.Type = TType.List;
			field.ID = 29;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, LvsTraLevelInfo.Count));
				foreach (MusicLevelInfo _iter708 in LvsTraLevelInfo)
				{
					_iter708.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (LvsDynLevelInfo != null && __isset.LvsDynLevelInfo) {
			field.Name = "LvsDynLevelInfo";
			field.Type = TType.List;
			field.ID = 30;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, LvsDynLevelInfo.Count));
				foreach (MusicLevelInfo _iter709 in LvsDynLevelInfo)
				{
					_iter709.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		// The stop marker is what ends Read's loop. A reader that never sees it would go on
		// treating the bytes that follow as fields.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Prints every field regardless of its flag, so unset fields show default values. Lists print
	/// through their own ToString rather than element by element.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MusicListTabLine(");
		__sb.Append("M_wId: ");
		__sb.Append(M_wId);
		__sb.Append(",Lock: ");
		__sb.Append(Lock);
		__sb.Append(",UnLock: ");
		__sb.Append(UnLock);
		__sb.Append(",Tariff: ");
		__sb.Append(Tariff);
		__sb.Append(",NPri: ");
		__sb.Append(NPri);
		__sb.Append(",M_bNewFlag: ");
		__sb.Append(M_bNewFlag);
		__sb.Append(",M_szName: ");
		// A null string appends nothing, leaving only its label in the output.
		__sb.Append(M_szName);
		__sb.Append(",M_szSinger: ");
		__sb.Append(M_szSinger);
		__sb.Append(",M_szAlbum: ");
		__sb.Append(M_szAlbum);
		__sb.Append(",M_szStyle: ");
		__sb.Append(M_szStyle);
		__sb.Append(",M_sFilter: ");
		__sb.Append(M_sFilter);
		__sb.Append(",M_szDisplayBPM: ");
		__sb.Append(M_szDisplayBPM);
		__sb.Append(",M_PrefabsName: ");
		__sb.Append(M_PrefabsName);
		__sb.Append(",M_szCover: ");
		__sb.Append(M_szCover);
		__sb.Append(",M_szThumbCoverAtlas: ");
		__sb.Append(M_szThumbCoverAtlas);
		__sb.Append(",M_szThumbCoverSprite: ");
		__sb.Append(M_szThumbCoverSprite);
		__sb.Append(",M_szCoverName: ");
		__sb.Append(M_szCoverName);
		__sb.Append(",M_szMusicNameSprite: ");
		__sb.Append(M_szMusicNameSprite);
		__sb.Append(",M_szSingerNameSprite: ");
		__sb.Append(M_szSingerNameSprite);
		__sb.Append(",M_szAlbumNameSprite: ");
		__sb.Append(M_szAlbumNameSprite);
		__sb.Append(",M_nPreviewOffset: ");
		__sb.Append(M_nPreviewOffset);
		__sb.Append(",M_sTrd2LevelInfo: ");
		__sb.Append(M_sTrd2LevelInfo);
		__sb.Append(",M_sTrd4LevelInfo: ");
		__sb.Append(M_sTrd4LevelInfo);
		__sb.Append(",M_sDynLevelInfo: ");
		__sb.Append(M_sDynLevelInfo);
		__sb.Append(",DanceSoloPreferred: ");
		__sb.Append(DanceSoloPreferred);
		__sb.Append(",DanceSoloExclude: ");
		__sb.Append(DanceSoloExclude);
		__sb.Append(",OfflineHideflag: ");
		__sb.Append(OfflineHideflag);
		__sb.Append(",LvsTraLevelInfo: ");
		__sb.Append(LvsTraLevelInfo);
		__sb.Append(",LvsDynLevelInfo: ");
		__sb.Append(LvsDynLevelInfo);
		__sb.Append(")");
		return __sb.ToString();
	}

}
