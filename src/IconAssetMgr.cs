/*
 * Loads two kinds of images by name. Advertisement pictures that are already on disk are read with
 * WWW and put onto matching textures held by IntegralWallLogic. Icon bundles are downloaded first
 * when they are missing and then loaded with the caller's callbacks. The release methods lower the
 * reference counts kept by AssetInfoMgr.
 */
using UnityEngine;

public static class IconAssetMgr
{
    /// <summary>
    /// Carries the caller's callbacks and data across the download, so IconDownloadCallback can
    /// start the real load afterwards.
    /// </summary>
    public class IconDownParam : BaseLoadParam
    {
        public string szName = string.Empty;
        public AssetLoader.AssetLoadCallback Callback = null;
        public ParamData paramData = null;
        public AssetLoader.AssetDownloadProgress Progress = null;
    }

    /// @param callBack     - the callback that will be call while loading asset bundle finish
    /// @return             - true-success; false-fail
    public static bool LoadAsset(string szName, AssetLoader.AssetLoadCallback callBack)
    {
        // Names that are null, empty or "0" return false. Only a file that is already present
        // locally is loaded; otherwise nothing is requested and true is still returned.
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

 
        if (AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_EXT) == false)
        {
            return true;
        }

        ParamData PParamData = new ParamData();
        PParamData.szAssetName = szName;
        AssetLoader.LoadWWW(szName, AssetLoader.EAssetType.ASSET_EXT, adPicLoadCallback, PParamData);

        return true;
    }

    private static void adPicLoadCallback(WWW www, ParamData paramData, bool bDownload)
    {
        // Every entry of mAdTextureDataLst whose name equals the requested asset gets the loaded
        // texture, that name and an unlit transparent shader; a name with no matching entry is
        // ignored.
        for(int i = 0; i < IntegralWallLogic.Instance.mAdTextureDataLst.Count; i++)
        {
            if (IntegralWallLogic.Instance.mAdTextureDataLst[i].szName == paramData.szAssetName)
            {
                IntegralWallLogic.Instance.mAdTextureDataLst[i].Tex.mainTexture = www.texture;
                IntegralWallLogic.Instance.mAdTextureDataLst[i].Tex.name = paramData.szAssetName;
                IntegralWallLogic.Instance.mAdTextureDataLst[i].Tex.shader = Shader.Find("Unlit/Transparent Colored");
            }
        }
    }

    /// @param callBack     - the callback that will be call while loading asset bundle finish
    /// @param param      - extra param for asset manager
    /// @return             - true-success; false-fail
    public static bool LoadAsset(string szName, AssetLoader.AssetLoadCallback callBack, AssetLoader.AssetDownloadProgress progressBack, ParamData param)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        // A missing icon bundle is downloaded first; a bundle that is present is loaded directly,
        // with the progress callback.
        if (AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_ICON) == false)
        {
            IconDownParam downParam = new IconDownParam();
            downParam.szName = szName;
            downParam.Callback = callBack;
            downParam.paramData = param;
            downParam.Progress = progressBack;
            AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_ICON, new AssetLoader.AssetDownloadCallback(IconDownloadCallback), new ParamData(downParam));
        }
        else
        {
            AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_ICON, callBack, progressBack, param);
        }
        return true;
    }

    static void IconDownloadCallback(bool bDownloadError, ParamData Param)
    {
        // After a successful download the bundle is loaded with the caller's callback and data but
        // with no progress callback; on a download error nothing happens and the caller's callback
        // never runs.
        if (false == bDownloadError)
        {
            IconDownParam param = (IconDownParam)Param.LoadParam;
            if (null != param)
            {
                AssetLoader.LoadAssetBundle(param.szName, AssetLoader.EAssetType.ASSET_ICON, param.Callback, null, param.paramData);
            }
        }
    }

    /// <summary>
    /// 解除对icon资源的引用计数
    /// </summary>
    public static bool DeleteAsset(string strName, bool bFlag)
    {
        // Refuses the same null, empty or "0" names as loading does; otherwise it lowers the count
        // for that name.
        if (strName == null || strName.Equals(string.Empty) || strName.Equals("0"))
        {
            return false;
        }

        bool bResult = AssetInfoMgr.Instance.DecRefCount(strName, bFlag);
        return bResult;
    }

    /// <summary>
    /// 解除对icon资源的引用计数
    /// </summary>
    public static bool DeleteAsset(AssetBundle Asset, bool bFlag)
    {
        if (null == Asset)
        {
            return false;
        }

        bool bResult = AssetInfoMgr.Instance.DecRefCount(Asset, bFlag);
        return bResult;
    }
}
