/*
 * The caller's data handed through an asset load or download and back to its callback.
 * AssetLoader fills szAssetName with the (lower-cased) name it loads; the caller's values ride in
 * iParam, iParam2, iParam3, szParam, bParam and LoadParam, in the order the constructors take them.
 * szPreAsset asks AssetLoader to queue the load in front of that asset.
 */
public class ParamData
{
    public string szAssetName = string.Empty;
    public string szPreAsset = string.Empty;
    public int iParam = 0;
    public int iParam2 = 0;
    public int iParam3 = 0;
    public string szParam = string.Empty;
    public bool bParam = false;
    public BaseLoadParam LoadParam = null;

    /// <summary>
    /// A fresh instance each time: the loader writes the asset name into it.
    /// </summary>
    public static ParamData Empty
    {
        get { return new ParamData(); }
    }

    public ParamData()
    {
    }

    public ParamData(int iParam)
    {
        this.iParam = iParam;
    }

    public ParamData(bool bParam)
    {
        this.bParam = bParam;
    }

    public ParamData(string szParam)
    {
        this.szParam = szParam;
    }

    public ParamData(BaseLoadParam LoadParam)
    {
        this.LoadParam = LoadParam;
    }

    public ParamData(string szParam, BaseLoadParam LoadParam)
    {
        this.szParam = szParam;
        this.LoadParam = LoadParam;
    }

    public ParamData(int iParam, string szParam)
    {
        this.iParam = iParam;
        this.szParam = szParam;
    }

    public ParamData(int iParam, int iParam2)
    {
        this.iParam = iParam;
        this.iParam2 = iParam2;
    }

    public ParamData(int iParam, int iParam2, BaseLoadParam LoadParam)
        : this(iParam, iParam2)
    {
        this.LoadParam = LoadParam;
    }

    public ParamData(int iParam, int iParam2, int iParam3)
        : this(iParam, iParam2)
    {
        this.iParam3 = iParam3;
    }

    public ParamData(int iParam, int iParam2, int iParam3, BaseLoadParam LoadParam)
        : this(iParam, iParam2, iParam3)
    {
        this.LoadParam = LoadParam;
    }

    public ParamData(int iParam, int iParam2, string szParam)
        : this(iParam, iParam2)
    {
        this.szParam = szParam;
    }

    public ParamData(int iParam, int iParam2, string szParam, bool bParam)
        : this(iParam, iParam2, szParam)
    {
        this.bParam = bParam;
    }
}
