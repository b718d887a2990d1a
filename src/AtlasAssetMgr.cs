/*
 * Loads UI atlases on demand and applies them to sprites, so a screen can be used before its atlas
 * exists and is refreshed when the atlas arrives. AtlasAssetMgr keeps one record per Create call
 * under an increasing UID. The first request for an atlas name downloads the package if needed,
 * loads the bundle and instantiates one clone. Later requests for that name either get the
 * finished clone at once or wait on the first load. Each request's AtlasAssetLoadParam receives
 * the clone through Handle, and Destroy drops the bundle reference and the clone.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 现在游戏中图集资源都处理成动态加载，当要使用的图集没有下载时，界面UI也能正常显示，
/// 但界面上会显示一个白色原形按钮，其它UI正常显示，此时界面交互能正常处理。当图集下载好后，UI会自动刷新。
/// </summary>
public class AtlasAssetLoadParam : BaseLoadParam
{
    /// <summary>
    /// Root object whose sprite components receive the atlas, and the sprite name to select on
    /// them; a null or empty name only sets the atlas.
    /// </summary>
    public GameObject _objRoot = null;
    public string _szSprite = null;

    public AtlasAssetLoadParam(GameObject obj, string spriteName)
    {
        _objRoot = obj;
        _szSprite = spriteName;
    }

    /// <summary>
    /// 无任何意义，仅仅作为数据分类作用
    /// </summary>
    public void Handle()
    { }

    /// <summary>
    /// Needs a clone that carries a UIAtlas; otherwise nothing is changed and OnHandle is not
    /// called.
    /// </summary>
    public void  Handle(GameObject obj)
    {
        if( obj == null )
        {
            return;
        }

        UIAtlas atlasAsset = obj.GetComponent<UIAtlas>();

        if( atlasAsset == null || _objRoot == null )
        {
            return;
        }


        UISprite spriteRender = _objRoot.GetComponent<UISprite>();

        if( spriteRender != null)
        {
            spriteRender.atlas = atlasAsset;
    
            if( string.IsNullOrEmpty(_szSprite) == false )
            {
                spriteRender.spriteName = _szSprite;
                // Scales the sprite to the inner size of the chosen sprite; for example, an inner
                // rect of 64 by 32 gives a local scale of (64, 32, 1).
                spriteRender.gameObject.transform.localScale = new Vector3(spriteRender.sprite.inner.width, spriteRender.sprite.inner.height, 1);
            }
        }

        UISlicedSprite slicedSpriteRender = _objRoot.GetComponent<UISlicedSprite>();

        if (slicedSpriteRender != null && slicedSpriteRender.sprite != null)
        {
            slicedSpriteRender.atlas = atlasAsset;

            if (string.IsNullOrEmpty(_szSprite) == false)
            {
                slicedSpriteRender.spriteName = _szSprite;
                slicedSpriteRender.gameObject.transform.localScale = new Vector3(slicedSpriteRender.sprite.inner.width, slicedSpriteRender.sprite.inner.height, 1);
            }
        }

        OnHandle(obj);
    }

    // 子类覆盖该函数
    public virtual void OnHandle(GameObject obj)
    {
    }
}


/// <summary>
/// One record per Create call; _Asset and _objClone are only filled on the record whose own request
/// loaded the bundle.
/// </summary>
public class AtlasAssetBase
{
    public string       _atlasName      = string.Empty;
    public AssetBundle  _Asset          = null;
    public GameObject   _objClone       = null ;
    /// <summary>
    /// True when this record issued a load request that has not failed, and false when it waits on
    /// another record with the same atlas name.
    /// </summary>
    public bool         _bLoadAsset     = false;
    public ParamData    _paramData      = null;
}


public class AtlasAssetMgr
{
    private static readonly AtlasAssetMgr g_AtlasAssetInstance = new AtlasAssetMgr();

    public  static AtlasAssetMgr Instance
    {
        get
        {
            return g_AtlasAssetInstance;
        }
    }

        
    private Dictionary<int, AtlasAssetBase> m_dicAtlasAsset = null;
    private int m_iAtlasUID   = 0;



   



    private AtlasAssetMgr()
    {
        m_dicAtlasAsset = new Dictionary<int, AtlasAssetBase>();
        m_iAtlasUID     = 0;
    }

    /// <summary>
    /// Pre-increments, so the first UID is 1 and zero or negative values never name a record;
    /// Destroy and the -1 failure result of Create both rely on this.
    /// </summary>
    private int MakeUID()
    {
        return ++ m_iAtlasUID;
    }

    private bool AddData(int iUID, AtlasAssetBase Base)
    {
        if( Base == null )
        {
            return false;
        }

        if( m_dicAtlasAsset.ContainsKey(iUID) == true )
        {
            return false;
        }

        m_dicAtlasAsset.Add(iUID, Base);
        return true;
    }

    /// <summary>
    /// Destroys the clone immediately before removing the record, so every sprite that was given
    /// that atlas object loses it.
    /// </summary>
    private bool DelData(int iUID)
    {
        if( m_dicAtlasAsset.ContainsKey(iUID) == false )
        {
            return false;
        }

        if( m_dicAtlasAsset[iUID]._objClone != null)
        {
            GameObject.DestroyImmediate(m_dicAtlasAsset[iUID]._objClone);
            m_dicAtlasAsset[iUID]._objClone = null;
        }

        m_dicAtlasAsset.Remove(iUID);

        return true;
    }

    private AtlasAssetBase GetData(int iUID)
    {
        if( m_dicAtlasAsset.ContainsKey(iUID) == false )
        {
            return null;
        }

        return m_dicAtlasAsset[iUID];
    }


    ///
    /// 该接口请唯一调用，不允许直接对预设对象直接操作
    /// 只需要传入预设对象名称，如果同一个预设对象在初始化阶段用户没有下载，提供外面一个回调对个事件处理
    /// 如：SDChargeView.prefab需要下载，则我们先初始化的界面UI，先让他能界面能正常交互，等到预设
    /// 对象下载成功后再对UI界面对刷新。
    public int Create(string atlasName, AtlasAssetLoadParam loadParam)
    {
        // Returns a record UID, or -1 when the name is refused. A finished clone is shared, so
        // this may return a key that other callers already hold, and destroying it through any one
        // of them removes the shared clone.
        if( m_dicAtlasAsset == null )
        {
            return -1;
        }

        #region 同一个图集只会生成一个克隆对象
        // 刷新前一个预设对象
        bool bFlag = false;

        // bFlag records that this name already has a record that issued a load without a loaded
        // clone, meaning a load is under way and must not be requested again.
        foreach(int key in m_dicAtlasAsset.Keys)
        {
            AtlasAssetBase atlasBase = m_dicAtlasAsset[key];

            if( atlasBase != null )
            {
                if( atlasBase._objClone != null && atlasBase._atlasName == atlasName
                    && atlasBase._Asset != null && atlasBase._Asset.mainAsset != null )
                {
                    // The atlas is already loaded, so it is applied at once and the existing key
                    // is returned without adding a record.
                    loadParam.Handle(atlasBase._objClone);
                    return key;
                }
                else if ( atlasBase._atlasName == atlasName && atlasBase._bLoadAsset )
                {
                    bFlag = true;
                }
            }
        }

        #endregion

        //创建一个UID
        int iAtlasUID  = MakeUID();
        // The UID travels in paramData so the load callback can find this record again; when bFlag
        // is set, no request is made and the record only waits.
        ParamData paramData = new ParamData();
        paramData.iParam    = iAtlasUID;
        paramData.szAssetName = atlasName;
        paramData.LoadParam = loadParam;

        // 如果该图集没有请求下载过就需要请求下载
        if ( bFlag == false && LoadAsset(atlasName, paramData) == false)           
        {
            return -1;
        }

        //生成一个数据
        AtlasAssetBase atlasBase2   = new AtlasAssetBase();
        atlasBase2._atlasName   = atlasName;
        atlasBase2._bLoadAsset  = (bFlag == false);
        atlasBase2._paramData   = paramData;

        // The record is added only after LoadAsset returns; a load callback that ran before this
        // line would find no record and would release the bundle.
        AddData(iAtlasUID, atlasBase2);

        return iAtlasUID;
    }

    public bool Destroy( int iUID)
    {
        // UIDs of zero or below are never issued, so they are refused at once.
        if( iUID <= 0)
        {
            return false;
        }

        AtlasAssetBase Base = GetData(iUID);
        if( Base == null )
        {
            return false;
        }

        bool bResult = DeleteAsset( Base._Asset ,false);
        // The non-short-circuit & still removes the record and clone when no bundle was ever
        // stored; in that case Destroy returns false.
        bResult = (bResult & DelData(iUID));

        return bResult;
    }

    /// <summary>
    /// LoadAsset("SDChargeView.assetbundles", ParamData)
    /// </summary>
    private bool LoadAsset(string szName, ParamData paramData)
    {
        // Names that are null, empty or "0" are refused. A missing package is downloaded first,
        // with the real callback and paramData packed into an AtlasDownParam; a package that is
        // present is loaded directly.
        if( szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        if(AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_UI) == false)
        {
            AtlasDownParam param = new AtlasDownParam();
            param.szName            = szName;
            param.Callback          = new AssetLoader.AssetLoadCallback(LoadAtlasAssetCallBack);
            param.paramData         = paramData;
            AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_UI, new AssetLoader.AssetDownloadCallback(AtlasDownloadCallback), new ParamData(param));
        }
        else
        {
            AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_UI, new AssetLoader.AssetLoadCallback(LoadAtlasAssetCallBack), paramData);
        }

        return true;
    }

    /// <summary>
    /// On success this starts the bundle load with the callback and data packed by LoadAsset; on a
    /// download error it marks the record as no longer loading, so a later request loads again.
    /// </summary>
    static void AtlasDownloadCallback(bool bDownloadError, ParamData Param)
    {
        if (false == bDownloadError)
        {
            AtlasDownParam param = (AtlasDownParam)Param.LoadParam;
            if (null != param)
            {
                AssetLoader.LoadAssetBundle(param.szName, AssetLoader.EAssetType.ASSET_UI, param.Callback, param.paramData);
            }
        }
        else if (Param != null)
        {
            AtlasDownParam param = (AtlasDownParam)Param.LoadParam;
            if (null != param)
            {
                g_AtlasAssetInstance.ClearLoadFlag(param.paramData);
            }
        }
    }

    private void ClearLoadFlag(ParamData paramData)
    {
        if (paramData == null)
        {
            return;
        }

        AtlasAssetBase atlasBase = GetData(paramData.iParam);
        if (atlasBase != null)
        {
            atlasBase._bLoadAsset = false;
        }
    }


    private bool DeleteAsset(AssetBundle Asset, bool bFlag)
    {
        if (null == Asset)
        {
            return false;
        }

        return AssetInfoMgr.Instance.DecRefCount(Asset, bFlag);
    }


    private void LoadAtlasAssetCallBack(AssetBundle AssetData, ParamData paramData)
    {
        if (null == AssetData)
        {
            ClearLoadFlag(paramData);
            return;
        }

        // A bundle without a main asset, or a result without request data, is released again with
        // bFlag set to true.
        if(null == AssetData.mainAsset || paramData == null)
        {
            ClearLoadFlag(paramData);
            DeleteAsset(AssetData,true);
            return;
        }

        int iAtlasUID = paramData.iParam;

        AtlasAssetBase atlasBase = GetData(iAtlasUID);
        if( atlasBase == null )
        {
            // The record was destroyed before the load finished, so the bundle's reference is
            // given back instead of being kept.
            DeleteAsset(AssetData,true);
            return;
        }

        atlasBase._Asset    = AssetData;

        atlasBase._objClone = GameObject.Instantiate(AssetData.mainAsset) as GameObject;

        if( paramData.LoadParam != null)
        {
            AtlasAssetLoadParam param =  (AtlasAssetLoadParam)paramData.LoadParam;

            if( param != null )
            {
                param.Handle(atlasBase._objClone);
            }
        }

        // 复制原本已经下载好的资源，加载到这次请求之后，这样请求多次同一个预设对象就不需要下载多次了
        foreach(int key in m_dicAtlasAsset.Keys)
        {
            // Hands the same clone to every record that waited on this atlas name; those records
            // keep their own _Asset and _objClone empty.
            AtlasAssetBase atlasBase1 = m_dicAtlasAsset[key];

            if( atlasBase1 != null &&  atlasBase1._atlasName == atlasBase._atlasName 
                && atlasBase1._bLoadAsset == false 
                && atlasBase1._paramData != null ) 
            {
                atlasBase1._bLoadAsset = false;

                AtlasAssetLoadParam param =  (AtlasAssetLoadParam)atlasBase1._paramData.LoadParam;

                if( param != null )
                {
                    param.Handle(atlasBase._objClone);
                }
            }
        }
    }


       


    // 下载下来之后统一一个数据处理接口
    class AtlasDownParam : BaseLoadParam
    {
        /// <summary>
        /// Carries what AtlasDownloadCallback needs to start the bundle load once the download
        /// succeeds.
        /// </summary>
        public string                   szName      = string.Empty;
        public AssetLoader.AssetLoadCallback             Callback    = null;
        public ParamData              paramData   = null;
    }
}
