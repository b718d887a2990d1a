/*
 * Loads sound bundles by name through AssetLoader and always hands the result to
 * SoundTools.PlaySoundCallBack; releases go through AssetInfoMgr reference counts.
 */
using UnityEngine;

public static class SoundAssetMgr
{
    public static bool LoadAsset(string szName, ParamData paramData)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_SOUND, SoundTools.PlaySoundCallBack, paramData);
        return true;
    }

    public static bool DeleteAsset(string szName, bool bUnloadAllObject)
    {
        // Unlike loading, release does not check the name.
        return AssetInfoMgr.Instance.DecRefCount(szName, bUnloadAllObject);
    }

    public static bool DeleteAsset(AssetBundle Asset, bool bUnloadAllObject)
    {
        return AssetInfoMgr.Instance.DecRefCount(Asset, bUnloadAllObject);
    }

}
