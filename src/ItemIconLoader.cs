/*
 * Puts the icon of an item or avatar (its table's icon package) onto a UITexture. Every LoadIcon
 * holds one reference to the package until a Delete of the same item; the callback runs once the
 * icon is on the texture.
 */
using UnityEngine;

public class ItemIconLoader
{
    private static readonly ItemIconLoader s_Instance = new ItemIconLoader();
    public static ItemIconLoader Instance
    {
        get { return s_Instance; }
    }

    private Texture m_DefaultTex = null;
    public Texture DefaultTex
    {
        get { return m_DefaultTex; }
    }

    private class IconLoadParam : BaseLoadParam
    {
        public UITexture Tex;
        public HandleEvent CallBack;
    }

    /// <summary>
    /// Avatars use the avatar table and every other bag type uses the item table. A missing row
    /// gives a null name, which is passed to IconAssetMgr unchanged.
    /// </summary>
    public static string GetIconName(EBagItemType eType, int nItemID)
    {
        if (eType == EBagItemType.EBagItemType_BaseAvatar)
        {
            BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nItemID);
            return null == avatar ? null : avatar.szIcon;
        }
        BaseItem item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(nItemID);
        return null == item ? null : item.SzIcon;
    }

    public void LoadIcon(int nItemID, UITexture tex)
    {
        // The bag type comes from the item id through Item.GetBagType.
        LoadIcon(Item.GetBagType(nItemID), nItemID, tex, null, null);
    }

    /// <summary>
    /// A null item loads nothing.
    /// </summary>
    public void LoadIcon(Item item, UITexture tex)
    {
        if (null != item)
        {
            LoadIcon(item.ItemTableID, tex);
        }
    }

    public void LoadIcon(int nItemID, UITexture tex, HandleEvent callBack)
    {
        LoadIcon(Item.GetBagType(nItemID), nItemID, tex, callBack, null);
    }

    public void LoadIcon(int nItemID, UITexture tex, HandleEvent callBack, AssetLoader.AssetDownloadProgress progress)
    {
        LoadIcon(Item.GetBagType(nItemID), nItemID, tex, callBack, progress);
    }

    public void LoadIcon(EBagItemType eType, int nItemID, UITexture tex)
    {
        LoadIcon(eType, nItemID, tex, null, null);
    }

    public void LoadIcon(EBagItemType eType, int nItemID, UITexture tex, HandleEvent callBack)
    {
        LoadIcon(eType, nItemID, tex, callBack, null);
    }

    /// <summary>
    /// Every other overload ends here. A null texture returns before loading, so no package
    /// reference is taken for it.
    /// </summary>
    public void LoadIcon(EBagItemType eType, int nItemID, UITexture tex, HandleEvent callBack, AssetLoader.AssetDownloadProgress progress)
    {
        if (null == tex)
        {
            return;
        }
        IconLoadParam param = new IconLoadParam();
        param.Tex = tex;
        param.CallBack = callBack;
        // The item id and bag type travel in ParamData together with the texture and callback.
        IconAssetMgr.LoadAsset(GetIconName(eType, nItemID), IconLoadCallback, progress, new ParamData(nItemID, (int)eType, param));
    }

    private void IconLoadCallback(AssetBundle Asset, ParamData Param)
    {
        IconLoadParam param = null == Param ? null : Param.LoadParam as IconLoadParam;
        // If the load gave no asset, or the texture has been destroyed in the meantime (Unity's ==
        // treats it as null), the method returns and the callback never runs.
        if (null == param || null == param.Tex || null == Asset)
        {
            return;
        }
        // If the main asset is not a Texture, the as-cast sets the texture to null, and the
        // callback still runs.
        param.Tex.mainTexture = Asset.mainAsset as Texture;
        if (null != param.CallBack)
        {
            param.CallBack(param.Tex);
        }
    }

    public void Delete(int nItemID)
    {
        Delete(Item.GetBagType(nItemID), nItemID);
    }

    /// <summary>
    /// The icon name is worked out again from the type and id, so only the same pair that was
    /// loaded releases that package reference.
    /// </summary>
    public void Delete(EBagItemType eType, int nItemID)
    {
        IconAssetMgr.DeleteAsset(GetIconName(eType, nItemID), true);
    }
}
