/*
 * Cache entry used by DataResCacheMgr: a writable name and resource, the AssetInfo whose iRef
 * counts users, and the callbacks waiting for the load.
 */
using UnityEngine;

public class ResItem<T> : ResEntity<T>
{
    public AssetInfo        m_AssetInfo;                    // Asset Info 
    public IconResLoadCallBack<T> m_CallBack;               // Icon Res Load CallBack   

	public ResItem()
	{
	}

	public override string Name
	{
		get 
		{ return strName; }
		set 
		{ strName = value; }
	}

    public override T Res
    {
        get
        { return objRes;}
        set
        { objRes = value;}
    }

    /// <summary>
    /// 删除资源
    /// </summary>
    /// <returns>是否可以删除</returns>
    public bool Delete(bool bImmediate)
    {
        if( m_AssetInfo == null) 
        {
            return true;
        }

        // DecRef 
        m_AssetInfo.iRef--;

        // 资源需要被释放，清除引用关系，让引用计数器管理资源的释放. 
        if( m_AssetInfo.iRef <= 0)
        {
            // Reaching zero releases the bundle's reference in AssetInfoMgr; the true result then
            // tells the cache to drop this entry.
            AssetInfoMgr.Instance.DecRefCount(m_AssetInfo.Assetbundle, true);
        }

        return m_AssetInfo.iRef <= 0;
    }

    public void AddRef()
    {
        // Without AssetInfo nothing is counted.
        if( m_AssetInfo != null)
        {
            m_AssetInfo.iRef++;
        }
    }

}
