/*
 * Loads thumbnail cover atlases for music entries and applies a named sprite from them to UISprite
 * widgets, keeping one reference-counted MusicAltasItem per atlas name in a dictionary. LoadCover
 * resolves the atlas and sprite names from the music table and records the sprite on a new or
 * still-loading item. It starts a download or load only for the first request. InitMusicInfo
 * instantiates the bundle's main asset and flushes all recorded sprites. DelCover and DeleteAll
 * destroy items and release their bundle references.
 */
using System.Collections.Generic;
using UnityEngine;

/// @class MusicCoverAltasLoader
/// @brief 音乐封面图集加载类
public class MusicCoverAltasLoader
{
    static readonly MusicCoverAltasLoader s_Instance = new MusicCoverAltasLoader();
    static public MusicCoverAltasLoader Instance { get { return s_Instance; } }

    public void LoadCover(int nId, UISprite sprite)
    {
        // Unknown ids are logged and ignored, so no item or reference is created.
        MusicListTabLine music = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(nId);
        if ( null == music )
        {
            ClientLog.Instance.LogErrorEx("MusicCoverAltasLoader Music Data is null. id is " + nId.ToString());
                    
            return;
        }

        string szAtlas = music.M_szThumbCoverAtlas;
        MusicAltasItem item = null;

        // Several music entries can share one atlas; repeat requests only raise Ref and then
        // either wait for AtlasObj or are flushed from the already instantiated atlas.
        if (m_dicAltasItem.TryGetValue(szAtlas , out item) )
        {
            item.Ref++;

            if ( null == item.AtlasObj )
            {
                item.AddSprite(sprite, music.M_szThumbCoverSprite);
            }
            else
            {
                item.Flush(sprite, music.M_szThumbCoverSprite);
            }
            return;
        }

        item = new MusicAltasItem();
        item.Ref = 1;
        item.AddSprite(sprite, music.M_szThumbCoverSprite);
        m_dicAltasItem.Add(szAtlas, item);

        // The ParamData carries the music id and sprite name; the callbacks look the item up again
        // by the param's szAssetName.
        if (!AssetDownloader.IsFileExistLocal(szAtlas,  AssetLoader.EAssetType.ASSET_MUSICINFO))
        {
			AssetLoader.DownloadAsset(szAtlas ,  AssetLoader.EAssetType.ASSET_MUSICINFO, new AssetLoader.AssetDownloadCallback(DownloadMusicInfoCallback),
                new ParamData(nId, music.M_szThumbCoverSprite));
        }
        else
        {
            LoadAsset(szAtlas, new ParamData(nId, music.M_szThumbCoverSprite));
        }
    }

    public void DeleteAll()
    {
        foreach (MusicAltasItem item in m_dicAltasItem.Values)
        {
            if (null == item)
                continue;


            item.Destory();
            DeleteAsset(item.AssetName, true);
        }

        m_dicAltasItem.Clear();
    }

    /// <summary>
    /// Keyed by atlas asset name, not music id. Each call undoes one LoadCover, and at zero the
    /// item is destroyed and its bundle reference released.
    /// </summary>
    public void DelCover(string strAssetName)
    {
        MusicAltasItem item = GetAtlasItem(strAssetName);
        if (null == item)
            return;

        item.Ref--;

        if (item.Ref <= 0)
        {
            item.Destory();
            m_dicAltasItem.Remove(strAssetName);

            DeleteAsset(item.AssetName, true);
        }
    }

    public MusicAltasItem GetAtlasItem(string strName)
    {
        MusicAltasItem altasItem = null;
      
        if (m_dicAltasItem.TryGetValue(strName, out altasItem) )
            return altasItem;

        return null;
    }

    private bool LoadAsset(string szName, ParamData paramData)
    {
        if (null == szName || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        AssetLoader.LoadAssetBundle(szName,  AssetLoader.EAssetType.ASSET_MUSICINFO, InitMusicInfo, paramData);

        return true;
    }

    /// <summary>
    /// A failed download drops the item entry, so the next LoadCover for that atlas starts over
    /// with a fresh item.
    /// </summary>
    void DownloadMusicInfoCallback(bool bDownloadError, ParamData Param)
    {
        if (bDownloadError)
        {
            ClientLog.Instance.LogErrorEx("MusicCoverAltasLoader download failed. asset is " + Param.szAssetName);
            m_dicAltasItem.Remove(Param.szAssetName);
            return;
        }
        LoadAsset(Param.szAssetName, Param);
    }

    /// <summary>
    /// A null bundle returns without releasing anything. A bundle without a main asset, or one
    /// whose item was removed meanwhile, has its reference released by name.
    /// </summary>
    void InitMusicInfo(UnityEngine.AssetBundle AssetData, ParamData paramData)
    {
        if (null == AssetData)
            return;

        if ( null == AssetData.mainAsset )
        {
            DeleteAsset(paramData.szAssetName,true);
            return;
        }

        MusicAltasItem item = Instance.GetAtlasItem(paramData.szAssetName);
        if (null == item)
        {
            DeleteAsset(paramData.szAssetName, true);
            return;
        }

        // The atlas prefab is instantiated and kept on the item. AssetName is recorded so DelCover
        // and DeleteAll can release the bundle later.
        item.AtlasObj = Object.Instantiate(AssetData.mainAsset) as GameObject;

        item.AssetName = paramData.szAssetName;

        item.FlushAll();
    }

    /// <summary>
    /// Returns false for null, empty or "0" names, otherwise whatever AssetInfoMgr.DecRefCount
    /// reports.
    /// </summary>
    private bool DeleteAsset(string szName, bool bUnloadAllObject)
    {
        if (null == szName || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        return AssetInfoMgr.Instance.DecRefCount(szName, bUnloadAllObject);
    }

    private Dictionary<string, MusicAltasItem> m_dicAltasItem = new Dictionary<string, MusicAltasItem>();
}
