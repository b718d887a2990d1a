/*
 * Loads particle-effect bundles by name and downloads the package first when it is not on disk.
 * The two-argument form always sends the loaded bundle to EffectTools to build its effect list.
 * The three-argument form hands the bundle to the caller's callback instead. In both forms the
 * download callback resumes the same bundle load with the same data.
 */
using UnityEngine;

/*
粒子特效预设对象 只生成了一个静态对象,不需要 MakId() Destroy() 操作 
调用方式是
ParticleAssetMgr.LoadAsset()  ////  EffectTools.Instance.CreateEffect()
 */

public static class ParticleAssetMgr
{
    /// <summary>
    /// Loads the asset.
    /// </summary>
    /// <param name="szName">SZ name.</param>
    /// <param name="paramData">Parameter data.</param>
	public static bool LoadAsset(string szName, ParamData paramData)
	{
		// Names that are null, empty or "0" return false; true only means that the request was
		// started.
		if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
		{
			return false;
		}

        if (AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_PARTICLE) == false)
        {
            // The real callback and data travel inside a ParticleDownParam wrapped in a new
            // ParamData, because the download callback receives only that wrapper.
            ParticleDownParam param = new ParticleDownParam();
            param.szName            = szName;
            param.Callback          = new AssetLoader.AssetLoadCallback(LoadParticleCallBack);
            param.paramData         = paramData;
            AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_PARTICLE, new AssetLoader.AssetDownloadCallback(EffectDownloadCallback), new ParamData(param));
        }
        else
        {
            AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_PARTICLE, new AssetLoader.AssetLoadCallback(LoadParticleCallBack), paramData);
        }

        return true;
	}
	
	
    /// <summary>
    /// Loads the asset.
    /// </summary>
    /// <param name="szName">SZ name.</param>
    /// <param name="CallBack">Call back.</param>
    /// <param name="paramData">Parameter data.</param>
    public static bool LoadAsset(string szName, AssetLoader.AssetLoadCallback CallBack, ParamData paramData)
    {
        // Same path as above, except that the caller decides what happens to the loaded bundle.
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        if (AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_PARTICLE) == false)
        {
            ParticleDownParam param = new ParticleDownParam();
            param.szName            = szName;
            param.Callback          = CallBack;
            param.paramData         = paramData;
            AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_PARTICLE, new AssetLoader.AssetDownloadCallback(EffectDownloadCallback), new ParamData(param));
        }
        else
        {
            AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_PARTICLE, CallBack, paramData);
        }
        return true;
    }

    class ParticleDownParam : BaseLoadParam
    {
        public string                   szName      = string.Empty;
        public AssetLoader.AssetLoadCallback             Callback    = null;
        public ParamData              paramData   = null;
    }

    /// <summary>
    /// Deletes the asset.
    /// </summary>
    /// <returns><c>true</c>, if asset was deleted, <c>false</c> otherwise.</returns>
    /// <param name="Asset">Asset.</param>
    /// <param name="bFlag">If set to <c>true</c> b flag.</param>
	public static bool DeleteAsset(AssetBundle Asset, bool bFlag)
	{
		// Lowers the reference count of a loaded bundle in AssetInfoMgr; a null bundle returns
		// false without that call.
		if (null == Asset)
		{
			return false;
		}
		
		bool bResult = AssetInfoMgr.Instance.DecRefCount(Asset, bFlag);
		return bResult;
	}
	
	
    /// <summary>
    /// Loads the particle call back.
    /// </summary>
    /// <param name="AssetData">Asset data.</param>
    /// <param name="paramData">Parameter data.</param>
    private static void LoadParticleCallBack(AssetBundle AssetData, ParamData paramData)
	{
		// No check is made here; the bundle and data go to EffectTools exactly as they arrived.
		EffectTools.Instance.InitEffectToolList(AssetData, paramData);
	}
    /// <summary>
    /// Effects the download callback.
    /// </summary>
    /// <param name="bDownloadError">If set to <c>true</c> b download error.</param>
    /// <param name="Param">Parameter.</param>
    static void EffectDownloadCallback(bool bDownloadError, ParamData Param)
    {
        // On success the stored callback loads the bundle, which is now local; on a download error
        // nothing is loaded and no callback runs.
        if (false == bDownloadError)
        {
            ParticleDownParam param = (ParticleDownParam)Param.LoadParam;
            if (null != param)
            {
                AssetLoader.LoadAssetBundle(param.szName, AssetLoader.EAssetType.ASSET_PARTICLE, param.Callback, param.paramData);
            }
        }
    }
}
