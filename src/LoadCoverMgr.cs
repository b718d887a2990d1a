/*
 * Loads music cover textures from asset bundles and applies them to UITexture widgets, sharing one
 * loaded texture among all widgets that ask for the same name. MusicCoverLoader keeps one
 * LoadCoverItem per name with a reference count. LoadCover downloads the bundle if it is not on
 * disk and then loads it. InitMusicInfo stores the texture on the item and flushes every waiting
 * request. Flushing assigns material and texture but hides the widget and queues the request, so
 * the widget is shown and its callback run only on the next MusicCoverLoader.Update. DeleteCover
 * and DelettAll release items and their bundle references.
 */
using UnityEngine;
using System.Collections.Generic;

/// @class LoadCoverParam
/// @brief 加载封面参数类
public class LoadCoverParam : ParamData
{
    public string Name;
    public UITexture Tex;
    /// <summary>
    /// Invoked with no arguments by MusicCoverLoader.Update, after the texture has been assigned
    /// and the widget re-activated.
    /// </summary>
    public LoadCoverDone Callback;
    /// <summary>
    /// Passed to AssetLoader.LoadAssetBundle only when this request is the one that starts the
    /// bundle load; requests that join an existing item never use it.
    /// </summary>
    public AssetLoader.AssetDownloadProgress ProgressCallback;

    public LoadCoverParam(string name, UITexture tex, LoadCoverDone callback, AssetLoader.AssetDownloadProgress progressCallback)
    {
        this.Name = name;
        this.Tex = tex;
        this.Callback = callback;
        this.ProgressCallback = progressCallback;
    }
}

/// @class LoadCoverItem
/// @brief 加载封面项目类
public class LoadCoverItem
{
    /// <summary>
    /// Set by InitMusicInfo once the bundle loads, and released through AssetInfoMgr when the item
    /// is deleted.
    /// </summary>
    public UnityEngine.AssetBundle AssetData;
    /// <summary>
    /// Null until the bundle has loaded; LoadCover checks it to decide whether a new request waits
    /// in lstParam or is flushed at once.
    /// </summary>
    public UnityEngine.Texture2D Tex2D;
    public UnityEngine.Material m_Material = null;
    public string Name;
    /// <summary>
    /// Number of LoadCover calls for this name not yet matched by DeleteCover; the item is removed
    /// when it drops to zero or below.
    /// </summary>
    public int Ref = 0;
    /// <summary>
    /// Requests waiting for the texture; FlushAll applies them when InitMusicInfo completes.
    /// </summary>
    public List<LoadCoverParam> lstParam = new List<LoadCoverParam>();


    /// <summary>
    /// Created on first use and shared by every widget this item is flushed to, so each cover name
    /// costs one material; Delete destroys it.
    /// </summary>
    private UnityEngine.Material NewMaterial
    {
        get
        {
            if ( null == m_Material )
            {
                Shader sd = Shader.Find("Unlit/Transparent Colored");
                m_Material = new Material(sd);
            }
            return m_Material;
        }
    }

    /// <summary>
    /// Does nothing while Tex2D is unloaded or the widget is gone. The widget is deactivated right
    /// after assignment and queued, so it becomes visible and the caller's callback fires on the
    /// following MusicCoverLoader.Update.
    /// </summary>
    public void Flush(LoadCoverParam parma)
    {
        if (null == Tex2D || null == parma.Tex || null == parma.Tex.gameObject)
        {
            return;
        }

        parma.Tex.material = NewMaterial;
        parma.Tex.mainTexture = Tex2D;

        parma.Tex.gameObject.SetActive( false );

        MusicCoverLoader.Instance.AddRefresh( parma );
    }

    public void FlushAll()
    {
        foreach (LoadCoverParam param in lstParam)
        {
            if (null == param)
                continue;

            Flush(param);
        }
    }

    /// <summary>
    /// Drops pending requests and destroys the shared material; the bundle itself is released
    /// separately by the loader.
    /// </summary>
    public void Delete()
    {
        if (null != lstParam)
        {
            lstParam.Clear();
        }

        if ( null != m_Material )
        {
            GameObject.DestroyImmediate( m_Material );
            m_Material = null;
        }
    }
};

/// @class MusicCoverLoader
/// @brief 音乐封面加载类
public class MusicCoverLoader
{
    static readonly MusicCoverLoader s_Instance = new MusicCoverLoader();
    static public MusicCoverLoader Instance { get { return s_Instance; } }

    public void AddRefresh(LoadCoverParam param)
    {
        m_lstRefresh.Add(param);
    }

    public void Update()
    {
        if (null == m_lstRefresh)
            return;

        if (m_lstRefresh.Count <= 0)
            return;

        // Works on a snapshot so callbacks that queue new refreshes during the loop are not
        // visited now; RemoveRange then removes only the snapshotted entries from the front,
        // leaving the new ones for the next Update.
        LoadCoverParam[] arrRefresh = m_lstRefresh.ToArray();
        foreach (LoadCoverParam param in arrRefresh)
        {
            if ( null == param )
                continue;

            if ( null != param.Tex )
            {
                param.Tex.gameObject.SetActive( true );
            }

            if (null != param.Callback)
                param.Callback();
        }

        m_lstRefresh.RemoveRange(0, arrRefresh.Length);
    }

