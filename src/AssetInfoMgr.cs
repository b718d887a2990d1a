/*
 * The loaded asset bundles, by name, with a reference count each. AssetLoader adds a bundle when
 * it is in and counts each further load of it; the asset managers release their references, and
 * the bundle is unloaded when the last one goes.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssetInfoMgr
{
    private static readonly AssetInfoMgr g_Instance = new AssetInfoMgr();
    public static AssetInfoMgr Instance
    {
        get { return g_Instance; }
    }

    private Dictionary<string, AssetInfo> m_mapAssetInfo = new Dictionary<string, AssetInfo>();

    public void AddAssetInfo(string szName, AssetBundle Bundle, int iRefCount)
    {
        AssetInfo Info = FindAssetInfo(szName);
        if (Info != null)
        {
            Info.iRef += iRefCount;
            return;
        }
        m_mapAssetInfo.Add(szName, new AssetInfo(szName, Bundle, iRefCount));
    }

    public AssetInfo FindAssetInfo(string szName)
    {
        AssetInfo Info;
        if (szName != null && m_mapAssetInfo.TryGetValue(szName, out Info))
        {
            return Info;
        }
        return null;
    }

    /// <summary>
    /// Counts one more reference to a loaded bundle; null if it isn't loaded.
    /// </summary>
    public AssetInfo AddRefCount(string szName)
    {
        AssetInfo Info = FindAssetInfo(szName);
        if (Info != null)
        {
            Info.iRef++;
        }
        return Info;
    }

    /// <summary>
    /// Releases one reference; false if the bundle isn't loaded.
    /// </summary>
    public bool DecRefCount(string szName, bool bUnloadAllLoadedObjects)
    {
        AssetInfo Info = FindAssetInfo(szName);
        if (Info == null)
        {
            return false;
        }
        Info.iRef--;
        if (Info.iRef <= 0)
        {
            m_mapAssetInfo.Remove(szName);
            if (Info.Assetbundle != null)
            {
                Info.Assetbundle.Unload(bUnloadAllLoadedObjects);
            }
        }
        return true;
    }

    public bool DecRefCount(AssetBundle Bundle, bool bUnloadAllLoadedObjects)
    {
        if (Bundle == null)
        {
            return false;
        }
        foreach (AssetInfo Info in m_mapAssetInfo.Values)
        {
            if (Info.Assetbundle == Bundle)
            {
                return DecRefCount(Info.szName, bUnloadAllLoadedObjects);
            }
        }
        return false;
    }

    public void ReleaseAllAsset()
    {
        foreach (AssetInfo Info in m_mapAssetInfo.Values)
        {
            if (Info.Assetbundle != null)
            {
                Info.Assetbundle.Unload(true);
            }
        }
        m_mapAssetInfo.Clear();
    }
}
