/*
 * Loads and releases text data bundles through AssetLoader and AssetInfoMgr reference counting.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;

using UnityEngine;

public static class TextAssetMgr
{
    public static bool LoadAsset(string szName, AssetLoader.AssetLoadCallback CallBack, ParamData paramData)
    {
        // Null, empty and "0" names return false without calling the loader.
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_TXTDATA, CallBack, paramData);
        return true;
    }

    /// <summary>
    /// Both overloads decrement the bundle's reference count, one by name and one by object. Each
    /// returns false for invalid input without touching the count.
    /// </summary>
    public static bool DeleteAsset(string strName,  bool bUnloadAllObject)
    {
        if (strName == null || strName.Equals(string.Empty) || strName.Equals("0"))
        {
            return false;
        }

        return AssetInfoMgr.Instance.DecRefCount(strName, bUnloadAllObject);
    }

    public static bool DeleteAsset(AssetBundle AssetData, bool bUnloadAllObject)
    {
        if (null == AssetData)
        {
            return false;
        }

        return AssetInfoMgr.Instance.DecRefCount(AssetData, bUnloadAllObject);
    }
}
