/*
 * Puts icons from the icon packages (by asset name) onto UITextures. Every LoadIcon holds one
 * reference to the package until the matching Delete. Advertisement pictures go through
 * IconAssetMgr onto the textures IntegralWallLogic keeps.
 */
using UnityEngine;

public class HeadIconLoader
{
    private static readonly HeadIconLoader s_Instance = new HeadIconLoader();
    public static HeadIconLoader Instance
    {
        get { return s_Instance; }
    }

    /// <summary>
    /// Carries the texture and the optional callback through the asset load to IconLoadCallback.
    /// </summary>
    private class IconLoadParam : BaseLoadParam
    {
        public UITexture Tex;
        public UserHeadIconWidget.PicLoadCallBack CallBack;
    }

    public void LoadIcon(string szIconName, UITexture tex)
    {
        LoadIcon(szIconName, tex, null);
    }

    public void LoadIcon(string szIconName, UITexture tex, UserHeadIconWidget.PicLoadCallBack callBack)
    {
        // A null texture returns before any load, so no package reference is taken for it.
        if (null == tex)
        {
            return;
        }
        IconLoadParam param = new IconLoadParam();
        param.Tex = tex;
        param.CallBack = callBack;
        IconAssetMgr.LoadAsset(szIconName, IconLoadCallback, null, new ParamData(param));
    }

    private void IconLoadCallback(AssetBundle Asset, ParamData Param)
    {
        IconLoadParam param = null == Param ? null : Param.LoadParam as IconLoadParam;
        Texture2D tex2D = null == Asset ? null : Asset.mainAsset as Texture2D;
        if (null == param || null == param.Tex || null == tex2D)
        {
            return;
        }
        // When a callback is given, the texture is not assigned here. The callback receives both
        // the UITexture and the loaded Texture2D.
        if (null != param.CallBack)
        {
            param.CallBack(param.Tex, tex2D);
            return;
        }
        param.Tex.mainTexture = tex2D;
    }

    public void Delete(string szIconName, UITexture tex)
    {
        // The texture is cleared only when DeleteAsset returns true.
        if (IconAssetMgr.DeleteAsset(szIconName, true) && null != tex)
        {
            tex.mainTexture = null;
        }
    }

    public void LoadAdIcon(string szAdId)
    {
        // Loads without a callback, so nothing is placed on a texture here.
        IconAssetMgr.LoadAsset(szAdId, null);
    }
}
