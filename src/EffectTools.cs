/*
 * Keeps one shared registry of loaded effect bundles keyed by a unique id, plus a list of timed
 * instances to destroy. LoadAsset and AutoPlayAndDel allocate an id and pass a ParamData carrying
 * it to ParticleAssetMgr. InitEffectToolList takes a loaded bundle with such a ParamData,
 * registers it and fires EffectLoadSucess. If the ParamData carries an EffLoadParam with a
 * positive duration, it also instantiates, places and schedules a copy. OnUpdate, hooked into
 * MainLoopScript while timed entries exist, deletes expired copies; Delete and Clear release
 * instances, effect objects and bundles.
 */
using UnityEngine;
using System.Collections.Generic;


public class EffLoadParam : BaseLoadParam
{
	public float fDurTime;
	public bool b2Dlayer = false;
	public Transform RootTrans = null;
	public Vector3 vScale = Vector3.one;
	public Vector3 vPos = Vector3.zero;
	
	public EffLoadParam(float fTime, bool b2d, Transform root, Vector3 scale, Vector3 pos)
	{
		fDurTime = fTime;
		b2Dlayer = b2d;
		RootTrans = root;
		vScale = scale;
		vPos = pos;
		
	}
}


public class EffectTools 
{
    
    /// <summary>
    /// Loaded effects keyed by unique id (ParamData.iParam2). Each entry owns its AssetBundle,
    /// which Delete releases.
    /// </summary>
    public Dictionary<int, EffectBaseInfo> EffectList;
    /// <summary>
    /// Timed instances that OnUpdate destroys once fEndTime has passed. Delete removes one entry by
    /// unique id.
    /// </summary>
    public List<DelEffInfo> DelEffLst;

	/// <summary>
	/// Shared counter behind MakeEffectUniqueId. The constructor sets it to 100000, so the first id
	/// handed out is 100001.
	/// </summary>
	private static int  m_iEffectIdCount; 
	
	private EffectTools()
	{
		
		m_iEffectIdCount = 100000;
		
		EffectList = new Dictionary<int, EffectBaseInfo>();
		DelEffLst = new List<DelEffInfo>();
        
	}
    
    public class EffectBaseInfo
    {
        public AssetBundle Asset;
        public GameObject EffectObj;

		/// <summary>
		/// When true, Clear(false) also deletes this effect; AutoPlayAndDel always sets it.
		/// </summary>
		public bool ClearExitDance;
		
		public int iEffectId;
		
    }
	
	public class DelEffInfo
	{
		public int iEffectId;
		public int iUniqueId;
		
		/// <summary>
		/// Deadline on the Time.realtimeSinceStartup clock, so Time.timeScale does not stretch it.
		/// </summary>
		public float fEndTime;
		public GameObject ObjInst;
	}

    /// <summary>
    /// Built once by the static initializer. The constructor is private, so Instance is the only
    /// way to reach the registry.
    /// </summary>
    private static readonly EffectTools g_EffectInstance = new EffectTools();

    public static EffectTools Instance
    {
        get
        {
            return g_EffectInstance;
        }
    }
	
