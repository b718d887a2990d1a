/*
 * Spawns VIP decoration prefabs from activity resources and places them under UI parents. Create
 * allocates a positive uid, records an empty VipAssetBase and starts loading the bundle,
 * downloading it first when it is not stored locally. LoadVipAssetCallBack then stores the bundle,
 * instantiates its main asset and lets the VipAssetLoadParam subclass place and adapt the clone.
 * Destroy drops the bundle reference and immediately destroys the clone. A bundle that arrives for
 * an unrecorded uid, or that has no main asset, is released with unload set to true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One record per uid; _Asset and _objClone stay null until the load callback fills them.
/// </summary>
public class VipAssetBase
{
    public int _iVipAssetId;
    public AssetBundle _Asset;
    public GameObject _objClone = null;
}

/// <summary>
/// Placement applied to the spawned clone; subclasses add per-widget adjustments in OnHandle.
/// </summary>
public class VipAssetLoadParam:BaseLoadParam
{
    public Transform    _transRoot;
	public Vector3		_vPos;
	public Vector3		_vScale;
	public Quaternion	_qRot;
	/// <summary>
	/// Zero or less leaves the clone's layer unchanged in Handle.
	/// </summary>
	public int			_iLayer = 0;

    public VipAssetLoadParam(Transform Trans,  Vector3 vPos, Vector3 vScale, Quaternion qRot)
    {
        this._transRoot = Trans;
        this._vPos = vPos;
        this._vScale = vScale;
        this._qRot = qRot;
    }

	public VipAssetLoadParam(Transform Trans, Vector3 vPos, Vector3 vScale, Quaternion qRot, int iLayer)
	{
		this._transRoot = Trans;
		this._vPos = vPos;
		this._vScale = vScale;
		this._qRot = qRot;
		this._iLayer = iLayer;
	}

    /// <summary>
    /// The parameterless overload does nothing; placement happens only through Handle(GameObject).
    /// </summary>
    public void Handle()
    {
		return;
    }

    public void Handle(GameObject obj)
    {
        if (null == obj)
            return;

        // Parenting comes first so that the local scale, position and rotation set next are
        // relative to _transRoot.
        obj.transform.parent = _transRoot;
        obj.transform.localScale = _vScale;
        obj.transform.localPosition = _vPos;
        obj.transform.localRotation = _qRot;

        if (_iLayer > 0)
            NGUITools.SetLayer(obj, _iLayer);

        // The subclass hook runs last, so its layer or scale changes override the ones set above.
        OnHandle(obj);
    }

    public virtual void OnHandle(GameObject obj)
    {

    }
}

public class VipAssetLoadParam_Name : VipAssetLoadParam
{
    public UILabel  _Lab;

    public VipAssetLoadParam_Name(Transform Trans, Vector3 vPos, Vector3 vScale, Quaternion qRot, UILabel lab):base (Trans, vPos, vScale, qRot)
    {
        _Lab = lab;
    }

    /// <summary>
    /// Copies the label's pivot onto the clone's Main/Back sliced sprite and moves the clone to the
    /// label's layer, replacing any _iLayer applied by Handle.
    /// </summary>
    public override void OnHandle(GameObject obj)
    {
        if (null == obj || null == _Lab)
            return;

        UISlicedSprite Spr = NGUITools.FindChildComponent<UISlicedSprite>(obj, "Main/Back");
        if (null != Spr)
        {
            Spr.pivot = _Lab.pivot;
        }
        NGUITools.SetLayer(obj, _Lab.gameObject.layer);
    }

}
public class VipAssetLoadParam_Head : VipAssetLoadParam
{
    public GameObject _tarobj;
    public VipAssetLoadParam_Head(Transform Trans, Vector3 vPos, Vector3 vScale, Quaternion qRot, GameObject tarobj) : base(Trans, vPos, vScale, qRot)
    {
        _tarobj = tarobj;
    }

    /// <summary>
    /// Fits the clone's Main/Back sprite to the target sprite, moves the clone to the target's
    /// layer and mirrors the target's active state.
    /// </summary>
    public override void OnHandle(GameObject obj)
    {
        if (null == obj)
            return;

        if (null != _tarobj)
        {
            NGUITools.SetLayer(obj, _tarobj.layer);

            UISprite Spr = NGUITools.FindChildComponent<UISprite>(obj, "Main/Back");
            if (null != Spr)
            {
                // If the target scale is not positive on either axis, the clone keeps the _vScale
                // set by Handle.
                if (_tarobj.transform.localScale.x > 0)
                {
                    if (_tarobj.transform.localScale.y > 0)
                    {
                        // tarobj是图集里的sprite需要inner,否则用outer
                        float scalex = 1f, scaley = 1f, scalex2 = 1f, scaley2 = 1f, resultscalex = 1f, resultscaley = 1f;
                        UISprite tarspr = null;
                        UISlicedSprite tarsprslice = _tarobj.GetComponent<UISlicedSprite>();
                        if (null == tarsprslice)
                        {
                            tarspr = _tarobj.GetComponent<UISprite>();
                            if (null != tarspr && tarspr.sprite.inner.width > 0 && tarspr.sprite.inner.height > 0)
                            {
                                scalex = _tarobj.transform.localScale.x / tarspr.sprite.inner.width;
                                scaley = _tarobj.transform.localScale.y / tarspr.sprite.inner.height;
                                scalex2 = tarspr.sprite.inner.width / Spr.sprite.outer.width;
                                scaley2 = tarspr.sprite.inner.height / Spr.sprite.outer.height;
                            }
                        }
                        else if (tarsprslice.sprite.outer.width > 0 && tarsprslice.sprite.outer.height > 0)
                        {
                            scalex = _tarobj.transform.localScale.x / tarsprslice.sprite.outer.width;
                            scaley = _tarobj.transform.localScale.y / tarsprslice.sprite.outer.height;
                            scalex2 = tarsprslice.sprite.outer.width / Spr.sprite.outer.width;
                            scaley2 = tarsprslice.sprite.outer.height / Spr.sprite.outer.height;
                        }

                        // The factors reduce to the target scale over the clone's back-sprite
                        // outer size. For example, a target x scale of 80 with inner width 40 and
                        // a back outer width of 20 gives 80/40 = 2 times 40/20 = 2, so 4, and 20 ×
                        // 4 = 80 matches the target. When neither branch computes, the clone's
                        // scale becomes (1, 1, 1).
                        resultscalex = scalex * scalex2;
                        resultscaley = scaley * scaley2;
                        obj.transform.localScale = new Vector3(resultscalex, resultscaley, 1f);
                    }
                }
            }
            // Runs whenever a target is set, even if the sizing above was skipped.
            obj.SetActiveRecursively(_tarobj.activeInHierarchy);
        }
        return;
    }
}

public class VipAssetLoadParam_ChatFacade : VipAssetLoadParam
{
    public UISlicedSprite _spr;

    public VipAssetLoadParam_ChatFacade(Transform Trans, Vector3 vPos, Vector3 vScale, Quaternion qRot, UISlicedSprite spr)
        : base(Trans, vPos, vScale, qRot)
    {
        _spr = spr;
    }

    /// <summary>
    /// Copies the pivot from _spr onto the clone's own sliced sprite, if the clone has one.
    /// </summary>
    public override void OnHandle(GameObject obj)
    {
        if (null == obj || null == _spr)
            return;

        UISlicedSprite Spr = obj.GetComponent<UISlicedSprite>();
        if (null != Spr)
        {
            Spr.pivot = _spr.pivot;
        }
    }
}

public class VipAssetMgr
{
    /// <summary>
    /// Carries the original callback and parameters across a download so that VIPDownloadCallback
    /// can start the load afterwards.
    /// </summary>
    private class VIPDownParam : BaseLoadParam
	{
		public	AssetLoader.AssetLoadCallback	Callback;
		public  ParamData paramData;
		public	string szName = string.Empty;
	}
	
    private VipAssetMgr()
    {
        m_dicVipAsset = new Dictionary<int,VipAssetBase>();
        m_iVIPUID = 0;
    }
    private static readonly VipAssetMgr g_VipAssetInstance = new VipAssetMgr();
    public static VipAssetMgr Instance
    {
        get
        {
            return g_VipAssetInstance;
        }
    }

    private Dictionary<int, VipAssetBase> m_dicVipAsset;
    private int m_iVIPUID;
    /// <summary>
    /// Pre-increments from 0, so uids start at 1; Destroy treats 0 and below, including Create's
    /// -1, as invalid.
    /// </summary>
    private int MakeUID()
    {
        return ++m_iVIPUID;
    }

    /// <summary>
    /// Rejects null records and existing uids without replacing anything; Create ignores the
    /// result.
    /// </summary>
    private bool AddData(int iUID, VipAssetBase Base)
    {
        if (null == Base)
        {
            return false;
        }

        if (m_dicVipAsset.ContainsKey(iUID))
        {
            return false;
        }

        m_dicVipAsset.Add(iUID, Base);
        return true;
    }

    /// <summary>
    /// Destroys the clone immediately rather than at the end of the frame, then forgets the uid.
    /// </summary>
    private bool DelData(int iUID)
    {
        if (!m_dicVipAsset.ContainsKey(iUID))
        {
            return false;
        }

        if (null != m_dicVipAsset[iUID]._objClone)
        {
            GameObject.DestroyImmediate(m_dicVipAsset[iUID]._objClone);
            m_dicVipAsset[iUID]._objClone = null;
        }

        m_dicVipAsset.Remove(iUID);
        return true;
    }

    private VipAssetBase GetData(int iUID)
    {
        if (!m_dicVipAsset.ContainsKey(iUID))
        {
            return null;
        }
        return m_dicVipAsset[iUID];
    }

    /// <summary>
    /// Returns the new uid or -1, and a uid is consumed even when loading fails. Preview loads
    /// SampleResource, but szAssetName always carries Resource.
    /// </summary>
    public int Create(int iResId, bool bPreview, VipAssetLoadParam loadParam)
    {
        ActivityResource actRes = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(iResId);
        if (null == actRes)
        {
            return -1;
        }

        int iUid = MakeUID();

        ParamData data = new ParamData();
        data.iParam = iResId;
        data.iParam2 = iUid;
        data.szAssetName = actRes.Resource;
		data.LoadParam = loadParam;

        if (!LoadAsset(bPreview ? actRes.SampleResource : actRes.Resource, data))
        {
            return -1;
        }

        VipAssetBase pBase = new VipAssetBase();
        pBase._iVipAssetId = iResId;
        AddData(iUid, pBase);

        return iUid;
    }

    public bool Destroy(int iUID)
    {
        if (iUID <= 0)
        {
            return false;
        }

        VipAssetBase pBase = GetData(iUID);
        if (null == pBase)
        {
            return false;
        }

        // If the bundle has not yet arrived, this returns false but the record is still removed;
        // the later callback then finds no record and releases the bundle.
        bool bRet = DeleteAsset(pBase._Asset, false);
        DelData(iUID);

        return bRet;
    }

    /// <summary>
    /// Returns true once a download or load has been started, which says nothing about whether it
    /// succeeds.
    /// </summary>
    bool LoadAsset(string szName, ParamData paramData)
    {
        if (szName == null || szName.Equals(string.Empty) || szName.Equals("0"))
        {
            return false;
        }

        if (false == AssetDownloader.IsFileExistLocal(szName, AssetLoader.EAssetType.ASSET_UI))
        {
            VIPDownParam Param = new VIPDownParam();

            Param.szName = szName;
			Param.Callback = LoadVipAssetCallBack;
			Param.paramData = paramData;

			AssetLoader.DownloadAsset(szName, AssetLoader.EAssetType.ASSET_UI, VIPDownloadCallback, new ParamData(Param));
        }
        else
        {
                AssetLoader.LoadAssetBundle(szName, AssetLoader.EAssetType.ASSET_UI, LoadVipAssetCallBack, paramData);
        }

        return true;
    }

    /// <summary>
    /// On a download error nothing is loaded, so the record keeps a null bundle and clone until
    /// Destroy.
    /// </summary>
    static void VIPDownloadCallback(bool bDownloadError, ParamData Param)
    {
        if (false == bDownloadError)
        {
            // The VIPDownParam built in LoadAsset comes back through LoadParam. Its Callback is
            // bound to the singleton instance, which lets this static method start the load on
            // that instance's behalf.
            VIPDownParam OldParam = (VIPDownParam)(Param.LoadParam);

            if (null != OldParam)
            {
		                AssetLoader.LoadAssetBundle(OldParam.szName, AssetLoader.EAssetType.ASSET_UI, OldParam.Callback, OldParam.paramData);
            }
        }
    }

    bool DeleteAsset(AssetBundle Asset, bool bFlag)
    {
        if (null == Asset)
        {
            return false;
        }

        return AssetInfoMgr.Instance.DecRefCount(Asset, bFlag);
    }

    /// <summary>
    /// paramData.iParam2 identifies the record; a bundle arriving for a destroyed uid is released
    /// rather than instantiated.
    /// </summary>
    void LoadVipAssetCallBack(AssetBundle AssetData, ParamData paramData)
    {
        if (null == AssetData)
        {
            return;
        }

        if (null == AssetData.mainAsset || null == paramData)
        {
            DeleteAsset(AssetData, true);
            return;
        }

        int iResId = paramData.iParam;
        int iUID = paramData.iParam2;

        VipAssetBase pBase = GetData(iUID);
        if (null == pBase)
        {
            DeleteAsset(AssetData, true);
            return;
        }

        pBase._Asset = AssetData;
        pBase._objClone = GameObject.Instantiate(AssetData.mainAsset) as GameObject;

        if (null != paramData.LoadParam)
        {
            // Create stores the caller's VipAssetLoadParam here; a null one leaves the clone at
            // its prefab transform with no parent.
            VipAssetLoadParam LoadParam = (VipAssetLoadParam)(paramData.LoadParam);
            if (null != LoadParam)
            {
				LoadParam.Handle(pBase._objClone);
            }
        }
    }
}
