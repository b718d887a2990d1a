/*
 * Pairs an asset bundle with its name and a reference count; the parameterless constructor starts
 * the count at zero.
 */
using UnityEngine;

public class AssetInfo
{
    public string szName;
    public AssetBundle Assetbundle;
    public int iRef;

    public AssetInfo()
    {
        szName = null;
        Assetbundle = null;
        iRef = 0;
    }

    public AssetInfo(string strName, AssetBundle Bundle, int iRefCount)
    {
        szName = strName;
        Assetbundle = Bundle;
        iRef = iRefCount;
    }
}
