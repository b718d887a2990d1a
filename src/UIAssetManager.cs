/*
 * Loads UI asset bundles and, for main UIs, hands the loaded bundle to the matching GUIBase from
 * DynamicUI. DynamicUI is found once through InitData, which GetAsset and LoadAsset call and whose
 * static state all instances share. Releases go through AssetInfoMgr reference counting by name or
 * by bundle.
 */
using System;
using UnityEngine;

public class UIAssetManager : MonoBehaviour
{
    static private DynamicUI m_DynamicUI = null; 
    /// <summary>
    /// Set on the first InitData even when GameLogic is not found, so the lookup is never retried
    /// and main-UI callbacks then return early.
    /// </summary>
    static private bool m_bIsInitData = false;
    public void InitData()
    {
        if (m_bIsInitData) return;
        m_bIsInitData = true;


        GameObject GameLogic = GameObject.Find("/CommonScript/GameLogic");
        if (null != GameLogic)
        {
            m_DynamicUI = GameLogic.GetComponent<DynamicUI>();
        }
    }

    public AssetBundle GetAsset(string szName)
    {
        InitData();

        AssetInfo Info = AssetInfoMgr.Instance.FindAssetInfo(szName);
        if (Info == null)
        {
            return null;
        }

        return Info.Assetbundle;
    }
    public bool LoadAsset(string szName, int iType, ParamData param)
    {
        InitData();
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        AssetLoader.AssetLoadCallback Callback;
        // iType 0 selects the main-UI callback; any other value uses a callback that does nothing
        // with the loaded bundle.
        if (iType == 0)
        {
            Callback = new AssetLoader.AssetLoadCallback(AssetLoadMainUICallBack);
        }
        else
        {
            Callback = new AssetLoader.AssetLoadCallback(AssetLoadCommonUICallBack);
        }
        AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_UI, Callback, param);

        return true;
    }


    void AssetLoadCommonUICallBack(AssetBundle AssetData, ParamData paramData)
    {
        return;
    }

    /// <summary>
    /// param.iParam carries the UI_ASSET_ID. A bundle with no mainAsset, or with no registered
    /// GUIBase, is released with unload set to true. Otherwise GUIBase.InitMainUI takes the bundle
    /// before LoadParam.Handle runs.
    /// </summary>
    void AssetLoadMainUICallBack(AssetBundle AssetData, ParamData param)
    {
        if (null == m_DynamicUI || null == AssetData)
        {
            return;
        }

        if (null == AssetData.mainAsset)
        {
            DeleteAsset(AssetData, true);
            return;
        }

        {
            GUIBase pMainGUIBase = m_DynamicUI.GetUIBase((GUIDefines.UI_ASSET_ID)param.iParam);
            if (null == pMainGUIBase)
            {
                DeleteAsset(AssetData, true);
                return;
            }

            pMainGUIBase.InitMainUI(AssetData, param.szAssetName, param.bParam);
            if (null != param && null != param.LoadParam)
            {
                param.LoadParam.Handle();
            }
        }
    }

    public bool DeleteAsset(string szName, bool bUnloadAllObject)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        return AssetInfoMgr.Instance.DecRefCount(szName, bUnloadAllObject);
    }

    public bool DeleteAsset(AssetBundle AssetData, bool bUnloadAllObject)
    {
        if (null == AssetData)
        {
            return false;
        }

        return AssetInfoMgr.Instance.DecRefCount(AssetData, bUnloadAllObject);
    }
}
