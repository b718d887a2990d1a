/*
 * Queues asset-bundle loads, raw WWW loads and plain downloads in static lists and drives them all
 * from a per-frame Update. A load request first sits in the file queue until its WWW finishes. It
 * then moves to the memory queue, where an in-memory bundle may still be built from the bytes. It
 * leaves that queue when its callback fires, and the bundle is registered with AssetInfoMgr under
 * the reference count gathered from every request that joined it. Downloads share one WWW per
 * name, save the bytes to disk and notify each waiting caller. The static lists exist only after
 * Init has run.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class AssetLoader : MonoBehaviour
{
	/// <summary>
	/// Order matters: names of types placed before ASSET_DATA_MAX are lowercased, and
	/// ASSET_TYPE_MAX sizes the type-name table.
	/// </summary>
	public enum EAssetType
	{
		ASSET_PLAYER,
		ASSET_STAGE,
		ASSET_MUSIC,
		ASSET_SOUND,
		ASSET_UI,
		ASSET_FONT,
		ASSET_PARTICLE,
		ASSET_TXTDATA,
		ASSET_ICON,
		ASSET_MUSICINFO,
		ASSET_OTHERMESH,
		ASSET_OTHERTEXTURE,
		ASSET_OTHERPREFAB,
		ASSET_DATA_MAX,
		ASSET_USERSOUND,
		ASSET_USERPIC,
		ASSET_DOWNCONFIG,
		ASSET_CHATRECORD,
		ASSET_EXT,
		ASSET_TYPE_MAX,
	}

	public delegate void AssetLoadCallback(AssetBundle Asset, ParamData Param);
	/// <summary>
	/// bDownload is the flag recorded on the load entry, taken from CreateAssetWWW or copied from
	/// the entry it joined.
	/// </summary>
	public delegate void AssetLoadCallback2(WWW www, ParamData Param, bool bDownload);
	/// <summary>
	/// bDownloadError is true only when the finished WWW reports an error; a file already present
	/// locally reports false at once.
	/// </summary>
	public delegate void AssetDownloadCallback(bool bDownloadError, ParamData Param);
	/// <summary>
	/// bBeginDown is true for the single call made when a request is queued and false for the
	/// per-frame updates that follow.
	/// </summary>
	public delegate void AssetDownloadProgress(string szName, float fProgress, bool bBeginDown);

	/// <summary>
	/// Callbacks for one load request; LoadAssetBundle fills only CallBack and LoadWWW only
	/// CallBack2. ProgressForWaiting is attached later through the Set...Progress methods.
	/// </summary>
	private class AssetLoadParam
	{
		public AssetLoadCallback	CallBack;
		public AssetLoadCallback2	CallBack2;
		public AssetDownloadProgress DownProgress;
		public AssetDownloadProgress ProgressForWaiting;
		public ParamData			Param;
	}

	public class AssetDownloadParam
	{
		public AssetDownloadCallback	Callback;
		public AssetDownloadProgress    DownProgress;
		public ParamData				Param;
	}

	private class AssetLoadInfo
	{
		public EAssetType				AssetType;
		public string					szAssetName;
		public bool						bDownload;
		public bool						bLoadOrder;
		public bool						bWWWType;
		public bool						bUseExists;
		public int						iRefCount;
		public WWW						AssetBytes;
		public AssetBundleCreateRequest	AssetMem;
		public AssetLoadParam			LoadParam;
	}

	/// <summary>
	/// One entry per asset name; ParamList gathers every caller that asked for that name while its
	/// WWW was still running.
	/// </summary>
	public class AssetDownloadInfo
	{
		public EAssetType				AssetType;
		public string					szAssetName;
		public WWW						AssetBytes;
		public List<AssetDownloadParam> ParamList = new List<AssetDownloadParam>();
	}

	#region private member vars
	/// <summary>
	/// The 8-byte header that NeedDecrypt compares against and DecryptCreateFromMemory writes back
	/// over the buffer start.
	/// </summary>
	private		byte[]	AssetBundleHeader	= {85,110,105,116,121,87,101,98};

	/// <summary>
	/// The file queue holds entries waiting on their WWW, and the memory queue holds entries
	/// waiting on bundle creation or on their callback.
	/// </summary>
	private static	IList<AssetLoadInfo>		m_AssetLoadFromFile = null;
	private static	IList<AssetLoadInfo>		m_AssetLoadFromMem	= null;
	private static	IList<AssetDownloadInfo>	m_AssetDownloadList = null;

	private static bool m_bIsInitAssetLoad = false;

	/// <summary>
	/// Indexed by (int)EAssetType; filled by Init.
	/// </summary>
	private static	string[]			m_AssetTypeName = null;

	#endregion

	#region private func

	/// <summary>
	/// Attaches the waiting-progress callback to each queued file entry that has load params and
	/// returns how many got it. It needs Init to have run, because it reads the list without
	/// creating it.
	/// </summary>
	public static int SetAllLoadFromFileAssetDownloadProgress(AssetDownloadProgress progress)
	{
		int iNum=0;
		for (int i=0; i<m_AssetLoadFromFile.Count; i++)
		{
			if (m_AssetLoadFromFile[i] == null)
				continue;

			if (m_AssetLoadFromFile[i].LoadParam != null)
			{
				iNum++;
                m_AssetLoadFromFile[i].LoadParam.ProgressForWaiting = progress;
			}
		}
		return iNum;
	}


	/// <summary>
	/// Walks the file queue in order. Every entry with load params ahead of the first entry named
	/// strAssetName gets the callback, and so does that entry, and the walk stops there. For
	/// example, with queue [a, b, c] and name b, a and b are set and 2 is returned. With no match,
	/// every entry with load params is set.
	/// </summary>
	public static int SetLoadFromFileAssetDownloadProgress(string strAssetName, AssetDownloadProgress progress)
	{
		int iNum=0;
        for(int i = 0; i < m_AssetLoadFromFile.Count; i++)
        {
            if (m_AssetLoadFromFile[i] == null)
                continue;

            if (m_AssetLoadFromFile[i].szAssetName == strAssetName)
            {
                iNum++;
                m_AssetLoadFromFile[i].LoadParam.ProgressForWaiting = progress;
				break;
            }
            else if (m_AssetLoadFromFile[i].LoadParam != null)
            {
                iNum++;
                m_AssetLoadFromFile[i].LoadParam.ProgressForWaiting = progress;
            }
        }
		
		return iNum;
	}
	
	public static void LogAssetList()
	{

	}
	

	/// <summary>
	/// These overloads only fill in ASSET_LOAD_AUTO and/or a null progress callback.
	/// </summary>
	public static void LoadAssetBundle(string szName, EAssetType Type, AssetLoadCallback Callback, ParamData paramData)
	{
		LoadAssetBundle(szName, Type, AssetDownloader.EAssetLoadType.ASSET_LOAD_AUTO, Callback, null, paramData);
	}

	public static void LoadAssetBundle(string szName, EAssetType Type, AssetLoadCallback Callback, AssetDownloadProgress DownProgress, ParamData paramData)
	{
		LoadAssetBundle(szName, Type, AssetDownloader.EAssetLoadType.ASSET_LOAD_AUTO, Callback, DownProgress, paramData);
	}

	public static void LoadAssetBundle(string szName, EAssetType Type, AssetDownloader.EAssetLoadType LoadType, AssetLoadCallback Callback, ParamData paramData)
	{
		LoadAssetBundle(szName, Type, LoadType, Callback, null, paramData);
	}

	public static void LoadAssetBundle(string szName, EAssetType Type, AssetDownloader.EAssetLoadType LoadType, AssetLoadCallback Callback, AssetDownloadProgress DownProgress, ParamData paramData)
	{
		Init();
		
		// An empty name returns silently: nothing is queued and no callback will ever fire. A null
		// name throws.
		if (szName.Length < 1)
			return;
		
		// Only types ordered before ASSET_DATA_MAX are lowercased, so user, config and external
		// names keep their case. The same rule is applied in LoadWWW and DownloadAsset so the name
		// matching stays consistent.
		if ((int)Type < (int)EAssetType.ASSET_DATA_MAX)
			szName = szName.ToLower();

		AssetLoadInfo AssetInfo = new AssetLoadInfo();
		
		// When HandleExists finds the bundle registered or already queued, it has already taken
		// the extra reference. This entry then owns no WWW and has refcount 0, and Update hands it
		// the shared bundle.
		bool bUseExists = HandleExists(szName, out AssetInfo.bDownload);
		// paramData must be non-null; it receives the normalized name.
		paramData.szAssetName = szName;

		//Init
		AssetInfo.AssetType		= Type;
		AssetInfo.szAssetName	= szName;
		AssetInfo.bLoadOrder    = IsLoadOrderAssetType(Type);	
		AssetInfo.bWWWType		= false;
		AssetInfo.bUseExists    = bUseExists;

		if (bUseExists)
		{
			AssetInfo.AssetBytes	= null;
			AssetInfo.iRefCount		= 0;
		}
		else
		{
			// A fresh WWW owner starts at refcount 1; every later request joining it through
			// HandleExists adds one.
			AssetInfo.AssetBytes	= AssetDownloader.CreateAssetWWW(szName, Type, LoadType, out AssetInfo.bDownload);
			AssetInfo.iRefCount		= 1;
		}

		AssetInfo.LoadParam		= new AssetLoadParam();
		AssetInfo.LoadParam.CallBack	= Callback;
		AssetInfo.LoadParam.DownProgress = DownProgress;
		AssetInfo.LoadParam.Param		= paramData;

		if( Type == EAssetType.ASSET_UI )
		{
			//加载UI时放在列表的最后一个UI之后
			int nIndex = GetLastUIAssetIndex();
            // Clamp the insertion point into 0..Count so Insert cannot throw.
            nIndex = nIndex < 0 ? 0 : nIndex;
            nIndex = nIndex > m_AssetLoadFromFile.Count ? m_AssetLoadFromFile.Count : nIndex;
			m_AssetLoadFromFile.Insert( nIndex, AssetInfo );
		}
        else if (!string.IsNullOrEmpty(paramData.szPreAsset))
        {
			// GetAssetPresIndex returns the position of the named entry, so inserting there places
			// this request ahead of it. With no match it goes to the end.
			int nIndex = GetAssetPresIndex(paramData.szPreAsset);
            nIndex = nIndex < 0 ? 0 : nIndex;
            nIndex = nIndex > m_AssetLoadFromFile.Count ? m_AssetLoadFromFile.Count : nIndex;
            m_AssetLoadFromFile.Insert( nIndex, AssetInfo );
        }
        else
        {
		    m_AssetLoadFromFile.Add(AssetInfo);
        }

		// Only requests flagged as downloading get the opening progress call with bBeginDown true.
		if (AssetInfo.bDownload && DownProgress != null)
			DownProgress(szName, 0.0f, true);
	}

	//下面是插入指定shader或者asset前面的
	static int GetAssetPresIndex(string strAsset)
	{
		// Returns the index of the first entry named strAsset. It returns Count when the name is
		// empty or not queued, and 0 when the queue is missing or empty.
		if( null == m_AssetLoadFromFile )
		{
			return 0;
		}
		
		if( m_AssetLoadFromFile.Count <= 0 )
		{
			return 0;
		}
		
		if( string.IsNullOrEmpty( strAsset ) )
		{
			return m_AssetLoadFromFile.Count;
		}
		
		for (int i = 0; i < m_AssetLoadFromFile.Count; i++)
		{
			if( m_AssetLoadFromFile[i] == null )
				continue;

            if (string.IsNullOrEmpty(m_AssetLoadFromFile[i].szAssetName))
                continue;
			
			if( m_AssetLoadFromFile[i].szAssetName == strAsset )
			{
				return i;
			}
		}
		
		return m_AssetLoadFromFile.Count;
	}

	//找到队列中最后一个UI的位置
	static int GetLastUIAssetIndex()
	{
		// Returns the slot just after the last queued UI entry, or 0 when there is none, so UI
		// requests keep their own order and go ahead of everything queued after them. Example:
		// with [UI, stage, UI, music] it returns 3, and the new UI entry lands before music.
		if( null == m_AssetLoadFromFile )
		{
			return 0;
		}
		
		if( m_AssetLoadFromFile.Count <= 0 )
		{
			return 0;
		}
		
		
		for (int i = (m_AssetLoadFromFile.Count-1); i >=0; --i)
		{
			if( m_AssetLoadFromFile[i] == null )
				continue;

			if( m_AssetLoadFromFile[i].AssetType == EAssetType.ASSET_UI )
			{
				return (i+1);
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// These overloads fill in ASSET_LOAD_AUTO and/or a null progress callback.
	/// </summary>
	public static void LoadWWW(string szName, EAssetType Type, AssetLoadCallback2 Callback, ParamData paramData)
	{
		LoadWWW(szName, Type, AssetDownloader.EAssetLoadType.ASSET_LOAD_AUTO, Callback, null, paramData);
	}
	
	public static void LoadWWW(string szName, EAssetType Type, AssetLoadCallback2 Callback, AssetDownloadProgress DownProgress, ParamData paramData)
	{
		LoadWWW(szName, Type, AssetDownloader.EAssetLoadType.ASSET_LOAD_AUTO, Callback, DownProgress, paramData);
	}

	public static void LoadWWW(string szName, EAssetType Type, AssetDownloader.EAssetLoadType LoadType, AssetLoadCallback2 Callback, ParamData paramData)
	{
		LoadWWW(szName, Type, LoadType, Callback, null, paramData);
	}
	
	/// <summary>
	/// Unlike LoadAssetBundle, it matches through HandleExists2, which neither touches AssetInfoMgr
	/// nor counts references, and it always appends to the end of the file queue.
	/// </summary>
	public static void LoadWWW(string szName, EAssetType Type, AssetDownloader.EAssetLoadType LoadType, AssetLoadCallback2 Callback, AssetDownloadProgress DownProgress, ParamData paramData)
	{
		Init();
		
		if (szName.Length < 1)
			return;

		AssetLoadInfo AssetInfo = new AssetLoadInfo();
		if ((int)Type < (int)EAssetType.ASSET_DATA_MAX)
		{
			szName = szName.ToLower();
		}

		// A joining request gets no WWW of its own. It receives the data only when
		// SetWWWToNextLoad passes it on from the owner.
		bool bUseExists = HandleExists2(szName, out AssetInfo.bDownload);
		paramData.szAssetName = szName;

		//Init
		AssetInfo.AssetType		= Type;
		AssetInfo.szAssetName	= szName;
		AssetInfo.bLoadOrder    = IsLoadOrderAssetType(Type);	
		// Marks the entry so Update skips bundle creation and registration and calls CallBack2
		// with the WWW itself.
		AssetInfo.bWWWType		= true;
		AssetInfo.bUseExists    = bUseExists;

		if (bUseExists)
		{
			AssetInfo.AssetBytes	= null;
			AssetInfo.iRefCount		= 0;
		}
		else
		{
			AssetInfo.AssetBytes	= AssetDownloader.CreateAssetWWW(szName, Type, LoadType, out AssetInfo.bDownload);
			AssetInfo.iRefCount		= 1;
		}

		AssetInfo.LoadParam      = new AssetLoadParam();
		AssetInfo.LoadParam.CallBack2  = Callback;
		AssetInfo.LoadParam.DownProgress = DownProgress;
		AssetInfo.LoadParam.Param	 = paramData;

		m_AssetLoadFromFile.Add(AssetInfo);

		if (AssetInfo.bDownload && DownProgress != null)
			DownProgress(szName, 0.0f, true);
	}
	
	/// <summary>
	/// These overloads pass null for the callback and/or the progress handler.
	/// </summary>
	public static bool DownloadAsset(string szName, EAssetType Type, ParamData paramData)
	{
		return DownloadAsset(szName, Type, null, null, paramData);
	}
	
	public static bool DownloadAsset(string szName, EAssetType Type, AssetDownloadCallback Callback, ParamData paramData)
	{
		return DownloadAsset(szName, Type, Callback, null, paramData);
	}

	public static bool DownloadAsset(string szName, EAssetType Type, AssetDownloadCallback Callback, AssetDownloadProgress DownProgress, ParamData paramData)
	{
		// "0" is rejected like an empty name, returning false with no callback.
		if( string.IsNullOrEmpty( szName ) || szName.Equals( "0" ) )
			return false;

		Init();

		if ((int)Type < (int)EAssetType.ASSET_DATA_MAX)
			szName = szName.ToLower();
		
		// A file already on disk completes at once: the callback runs synchronously with no error,
		// and nothing is queued.
		if (AssetDownloader.IsFileExistLocal(szName, Type))
		{
			if (Callback != null)
				Callback(false, paramData);
			return true;
		}

		// A false return with no callback means the network state forbids downloading this type.
		if (!AssetDownloader.NetworkConnectCanDown(Type))
			return false;
		
		AssetDownloadParam info = new AssetDownloadParam();
		info.Callback = Callback;
		info.DownProgress = DownProgress;
		info.Param    = paramData;
		paramData.szAssetName = szName;
		
		if( !HandleExistsDownload(szName, info) )
		{
			bool bDownload = true;
			
			AssetDownloadInfo NewInfo = new AssetDownloadInfo();
			NewInfo.AssetType  = Type;
			NewInfo.szAssetName= szName;
			// Always fetched from the server; the bDownload value that comes out is not used.
			NewInfo.AssetBytes = AssetDownloader.CreateAssetWWW(szName, Type, AssetDownloader.EAssetLoadType.ASSET_LOAD_SERVER, out bDownload);
			NewInfo.ParamList.Add(info);
			
			m_AssetDownloadList.Add(NewInfo);
			
			if (DownProgress != null)
				DownProgress(szName, 0.0f, true);
		}
		
		return true;
		
	}
	
	
	//download any file with a url
	public static bool DownloadAssetExt(string szName, string szFullURL, AssetDownloadCallback Callback, AssetDownloadProgress DownProgress, ParamData paramData)
	{
		// The download is keyed by szName, not by URL, so a later call with the same name joins
		// the running one even if szFullURL differs.
		if( string.IsNullOrEmpty( szFullURL ) || string.IsNullOrEmpty( szName ) ){
			return false;
		}
		
		Init();
		
		EAssetType Type = EAssetType.ASSET_EXT;
		if (!AssetDownloader.NetworkConnectCanDown(Type)){
			return false;
		}
		
		AssetDownloadParam info = new AssetDownloadParam();
		info.Callback = Callback;
		info.DownProgress = DownProgress;
		info.Param    = paramData;
		paramData.szAssetName = szName;
		
		if( !HandleExistsDownload(szName, info) )
		{
			bool bDownload = true;
			
			AssetDownloadInfo NewInfo = new AssetDownloadInfo();
			NewInfo.AssetType  = Type;
			NewInfo.szAssetName= szName;
			string szURLParam = szFullURL + "?p=" + System.DateTime.Now.Ticks.ToString();  //避免cache
			NewInfo.AssetBytes = AssetDownloader.CreateAssetWWW(szURLParam, Type, AssetDownloader.EAssetLoadType.ASSET_LOAD_FULL_PATH, out bDownload);
			NewInfo.ParamList.Add( info );
			
			m_AssetDownloadList.Add(NewInfo);
			
			if (DownProgress != null)
				DownProgress(szName, 0.0f, true);

		}
		
		return true;
		
	}

	/// <summary>
	/// First tries AssetInfoMgr, which adds a reference to an already registered bundle. Otherwise
	/// it joins the first queued entry with that name that owns its own WWW, searching the memory
	/// queue before the file queue, raises that entry's iRefCount and copies its bDownload.
	/// Example: three loads of one name before it finishes leave the owner at iRefCount 3, which
	/// Update passes to AddAssetInfo.
	/// </summary>
	private static bool HandleExists(string szName, out bool bDownload)
	{
		bDownload = false;

		AssetInfo ainfo = AssetInfoMgr.Instance.AddRefCount(szName);
		if (ainfo != null){
			return true;
		}

		//查找内存队列
		AssetLoadInfo Info = null;
		for(int i = 0; i < m_AssetLoadFromMem.Count; i++)
		{
			Info = m_AssetLoadFromMem[i];
			if (szName == Info.szAssetName && !Info.bUseExists)
			{
				bDownload = Info.bDownload;
				Info.iRefCount++;
				return true;
			}
		}

		//查找文件队列
		for(int i = 0; i < m_AssetLoadFromFile.Count; i++)
		{
			Info = m_AssetLoadFromFile[i];
			if (szName == Info.szAssetName && !Info.bUseExists)
			{
				bDownload = Info.bDownload;
				Info.iRefCount++;
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Plain lookup for LoadWWW with no reference counting. It matches any queued entry with the
	/// name, including entries that are themselves riding on another.
	/// </summary>
	private static bool HandleExists2(string szName, out bool bDownload)
	{
		bDownload = false;

		//查找内存队列
		AssetLoadInfo Info = null;
		for(int i = 0; i < m_AssetLoadFromMem.Count; i++)
		{
			Info = m_AssetLoadFromMem[i];
			if (szName == Info.szAssetName)
			{
				bDownload = Info.bDownload;
				return true;
			}
		}

		//查找文件队列
		for(int i = 0; i < m_AssetLoadFromFile.Count; i++)
		{
			Info = m_AssetLoadFromFile[i];
			if (szName == Info.szAssetName)
			{
				bDownload = Info.bDownload;
				return true;
			}
		}

		return false;
	}

	
	private static bool HandleExistsDownload(string szName, AssetDownloadParam Param)
	{
		foreach(AssetDownloadInfo Info in m_AssetDownloadList)
		{
			if (Info.szAssetName.Equals(szName))
			{
				Info.ParamList.Add(Param);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Offers a delivered WWW to every still-queued entry of the same name that has none yet, so
	/// those joined requests can hand it to CallBack2. It returns true when some entry now holds
	/// this WWW, which stops Update from dropping its reference.
	/// </summary>
	private static bool SetWWWToNextLoad(string szName, WWW www)
	{
		bool bFind = false;

		AssetLoadInfo Info = null;
		for(int i = 0; i < m_AssetLoadFromMem.Count; i++)
		{
			Info = m_AssetLoadFromMem[i];
			if (szName == Info.szAssetName)
			{
				if (Info.AssetBytes == null)
					Info.AssetBytes = www;

				if (Info.AssetBytes == www)
					bFind = true;
			}
		}

		for(int i = 0; i < m_AssetLoadFromFile.Count; i++)
		{
			Info = m_AssetLoadFromFile[i];
			if (szName == Info.szAssetName)
			{
				if (Info.AssetBytes == null)
					Info.AssetBytes = www;

				if (Info.AssetBytes == www)
					bFind = true;
			}
		}

		return bFind;
	}

	/// <summary>
	/// Needs Init to have run; ASSET_DATA_MAX maps to an empty string.
	/// </summary>
	public static string GetAssetTypeName(EAssetType Type)
	{
		return m_AssetTypeName[(int)Type];
	}
	
	/// <summary>
	/// Music is the only type whose unfinished entry does not hold up later entries in either
	/// queue.
	/// </summary>
	public static bool IsLoadOrderAssetType(EAssetType Type)
	{
		if (Type == EAssetType.ASSET_MUSIC)
			return false;
		
		return true;
	}

	/// <summary>
	/// A text-data entry that moves from the file queue ends that stage for the frame, so such
	/// entries pass through at most one per frame.
	/// </summary>
	public static bool IsProcessOnePerframe(EAssetType Type)
	{
		return ( EAssetType.ASSET_TXTDATA == Type );
	}

	#endregion

	
	#region public fun

	//必须调用
	public static void Init()
	{
		//是否是首次调用
		if (m_bIsInitAssetLoad)
			return;
		
		// The flag is set first, so re-entrant or repeated calls return without rebuilding the
		// lists. The lists and names then last for the life of the process.
		m_bIsInitAssetLoad = true;


		m_AssetLoadFromFile = new List<AssetLoadInfo>();
		m_AssetLoadFromMem	= new List<AssetLoadInfo>();
		m_AssetDownloadList = new List<AssetDownloadInfo>();

		m_AssetTypeName = new string[(int)EAssetType.ASSET_TYPE_MAX];
		m_AssetTypeName[(int)EAssetType.ASSET_PLAYER]		= "Player";
		m_AssetTypeName[(int)EAssetType.ASSET_STAGE]		= "Stage";
		m_AssetTypeName[(int)EAssetType.ASSET_MUSIC]		= "Music";
		m_AssetTypeName[(int)EAssetType.ASSET_SOUND]		= "Sound";
		m_AssetTypeName[(int)EAssetType.ASSET_UI]			= "UI";
		m_AssetTypeName[(int)EAssetType.ASSET_FONT]		    = "Font";
		m_AssetTypeName[(int)EAssetType.ASSET_PARTICLE]		= "Particle";
		m_AssetTypeName[(int)EAssetType.ASSET_TXTDATA]      = "TxtData";
		m_AssetTypeName[(int)EAssetType.ASSET_ICON]			= "Icon";
		m_AssetTypeName[(int)EAssetType.ASSET_MUSICINFO]	= "MusicInfo";
		m_AssetTypeName[(int)EAssetType.ASSET_OTHERMESH]	= "OtherMesh";
		m_AssetTypeName[(int)EAssetType.ASSET_OTHERTEXTURE]	= "OtherTexture";
		m_AssetTypeName[(int)EAssetType.ASSET_OTHERPREFAB]	= "OtherPrefab";
		m_AssetTypeName[(int)EAssetType.ASSET_DATA_MAX]		= string.Empty;
		m_AssetTypeName[(int)EAssetType.ASSET_USERSOUND]	= "UserSound";
		m_AssetTypeName[(int)EAssetType.ASSET_USERPIC]		= "UserPicture";
		m_AssetTypeName[(int)EAssetType.ASSET_DOWNCONFIG]	= "DownConfig";
		m_AssetTypeName[(int)EAssetType.ASSET_CHATRECORD]	= "ChatRecord";
		m_AssetTypeName[(int)EAssetType.ASSET_EXT]			= "Ext";
	}
	
	private void Start() 
	{
		// Initializes even if nothing has been queued yet, so Update finds the lists.
		Init();
	}

	private void Update() 
	{
		// Each frame runs four stages in order: progress reporting, file queue to memory queue,
		// memory queue to callbacks, then download progress and completion.
		float fBeginTime = Time.realtimeSinceStartup;

		// 保存文件版本
		if (!Application.isWebPlayer)
		{
			FileVersionManager.Instance.CheckSaveFileVersion();
		}

		if (m_AssetLoadFromFile == null)
			return;

		foreach(AssetLoadInfo info in m_AssetLoadFromFile)
		{
			if (info != null)
			{
				if (info.LoadParam != null && info.LoadParam.ProgressForWaiting != null)
				{
                    if (info.AssetBytes != null)
                    {
                        info.LoadParam.ProgressForWaiting(info.szAssetName, info.AssetBytes.progress, false);
                    }
				}
			}

			// Joined entries have no WWW, so the owner's progress is mirrored to each bUseExists
			// entry of the same name. Without this, their progress callbacks would never be
			// called.
			if (info.bDownload && !info.bUseExists)
			{
                if (info.AssetBytes != null)
                {
                    try
                    {
                        if (info.LoadParam.DownProgress != null)
                        {
                            info.LoadParam.DownProgress(info.szAssetName, info.AssetBytes.progress, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A progress callback that throws is dropped so the same failure does not
                        // repeat every frame.
                        info.LoadParam.DownProgress = null;
                        ClientLog.Instance.LogError("Load asset downprogress exception [" + info.szAssetName + "] : ");
                        ClientLog.Instance.LogError(ex.ToString());
                        TXMTAStatControl.Instance.TrackException(ex.ToString());
                    }

                    //如果资源已经存在，刷新等待加载的“相同资源”的进度条(不然的话下载回调不会被调用)  
                    for (int j = 0; j < m_AssetLoadFromFile.Count; j++)
                    {
                        AssetLoadInfo infoTemp = m_AssetLoadFromFile[j];

                        //资源已经存在，并且相同资源，并且不是同个info
                        if (infoTemp.bUseExists && (infoTemp.szAssetName == info.szAssetName) && infoTemp.LoadParam.DownProgress != null)
                        {
                            try
                            {
                                infoTemp.LoadParam.DownProgress(info.szAssetName, info.AssetBytes.progress, false);
                            }
                            catch (Exception ex)
                            {
                                infoTemp.LoadParam.DownProgress = null;
                                ClientLog.Instance.LogError("Load asset downprogress exception [" + infoTemp.szAssetName + "] : ");
                                ClientLog.Instance.LogError(ex.ToString());
                                TXMTAStatControl.Instance.TrackException(ex.ToString());
                            }
                        }
                    }
                }
			}
		}


		int i = 0;

		// i advances only past entries left in place, because RemoveAt shifts the next one into
		// slot i. Example: with [music pending, stage done, ui pending], music is skipped, stage
		// moves, and ui, which keeps load order, stops the loop.
		while(m_AssetLoadFromFile.Count>i)
		{
			AssetLoadInfo Info = m_AssetLoadFromFile[i];

			// Joined entries have nothing to wait for and move straight to the memory queue.
			if (Info.bUseExists)
			{
				Info.AssetMem = null;
				
				m_AssetLoadFromFile.RemoveAt(i);
				m_AssetLoadFromMem.Add(Info);

				if (IsProcessOnePerframe(Info.AssetType))
					break;
			}
			else
			{
				if (!Info.AssetBytes.isDone)
				{
					if (Info.bLoadOrder)
					{
						break;
					}
					i++;
					continue;
				}
				else
				{
					// A failed WWW is only logged; the entry still moves on and its callback later
					// runs with whatever bundle, possibly null, can be read.
					if (Info.AssetBytes.error != null)
					{
						ClientLog.Instance.LogError("LoadAsset error : Name [" + Info.szAssetName + "] : " + Info.AssetBytes.error);
					}
					
					if (Info.bWWWType)
					{
						Info.AssetMem = null;
					}
					else
					{
						// When the bytes already start with the header, no in-memory bundle is
						// built; the WWW's own assetBundle is read later.
						if (Info.AssetBytes.bytes == null || Info.AssetBytes.bytes.Length < 1 || !NeedDecrypt(Info.AssetBytes.bytes))
						{
							Info.AssetMem = null;
						}
						else
						{
							float fTempTime = Time.realtimeSinceStartup;
							Info.AssetMem = DecryptCreateFromMemory(Info.AssetType, Info.AssetBytes.bytes);
							fTempTime = Time.realtimeSinceStartup - fTempTime;
							// Only slow decryptions above half a second are logged.
							if (fTempTime > 0.5f) // 只记录时间比较长的load
							{
								ClientLog.Instance.LogErrorEx(" DecryptCreateFromMemory :" + Info.szAssetName.ToString() + " time : " + fTempTime.ToString());
							}
						}
					}
				}

				m_AssetLoadFromFile.RemoveAt(i);
				m_AssetLoadFromMem.Add(Info);

				if (IsProcessOnePerframe(Info.AssetType))
					break;
			}
		}

		i = 0;

		while(m_AssetLoadFromMem.Count>i)
		{
			AssetLoadInfo Info = m_AssetLoadFromMem[i];

			// A pending in-memory bundle stalls the queue here unless the type is exempt from load
			// order.
			if (Info.AssetMem != null && !Info.AssetMem.isDone)
			{
				if (Info.bLoadOrder)
				{
					break;
				}
				
				i++;
				continue;
			}
			// Removed before the callback runs, so a callback that queues more loads cannot see
			// this entry again.
			m_AssetLoadFromMem.RemoveAt(i);
			
			AssetBundle Asset = null;

			//处理回调
			if (Info.bUseExists)
			{
				if (Info.bWWWType)
				{
					if (Info.LoadParam.CallBack2 != null)
                    {
                        try
                        {
                            Info.LoadParam.CallBack2(Info.AssetBytes, Info.LoadParam.Param, Info.bDownload);
                        }
                        catch (Exception ex)
                        {
                            ClientLog.Instance.LogError("Load asset callback2 exception [" + Info.szAssetName + "] : ");
                            ClientLog.Instance.LogError(ex.ToString());
                            TXMTAStatControl.Instance.TrackException(ex.ToString());
                        }
                    }
				}
				else
				{
					// The shared bundle comes from the registry, where HandleExists already
					// counted this request's reference.
					AssetInfo ainfo = AssetInfoMgr.Instance.FindAssetInfo(Info.szAssetName);
					if( null != ainfo ){
						Asset = ainfo.Assetbundle;
					}

					// With no callback to take ownership, the reference held for this request is
					// released at once.
					if (Info.LoadParam.CallBack != null)
                    {
                        try
                        {
                            Info.LoadParam.CallBack(Asset, Info.LoadParam.Param);
                        }
                        catch (Exception ex)
                        {
                            ClientLog.Instance.LogError("Load asset callback exception [" + Info.szAssetName + "] : ");
                            ClientLog.Instance.LogError(ex.ToString());
                            TXMTAStatControl.Instance.TrackException(ex.ToString());
                        }
                    }
					else
						AssetInfoMgr.Instance.DecRefCount(Info.szAssetName, true);

				}
			}
			else
			{
				//保存引用
				if (!Info.bWWWType)
				{
					// Prefer the bundle built from decrypted bytes, and fall back to the WWW's
					// own. It is registered only when the bundle has a main asset, with iRefCount
					// covering every joined request.
					Asset = (Info.AssetMem != null) ? Info.AssetMem.assetBundle : Info.AssetBytes.assetBundle;
					if (null != Asset && null != Asset.mainAsset)
						AssetInfoMgr.Instance.AddAssetInfo(Info.szAssetName, Asset, Info.iRefCount);
				}

				//保存数据
				if (
					Info.AssetBytes.error == null &&
					Info.bDownload &&
					Info.AssetBytes.url != Info.szAssetName &&
					Info.AssetBytes.bytes != null &&
				 	!Application.isWebPlayer &&
					!AssetDownloader.IsSelfSaveFileAssetType(Info.AssetType))
				{
					bool bSucceed = AssetDownloader.SaveAssetToDisk(Info.szAssetName, Info.AssetType, Info.AssetBytes.bytes);

					if (bSucceed)
					{
						FileVersionManager.Instance.UpdateLocalFileCRC(Info.szAssetName);
					}
				}

				//处理回调
				if (Info.bWWWType)
				{
					if (Info.LoadParam.CallBack2 != null)
                    {
                        try
                        {
                            Info.LoadParam.CallBack2(Info.AssetBytes, Info.LoadParam.Param, Info.bDownload);
                        }
                        catch (Exception ex)
                        {
                            ClientLog.Instance.LogError("Load asset callback2 exception [" + Info.szAssetName + "] : ");
                            ClientLog.Instance.LogError(ex.ToString());
                            TXMTAStatControl.Instance.TrackException(ex.ToString());
                        }
                    }
				}
				else
				{
					if (Info.LoadParam.CallBack != null)
                    {
                        try
                        {
                            Info.LoadParam.CallBack(Asset, Info.LoadParam.Param);
                        }
                        catch (Exception ex)
                        {
                            ClientLog.Instance.LogError("Load asset callback exception [" + Info.szAssetName + "] : ");
                            ClientLog.Instance.LogError(ex.ToString());
                            TXMTAStatControl.Instance.TrackException(ex.ToString());
                        }
                    }
					else
						AssetInfoMgr.Instance.DecRefCount(Info.szAssetName, true);
				}
			}

			// A WWW-type owner hands its WWW to waiting same-name entries; otherwise the entry's
			// reference to it is cleared.
			bool bFind = false;
			if (Info.bWWWType)
				bFind = SetWWWToNextLoad(Info.szAssetName, Info.AssetBytes);
			
			if (!bFind && Info.AssetBytes != null)
			{
				Info.AssetBytes = null;
			}
		}

		float fTimeKey = Time.realtimeSinceStartup - fBeginTime;

		//下载
		for (i=0; i < m_AssetDownloadList.Count; i++)
		{
			AssetDownloadInfo Info = m_AssetDownloadList[i];

			if (Info.AssetBytes == null)
				continue;

			foreach (AssetDownloadParam p in Info.ParamList)
			{
				if (p.DownProgress != null)
                {
                    try
                    {
                        p.DownProgress(Info.szAssetName, Info.AssetBytes.progress, false);
                    }
                    catch (Exception ex)
                    {
                        p.DownProgress = null;
                        ClientLog.Instance.LogError("Download asset downprogress exception [" + Info.szAssetName + "] : ");
                        ClientLog.Instance.LogError(ex.ToString());
                        TXMTAStatControl.Instance.TrackException(ex.ToString());
                    }
                }
			}
		}
		
		i = 0;
		// Finished downloads are removed by reference and i is not advanced, so the entry that
		// shifts into slot i is checked next.
		while (i < m_AssetDownloadList.Count)
		{
			AssetDownloadInfo Info = m_AssetDownloadList[i];
			
			if (Info.AssetBytes.isDone)
			{
				if (Info.AssetBytes.error != null)
				{
					ClientLog.Instance.LogError("DownLoadAsset error : Name [" + Info.szAssetName + "] : " + Info.AssetBytes.error);
				}
				else if (Info.AssetBytes.bytes != null &&
					     Info.AssetBytes.url != Info.szAssetName &&
					     !Application.isWebPlayer &&
						 !AssetDownloader.IsSelfSaveFileAssetType(Info))
				{
					bool bSucceed = AssetDownloader.SaveAssetToDisk(Info.szAssetName, Info.AssetType, Info.AssetBytes.bytes);
					
					if (bSucceed)
					{
						FileVersionManager.Instance.UpdateLocalFileCRC(Info.szAssetName);
					}
				}
				
				foreach (AssetDownloadParam p in Info.ParamList)
				{
					try
                    {
                        if (p.Callback != null)
						    p.Callback(Info.AssetBytes.error != null ? true : false, p.Param);
                    }
                    catch (Exception ex)
                    {
                        ClientLog.Instance.LogError("Download asset callback exception [" + Info.szAssetName + "] : ");
                        ClientLog.Instance.LogError(ex.ToString());
                        TXMTAStatControl.Instance.TrackException(ex.ToString());
                    }
				}
				
				// Cleared before removal, because the progress loop above skips entries whose WWW
				// is null.
				Info.AssetBytes = null;
				
				m_AssetDownloadList.Remove(Info);
			}
			else
			{
				i++;
			}
		}
	}

	/// <summary>
	/// Returns true when the buffer is shorter than 8 bytes or any of its first 8 bytes differs
	/// from the header, and false only on an exact header match.
	/// </summary>
	private bool NeedDecrypt(byte[] bBuf)
	{
		if (bBuf.Length < 8)
			return true;
		
        for(int i = 0; i < 8; i++)
        {
            if(AssetBundleHeader[i] != bBuf[i])
                return true;
        }

		return false;
	}

	/// <summary>
	/// Changes the given array in place and starts an asynchronous bundle build that the
	/// memory-queue stage polls. Text data of at least 512 bytes goes through MyAes.Instance.Decode
	/// with 512 as its second argument, and shorter text data passes through untouched. Other types
	/// of at least 8 bytes get their first 8 bytes overwritten with the header.
	/// </summary>
	private AssetBundleCreateRequest DecryptCreateFromMemory(EAssetType Type, byte[] bytes)
	{
		if (Type == EAssetType.ASSET_TXTDATA)
		{
            if (bytes.Length >= 512)
			{
				MyAes.Instance.Decode( bytes, 512, bytes );
			}
		}
		else 
		if (bytes.Length >= 8)
		{
            for (int i = 0; i < 8; i++)
            {
                bytes[i] = AssetBundleHeader[i];
            }
		}

		return AssetBundle.CreateFromMemory(bytes);
	}

	/// <summary>
	/// 分析 当前工程里的资源类型（纹理，网格，音效等） 并输出到 调试栏
	/// </summary>
	private void CheckRes()
    {
        // Runs only on the frame the 0 key goes down. GetTotalMemory(true) forces a collection
        // before measuring, and integer division truncates: for example 52,428,800 bytes is logged
        // as 50 MB.
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            UnityEngine.Object[] whole = UnityEngine.Object.FindObjectsOfTypeIncludingAssets(typeof(Texture2D));
            ClientLog.Instance.LogErrorEx("Texture Count : " + whole.Length);
            foreach (UnityEngine.Object res in whole)
            {
                ClientLog.Instance.LogErrorEx("Texture Name : " + res.name);
            }

            whole = UnityEngine.Object.FindObjectsOfTypeIncludingAssets(typeof(Mesh));
            ClientLog.Instance.LogErrorEx("Mesh Count : " + whole.Length);
            foreach (UnityEngine.Object res in whole)
            {
                ClientLog.Instance.LogWarningEx("Mesh Name : " + res.name);
            }

            whole = UnityEngine.Object.FindObjectsOfTypeIncludingAssets(typeof(AudioClip));
            ClientLog.Instance.LogErrorEx("Audio Count : " + whole.Length);
            foreach (UnityEngine.Object res in whole)
            {
                ClientLog.Instance.LogWarningEx("Audio Name : " + res.name);
            }

            whole = UnityEngine.Object.FindObjectsOfTypeIncludingAssets(typeof(AnimationClip));
            ClientLog.Instance.LogErrorEx("Animation Count : " + whole.Length);
            foreach (UnityEngine.Object res in whole)
            {
                ClientLog.Instance.LogWarningEx("Animation Name : " + res.name);
            }

            whole = UnityEngine.Object.FindObjectsOfTypeIncludingAssets(typeof(ParticleSystem));
            ClientLog.Instance.LogErrorEx("Particle Count : " + whole.Length);
            foreach (UnityEngine.Object res in whole)
            {
                ClientLog.Instance.LogWarningEx("Particle Name : " + res.name);
            }

            long memTotal = GC.GetTotalMemory(true);
            memTotal = memTotal / 1024 / 1024;
            ClientLog.Instance.LogErrorEx("Total Memory : " + memTotal + " MB");
        }
	}
	#endregion
}