	/// <summary>
	/// Ids only grow, so none is handed out twice in a run.
	/// </summary>
	private static int MakeEffectUniqueId()
	{
		m_iEffectIdCount++;
		
		return m_iEffectIdCount;
	}



	
	public void InitEffectToolList(AssetBundle AssetData, ParamData paramData)
	{
		// A null bundle is ignored. A bundle with no main asset is released at once, and nothing
		// is registered.
		if(null == AssetData) return;
		if(null == AssetData.mainAsset)
		{
			ParticleAssetMgr.DeleteAsset(AssetData, true);
			return;
		}
		// A duplicate unique id is logged and its new bundle released; the existing entry stays
		// untouched.
		if(EffectList.ContainsKey(paramData.iParam2))
		{
			ClientLog.Instance.LogError("Load effect error! the same Uniqueid!");
			ParticleAssetMgr.DeleteAsset(AssetData, true);
			return;
		}
		EffectBaseInfo base_info = new EffectBaseInfo();
		
		base_info.Asset = AssetData;
		base_info.ClearExitDance = paramData.bParam;
		
		base_info.iEffectId = paramData.iParam;
		
		// If the main asset is a GameObject with a child found by FindChild(szParam), that child
		// becomes the effect. Otherwise the whole main asset is used, or null if it is not a
		// GameObject.
		GameObject effObj = AssetData.mainAsset as GameObject;
		GameObject childObj = null;
		if(null != effObj)
		{
			childObj = GetChildObject(effObj.transform, paramData.szParam);
		}
		if(null != childObj)
		{
			base_info.EffectObj = childObj;
		}
		else
		{
			base_info.EffectObj = effObj;
		}
		

		
		EffectList.Add(paramData.iParam2, base_info);
		// The event fires only after the entry is in EffectList, so listeners can already call
		// CreateEffectObject with this id.
		EventMgr.Instance.FireEvent(EEventType.EffectLoadSucess, paramData.iParam2);  

		if(paramData.LoadParam != null)
		{
			//param1 time param2 b2Dlayer param3 root param4 scale, param5 pos
			EffLoadParam eff_param = (EffLoadParam)paramData.LoadParam;
			// Only a positive duration spawns and schedules an instance. Zero or a negative value
			// leaves just the registered effect.
			if(eff_param.fDurTime > 0)
			{
				DelEffInfo info = new DelEffInfo();
				if(base_info.EffectObj != null)
				{
					// UIAutoAlign values are refreshed on the source object before cloning, so the
					// copy starts with them.
					InitChildEffectAutoAligh(base_info.EffectObj.transform);
				}
				info.ObjInst = UnityEngine.Object.Instantiate(base_info.EffectObj) as GameObject;
				
				Transform childTransform = null;
				Vector3 vec3Pos = eff_param.vPos;
				// For the controlled player, the y of a FemaleHigh child (PlayerSex 1) or a
				// MaleHigh child replaces vPos.y, while x and z still come from vPos. For example,
				// vPos (0,2,0) with MaleHigh at y 1.6 gives (0,1.6,0).
				if(null != GlobalScriptInstanceMgr.Instance._PlayerControl
					&& null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
				{
					if(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 1)
					{
						childTransform = base_info.EffectObj.transform.FindChild("FemaleHigh");
					}
					else
					{
						childTransform = base_info.EffectObj.transform.FindChild("MaleHigh");
					}
					if(null != childTransform)
					{
						vec3Pos.y = childTransform.localPosition.y;
					}
				}
				
				SetLayerRecurrence(info.ObjInst, eff_param.b2Dlayer == true ? "UI2DLayer" : "Default");
				// The parent is set before scale and position, so both are applied as local values
				// under RootTrans.
				info.ObjInst.transform.parent = eff_param.RootTrans;
				info.ObjInst.transform.localScale = eff_param.vScale;

				info.ObjInst.transform.localPosition = vec3Pos;
				info.iEffectId = paramData.iParam;
				info.iUniqueId = paramData.iParam2;
				// For example, fDurTime 3 at realtime 10.5 gives fEndTime 13.5.
				info.fEndTime = Time.realtimeSinceStartup + eff_param.fDurTime;
				DelEffLst.Add(info);
				// Added on every timed load; OnUpdate removes itself once the list is empty.
				MainLoopScript.AddUpdateHandler(EUpdatePriority.Realtime, OnUpdate);
			}
		}
	}
	/// <summary>
	/// Depth-first over all descendants but not the root itself, calling UpdateAlignValue on each
	/// UIAutoAlign it finds.
	/// </summary>
	private static void InitChildEffectAutoAligh(Transform trans)
	{
		for(int i = 0;i < trans.childCount; i++)
		{
			Transform childTrans = trans.GetChild(i);
			if(childTrans != null)
			{
				UIAutoAlign autoAlign = childTrans.GetComponent<UIAutoAlign>();
				if(autoAlign != null)
				{
					autoAlign.UpdateAlignValue();
				}
				InitChildEffectAutoAligh(childTrans);
			}
		}
	}
	
	/// <summary>
	/// Resolves the layer name once, then applies the index to the object and to every descendant.
	/// </summary>
	private static void SetLayerRecurrence(GameObject Obj, string szLayerName)
	{
		if(null == Obj || string.IsNullOrEmpty(szLayerName)) return;
		
		int iLayer = LayerMask.NameToLayer(szLayerName);
		
		SetLayerRecurrence(Obj, iLayer);
	}
	
	private static void SetLayerRecurrence(GameObject Obj, int iLayer)
	{
		if(null == Obj) return;
		
		Obj.layer = iLayer;
		
		foreach(Transform child in Obj.transform)
		{
			child.gameObject.layer = iLayer;
			
			SetLayerRecurrence(child.gameObject, iLayer);
		}		
	}

	/// <summary>
	/// Acts only on the first timed instance with this id. Effects without a timed instance are
	/// left alone.
	/// </summary>
	public void ShowEffect(int iUniqueId, bool bShow)
	{
		for(int i = 0; i < DelEffLst.Count; i++)
		{
			if(DelEffLst[i].iUniqueId == iUniqueId)
			{
				if(null != DelEffLst[i].ObjInst)
				{
					DelEffLst[i].ObjInst.SetActive(bShow);
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Removes the timed instance, if there is one, and then the registry entry, destroying the
	/// effect object and releasing the bundle. An unknown id does nothing. allowDestroyingAssets is
	/// true because EffectObj is taken from the bundle's main asset.
	/// </summary>
	public void Delete(int iUniqueId)
	{
		for(int i = 0; i < DelEffLst.Count; i++)
		{
			if(DelEffLst[i].iUniqueId == iUniqueId)
			{
				if(null != DelEffLst[i].ObjInst)
				{
					UnityEngine.Object.DestroyImmediate(DelEffLst[i].ObjInst, true);
					DelEffLst[i].ObjInst = null;
				}
				// Breaking right after RemoveAt keeps the forward loop from running on shifted
				// indices.
				DelEffLst.RemoveAt(i);
				break;
			}
		}
		if(EffectList.ContainsKey(iUniqueId))
        {
            EffectBaseInfo info = EffectList[iUniqueId];
            if(null != info.EffectObj)
            {
                UnityEngine.Object.DestroyImmediate(info.EffectObj, true);
            }

            ParticleAssetMgr.DeleteAsset(info.Asset, true);
            EffectList.Remove(iUniqueId);
        }
	}

    public void Clear(bool bForceClearAll)
    {
		// Keys are gathered first because Delete removes from EffectList, which must not change
		// while it is being enumerated.
		List<int> listKey = new List<int>();
		
		foreach(KeyValuePair<int, EffectBaseInfo> iter in EffectList)
		{
			if(null != iter.Value)
			{
				if(bForceClearAll == true || iter.Value.ClearExitDance == true)
				{
					listKey.Add(iter.Key);
				}
			}
		}
		

		for(int i = 0; i < listKey.Count; i++)
		{
			Delete(listKey[i]);
		}
		
		listKey.Clear();

        // Empties the timed list even when bForceClearAll is false, so OnUpdate will expire none
        // of the remaining instances.
        DelEffLst.Clear();
    }

    /// <summary>
    /// Returns a new clone that the caller owns, or null if the id is unknown or has no effect
    /// object. Only the 2D case changes layers.
    /// </summary>
    public GameObject CreateEffectObject(int iUniqueId, bool b2dLayer)
    {
        if(EffectList.ContainsKey(iUniqueId))
        {
            GameObject EffectObj = EffectList[iUniqueId].EffectObj;
            if(null != EffectObj)
            {
                GameObject NewObj = UnityEngine.Object.Instantiate(EffectObj) as GameObject;
				
				if(b2dLayer && null != NewObj)
				{
					SetLayerRecurrence(NewObj, "UI2DLayer");
				}
				
                return NewObj;
            }
        }

        return null;
    }
	
    public static GameObject GetChildObject(Transform Parent, string szName)
    {
        Transform ChildTrans = Parent.FindChild(szName);
        if (null != ChildTrans)
        {
            return ChildTrans.gameObject;
        }

        return null;
    }

    /// <summary>
    /// Returns the id at once. The effect appears in EffectList only after InitEffectToolList has
    /// run with it.
    /// </summary>
    public static int LoadAsset(string szAssetName, EFFECT_ID EffectId, string szParticleName, bool bClearExitDance)
    {
    	return LoadAsset(szAssetName, EffectId, szParticleName, bClearExitDance, string.Empty);
    }
    public static int LoadAsset(string szAssetName, EFFECT_ID EffectId, string szParticleName, bool bClearExitDance,string strPreAsset)
    {
        
        int iUniqueId = MakeEffectUniqueId();
		ParamData paramdata = new ParamData((int)EffectId, iUniqueId, szParticleName, bClearExitDance);
        paramdata.szPreAsset = strPreAsset;
    	ParticleAssetMgr.LoadAsset(szAssetName, paramdata);
		
		
		
		return iUniqueId;
    }
	
	public static int AutoPlayAndDel(EFFECT_ID EffectId, EffLoadParam loadParam)
	{
		// Returns 0 for an id of zero or less, for a null loadParam, or for an id with no
		// ParticleTabLine. 0 is never a real id, since ids start above 100000.
		if(0 >= (int)EffectId || null == loadParam) return 0;
		
		ParticleTabLine data = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EffectId);
		if(null == data) return 0;

		int iUniqueId = MakeEffectUniqueId();
		
		ParamData paramdata = new ParamData();
				
		paramdata.iParam = (int)EffectId;
		paramdata.iParam2 = iUniqueId;
		// bParam true marks the effect for removal by Clear(false).
		paramdata.bParam = true;
		paramdata.szParam = data.M_szName;
		paramdata.LoadParam = loadParam;
		
		ParticleAssetMgr.LoadAsset(data.M_szPKGName, paramdata);

		return iUniqueId;
	}
	
	public void OnUpdate (float delta)
	{
		if(null == DelEffLst)
		{
			return;
		}
		
		if(DelEffLst.Count > 0)
		{
			// Runs backwards so that entries removed by Delete do not shift the ones still to be
			// visited.
			for(int i = DelEffLst.Count - 1; i >= 0; i--)
			{
				if(null == DelEffLst[i])
				{
					DelEffLst.Remove(DelEffLst[i]);	
					continue;
				}
				if(DelEffLst[i].fEndTime <= Time.realtimeSinceStartup)
				{
					Delete(DelEffLst[i].iUniqueId);
				}
			}
		}
		else
		{
			// The handler unregisters itself only on a tick that finds the list already empty,
			// which is one tick after the last expiry.
			MainLoopScript.DelUpdateHandler(OnUpdate);
		}
	}
}
