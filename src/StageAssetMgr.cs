/*
 * Static helpers for stage asset bundles. DownloadStage fetches a stage's bundle, lightmap and
 * light probes when they are not stored locally. LoadAsset and DeleteAsset wrap AssetLoader
 * loading and AssetInfoMgr reference counting.
 */
using System;
using UnityEngine;

public static class StageAssetMgr
{   
    public static void DownloadStage(int iStageIndex, int iLightMapId)
    {
        // Offline play fetches nothing.
        if (OfflinePlay.Offline)
            return;

        StageCfg Cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(iStageIndex);
        if (null == Cfg)
        {
            return;
        }

        // Each of the three files is checked and downloaded on its own, with no callback, so a
        // file already present does not stop the others.
        if (false == AssetDownloader.IsFileExistLocal(Cfg.StageName, AssetLoader.EAssetType.ASSET_STAGE))
        {
            AssetLoader.DownloadAsset(Cfg.StageName, AssetLoader.EAssetType.ASSET_STAGE, ParamData.Empty);
        }

        string lightmapFileName = StageMgr.GetLightMapName(iStageIndex, iLightMapId);
        if (false == AssetDownloader.IsFileExistLocal(lightmapFileName, AssetLoader.EAssetType.ASSET_STAGE))
        {
            AssetLoader.DownloadAsset(lightmapFileName, AssetLoader.EAssetType.ASSET_STAGE, ParamData.Empty);
        }

        lightmapFileName = StageMgr.GetLightProbesName(iStageIndex, iLightMapId);
        if (false == AssetDownloader.IsFileExistLocal(lightmapFileName, AssetLoader.EAssetType.ASSET_STAGE))
        {
            AssetLoader.DownloadAsset(lightmapFileName, AssetLoader.EAssetType.ASSET_STAGE, ParamData.Empty);
        }
    }

    public static bool LoadAsset(string szName, AssetLoader.AssetLoadCallback CallBack, ParamData paramData)
    {
        // Null, empty and "0" names return false without loading.
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }
        // Logs every stage load on the error-level channel before calling LoadAssetBundle.
        ClientLog.Instance.LogErrorEx("StageAssetMgr LoadAsset : " + szName);
        AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_STAGE, CallBack, paramData);
        return true;
    }

    public static void DeleteAsset(AssetBundle Asset, bool unloadAllLoadedObjects)
    {
        AssetInfoMgr.Instance.DecRefCount(Asset, unloadAllLoadedObjects);
    }
}