    /// <summary>
    /// Linear search by name that returns the first match, or null when none exists.
    /// </summary>
    private LoadCoverItem GetCoverItem( string strName )
    {
        if ( null == m_lstItem)
            return null;

        foreach ( LoadCoverItem item in m_lstItem )
        {
            if( null == item )
                continue;
            if( item.Name == strName )
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Example: two widgets ask for cover "A" before it loads. The first creates the item with Ref
    /// 1 and starts the download or load. The second raises Ref to 2 and waits in lstParam, and
    /// both are flushed together by InitMusicInfo.
    /// </summary>
    public void LoadCover(string strName, UITexture tex, LoadCoverDone callback, AssetLoader.AssetDownloadProgress Progressback)
    {
        LoadCoverParam param = new LoadCoverParam(strName, tex, callback, Progressback);

        LoadCoverItem item = GetCoverItem(strName);
        if ( null == item )
        {
            item = new LoadCoverItem();
            item.Name = strName;
            item.Ref = 1;

            item.lstParam.Add(param);

            m_lstItem.Add(item);
        }
        else
        {
            item.Ref++;
            if ( null == item.Tex2D )
            {
                item.lstParam.Add(param);
            }
            else
            {
                item.Flush( param  );
            }

            // An existing item already has its load in progress or finished, so no second load is
            // started.
            return;
        }

		// The first request for a name fetches the bundle if it is not stored locally, otherwise
		// loads it directly; both paths end in InitMusicInfo with this param.
		if (!AssetDownloader.IsFileExistLocal(strName, AssetLoader.EAssetType.ASSET_MUSICINFO))
        {
			AssetLoader.DownloadAsset(strName, AssetLoader.EAssetType.ASSET_MUSICINFO, new AssetLoader.AssetDownloadCallback(DownloadMusicInfoCallback), param);
        }
        else
        {
            LoadAsset(strName, param);
        }

    }

    public void DelettAll()
    {
        if ( null == m_lstItem )
            return;

        foreach( LoadCoverItem item in m_lstItem)
        { 
            if( null == item )
                continue;

            item.Delete();
            DeleteAsset(item.AssetData);
        }

        m_lstItem.Clear();
    }

    /// <summary>
    /// Each call undoes one LoadCover. At zero the material is destroyed, the item is dropped from
    /// the list and its bundle reference is released; unknown names are ignored.
    /// </summary>
    public void DeleteCover(string strName)
    {
        LoadCoverItem item = GetCoverItem(strName);
        if (null == item )
            return;

        if (null == m_lstItem)
            return;

        item.Ref--;
        if (item.Ref <= 0)
        {
            item.Delete();

            m_lstItem.Remove(item);

            DeleteAsset(item.AssetData);
        }
    }


    private bool LoadAsset(string szName, ParamData paramData)
    {
        // Names that are null, empty or equal to "0" are rejected without starting a load.
        if (null == szName || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

		AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_MUSICINFO, InitMusicInfo, (paramData as LoadCoverParam).ProgressCallback, paramData);

        return true;
    }

    private void DeleteAsset(string szName)
    {
        if (null == szName || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return;
        }

        AssetInfoMgr.Instance.DecRefCount(szName, true);
    }

    private void DeleteAsset(UnityEngine.AssetBundle AssetData)
    {
        AssetInfoMgr.Instance.DecRefCount(AssetData, true);
    }

    /// <summary>
    /// On failure the item is discarded, together with its pending requests, only if its texture
    /// never loaded, regardless of Ref.
    /// </summary>
    void DownloadMusicInfoCallback(bool bDownloadError, ParamData Param)
    {
        if (bDownloadError)
        {
            LoadCoverParam errParam = Param as LoadCoverParam;
            LoadCoverItem errItem = (null == errParam) ? null : GetCoverItem(errParam.Name);
            if (null != errItem && null == errItem.Tex2D)
            {
                errItem.Delete();
                m_lstItem.Remove(errItem);
            }
            return;
        }

        LoadAsset(Param.szAssetName, Param);
    }

    /// <summary>
    /// The item is looked up again by szAssetName, so if it was deleted while loading, the bundle
    /// reference is released instead of applied.
    /// </summary>
    void InitMusicInfo(UnityEngine.AssetBundle AssetData, ParamData paramData)
    {
        LoadCoverParam param = ( paramData as LoadCoverParam );

        if (null == param || null == AssetData || null == AssetData.mainAsset)
        {
            DeleteAsset(param.Name);
            return;
        }

        Texture2D tex = AssetData.mainAsset as Texture2D;
        if ( null == tex )
        {
            DeleteAsset(param.Name);
            return;
        }

        LoadCoverItem item = GetCoverItem( param.szAssetName );
        if ( null == item )
        {
            DeleteAsset(param.Name);
            return;
        }

        // Once Tex2D is set, later LoadCover calls for this name flush immediately instead of
        // queueing.
        item.AssetData = AssetData;
        item.Tex2D = tex;
        item.FlushAll();
    }

    List<LoadCoverItem> m_lstItem = new List<LoadCoverItem>();
    List<LoadCoverParam> m_lstRefresh = new List<LoadCoverParam>();
}
