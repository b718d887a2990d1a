/*
 * Keeps one reference-counted cache of loaded resources per type T, keyed by name. LoadIcon either
 * reuses a cached ResItem, adding a reference and calling back at once or queuing the callback, or
 * creates a new entry and starts a download or a bundle load. DownloadIconCallBack chains into the
 * bundle load, and LoadResCallBack stores the result and fires the queued callbacks once.
 * DeleteIcon drops references, and an update handler registered in the constructor sweeps out
 * entries whose count is at or below zero on every tick.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// Only For Common Icon, Big Icon Not Suggestion to Call this
public class DataResCacheMgr<T> where T : UnityEngine.Object
{
    /// <summary>
    /// Registers the sweep with the main loop at low priority; the finalizer removes it again.
    /// </summary>
    protected DataResCacheMgr()
    {
        m_lstLoaderItem = new List<ResItem<T>>();
        MainLoopScript.AddUpdateHandler(EUpdatePriority.Low, OnUpdateHandler);
    }

    private static DataResCacheMgr<T> mInstance = null;

    public static DataResCacheMgr<T> Instance
    {
        get
        {
            if( mInstance == null)
            {
                mInstance = new DataResCacheMgr<T>();
            }

            return mInstance;
        }
    }

    ~DataResCacheMgr()
    {
        MainLoopScript.DelUpdateHandler(OnUpdateHandler);
    }

    /// <summary>
    /// 从列表中获取指定图片
    /// </summary>
    /// <returns>返回值有可能会为null</returns>    
    /// <param name="strName">图片名称</param>
    private ResItem<T>      GetResItem(string strName)
    {
        // Linear search returning the first entry with a matching name; null entries are skipped,
        // and a miss returns null.
        foreach(ResItem<T> item in m_lstLoaderItem)
        {
            if(item ==  null)
            {
                continue;
            }

            if (item.Name == strName)
            {
                return item;
            }
        }
        
        return null;
    }

    // Delete Icon 
    public void DeleteIcon(string strName, bool bImmediate)
    {
        ResItem<T> item = GetResItem(strName);
        if( item == null)
        {
            return ;
        }
       
        DeleteIconImpl(item, bImmediate);
    }

    private void DeleteIconImpl(ResItem<T> item, bool bImmediate)
    {
        // Delete decrements the reference count and reports true once it is at or below zero, or
        // when there is no AssetInfo; only then is the entry removed from the cache.
        bool bCanDestroyed = item.Delete(bImmediate);
        if (bCanDestroyed)
        {
            m_lstLoaderItem.Remove(item);
        }
    }

    // Load Icon
    // Only 图标 && Sprite 可以使用. 
    public void LoadIcon(string strName, IconResLoadCallBack<T> loadCallBack)
    {
        if( string.IsNullOrEmpty(strName) || loadCallBack == null)
        {
            return ;
        }

        //----------------------- 现在缓冲池查找是否已经加载
        ResItem<T> pItem = GetResItem(strName);
        if( pItem != null)
        {
            // 查找引用
            pItem.AddRef();

            // 如果此时已经加载完毕， 直接回调
            if (pItem.m_AssetInfo != null && null != pItem.m_AssetInfo.Assetbundle
                && pItem.Res != null)
            {
                // Loaded means both the bundle and Res are set, which LoadResCallBack does before
                // firing callbacks; otherwise the caller joins the load already in flight.
                loadCallBack(pItem);
            }
            else // 未加载完成， 继续加回调， 等待已经存在的加载请求完毕
            {
                pItem.m_CallBack += loadCallBack;
            }

			return ;
        }

        //----------------------- 缓冲池不存在， 查找是否存在资源， 否则Down
        if (null == pItem)
        {
            // A miss creates and registers the entry before loading, so later calls with the same
            // name find it and queue onto this load instead of starting another.
            pItem = new ResItem<T>();
            pItem.Name  = strName;
            pItem.m_AssetInfo = new AssetInfo(strName, null, 1);
            m_lstLoaderItem.Add(pItem); 
        }

        pItem.m_CallBack += loadCallBack;

        AssetLoader.EAssetType eAssetType;
        // Exact type comparison: only T equal to Texture or UIAtlas selects an asset type, and any
        // other T returns here after the entry is registered.
        if( typeof(T) == typeof(Texture))
        {
            eAssetType = AssetLoader.EAssetType.ASSET_ICON;
        }
        else if( typeof(T) == typeof(UIAtlas))
        {
            eAssetType = AssetLoader.EAssetType.ASSET_UI;
        }
        else
        {
            return ;
        }

		if (!AssetDownloader.IsFileExistLocal(strName, eAssetType))
        {
            AssetLoader.DownloadAsset(strName, eAssetType, DownloadIconCallBack, ParamData.Empty);
            return ;
        }
        
        AssetLoader.LoadAssetBundle(strName, eAssetType, LoadResCallBack, ParamData.Empty);
    }

    // Download Call Back 
    private void DownloadIconCallBack(bool bDownloadError, ParamData Param)
    {
        // On a failed download the entry is removed, so its queued callbacks are dropped and a
        // later LoadIcon starts afresh.
        if (bDownloadError)
        {
            if (Param != null)
            {
                ResItem<T> failedItem = GetResItem(Param.szAssetName);
                if (failedItem != null)
                {
                    m_lstLoaderItem.Remove(failedItem);
                }
            }
            return ;
        }

        AssetLoader.EAssetType eAssetType;
        if( typeof(T) == typeof(Texture))
        {
            eAssetType = AssetLoader.EAssetType.ASSET_ICON;
        }
        else if( typeof(T) == typeof(UIAtlas))
        {
            eAssetType = AssetLoader.EAssetType.ASSET_UI;
        }
        else
        {
            return ;
        }

        AssetLoader.LoadAssetBundle(Param.szAssetName, eAssetType, LoadResCallBack, ParamData.Empty);
    }

    private void LoadResCallBack(AssetBundle AssetData, ParamData paramData)
    {
        // Any failure hands the bundle back to IconAssetMgr and leaves the entry and its callbacks
        // as they were.
        if(paramData == null || null == AssetData || null == AssetData.mainAsset)
        {
            IconAssetMgr.DeleteAsset(AssetData, true);   
            return ;
        }

        T objRes = default(T);
        if( typeof(T) == typeof(Texture))
        {
            objRes = AssetData.mainAsset as T;
        }
        else if( typeof(T) == typeof(UIAtlas))
        {
            GameObject obj = AssetData.mainAsset as GameObject;
            if( null != obj)
            {
                objRes = obj.GetComponent<UIAtlas>() as T;
            }
        }
        else
        {
            ClientLog.Instance.LogError("Invalid Res Type, only Texture And UIAtlas Now, Check it.");
        }

        if( null == objRes)
        {
            IconAssetMgr.DeleteAsset(AssetData, true);
            return ;
        }

        // If the entry was deleted or swept while loading, the bundle is released instead of
        // cached.
        ResItem<T> item = GetResItem(paramData.szAssetName);
        if( item == null)
        {
            IconAssetMgr.DeleteAsset(AssetData, true);

            return ;
        }

		if( item.m_AssetInfo != null) 
		{ item.m_AssetInfo.Assetbundle = AssetData; }

        item.Res = objRes;
        if (item.m_CallBack != null)
        {
            item.m_CallBack(item);
        }
        // Clearing after the call makes each queued callback run once; later LoadIcon calls take
        // the immediate path.
        item.m_CallBack = null;
    }

    // Check Delete Icon
    private void CheckDeleteIcon()
    {
        // Walks backwards because DeleteIconImpl may remove the current element.
        for( int i = m_lstLoaderItem.Count - 1; i >= 0; i--)
        {
            ResItem<T> item = m_lstLoaderItem[i];
            if( item.m_AssetInfo == null || item.m_AssetInfo.iRef <= 0)
            {
                DeleteIconImpl(item, true);
            }
        }
    }

    private void OnUpdateHandler(float delta)
    {
        CheckDeleteIcon();
    }

    private List<ResItem<T>>        m_lstLoaderItem;
}

/// <summary>
/// Public constructors let these be created directly, each then holding its own list and update
/// handler apart from Instance.
/// </summary>
public class IconTexMgr : DataResCacheMgr<Texture>
{
    public IconTexMgr()
    {
    }
}

public class IconAtlasMgr : DataResCacheMgr<UIAtlas>
{
    public IconAtlasMgr()
    {
    }
}
