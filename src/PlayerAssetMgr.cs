/*
 * Loads, releases and downloads character bundles, mostly animations whose bundle names come from
 * the data loader by table type and id. Every name check goes through IsValidAssetName, which
 * refuses null, empty and "0".
 */
using UnityEngine;


public static class PlayerAssetMgr
{
    public static bool LoadAsset(string szName, AssetLoader.AssetLoadCallback CallBack, ParamData paramData)
    {
        if (IsValidAssetName(szName) == false)
        {
            return false;
        }

        AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_PLAYER, CallBack, paramData);
        return true;
    }

    public static bool IsValidAssetName(string szName)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Both release overloads call AssetInfoMgr without any name or null check.
    /// </summary>
    public static void DeleteAsset(string szName, bool unloadAllLoadedObjects)
    {
        AssetInfoMgr.Instance.DecRefCount(szName, unloadAllLoadedObjects);
    }

    public static void DeleteAsset(AssetBundle ToDelete, bool unloadAllLoadedObjects)
    {
        AssetInfoMgr.Instance.DecRefCount(ToDelete, unloadAllLoadedObjects);
    }

    /// <summary>
    /// 检查指定动作在本地是否已经下载
    /// </summary>
    /// <param name="iAnimId"></param>
    public static bool IsAnimExistLocal(ANIM_TAB_TYPE Type, int iAnimId)
    {
        // Resolves the bundle name for this table and id; an invalid name counts as not present.
        string szAsset = GlobalScriptInstanceMgr.Instance._DataLoader.GetAnimName(Type, iAnimId);        
        if (!IsValidAssetName(szAsset))
        {
            return false;
        }

        return AssetDownloader.IsFileExistLocal(szAsset,AssetLoader.EAssetType.ASSET_PLAYER);
    }

    /// <summary>
    /// Returns without calling Callback when the name is invalid or the file is already local, so a
    /// caller that waits on Callback should test IsAnimExistLocal first.
    /// </summary>
    public static void DownloadPlayerAnim(ANIM_TAB_TYPE Type, int iAnimId, AssetLoader.AssetDownloadCallback Callback, ParamData paramData)
    {
        string szAsset = GlobalScriptInstanceMgr.Instance._DataLoader.GetAnimName(Type, iAnimId);
        if (!IsValidAssetName(szAsset))
        {
            return;
        }

        if (IsAnimExistLocal(Type, iAnimId))
        {
            return;
        }

        AssetLoader.DownloadAsset(szAsset, AssetLoader.EAssetType.ASSET_PLAYER, Callback, paramData);
    }
}
