/*
 * Keeps the local set of show pictures in step with a remote version file. CheckDownload reads the
 * cached version file and the remote Version.xml, and both replies go to DownVersionCallback, told
 * apart by iParam 1 (local) and 2 (remote). When the remote version is newer and the network
 * allows it, up to 50 pictures are queued for download and the remote version bytes are saved as
 * the new local file. m_bLoading blocks another check until the remote reply arrives.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// XML shape of the version file: a Version number and a Count of pictures.
/// </summary>
public class ShowPictureVersion
{
    [XmlElement(ElementName = "Version")]
    public int iVersion = 0;

    [XmlElement(ElementName = "Count")]
    public int iCount = 0;
}

public class StageShowPicture
{
    const int MAX_PICTURE_COUNT = 50;
    /// <summary>
    /// Used both to read the cached version and to save the new one.
    /// </summary>
    const string LOCAL_VERSION_FILE = "ShowPictureVersion";
    /// <summary>
    /// Pictures are named ShowPicture_0, ShowPicture_1 and so on.
    /// </summary>
    public const string SHOW_PICTURE_NAME = "ShowPicture_";

    /// <summary>
    /// Compared against the remote version. It holds whatever was set when the remote reply
    /// arrives, so the check depends on the local reply coming first.
    /// </summary>
    int m_iLocalVersion = 0;

    #region 构造函数
    public StageShowPicture()
    {
    }

    private static readonly StageShowPicture s_Instance = new StageShowPicture();

    public static StageShowPicture Instance
    {
        get
        {
            return s_Instance;
        }
    }
    #endregion

    /// <summary>
    /// 获取 version 下载完成的响应函数
    /// </summary>
    /// <param name="www">The www.</param>
    /// <param name="Param">The param.</param>
    void DownVersionCallback(WWW www, ParamData Param, bool bDownload)
    {
        // Only the remote reply clears the flag, even when that reply failed.
        if (2 == Param.iParam)
            m_bLoading = false;

        if ( null == www || null != www.error || null == www.bytes || www.bytes.Length < 1 )
            return;

        System.IO.MemoryStream streamObj = new System.IO.MemoryStream(www.bytes);
        ShowPictureVersion version = XmlObjDeserializer.DeserialObj<ShowPictureVersion>(streamObj);
        if (null == version)
            return;

        //获取本地文件成功,记下本地version
        if (1 == Param.iParam)
            m_iLocalVersion = version.iVersion;
        else 
        {
            if (m_iLocalVersion >= version.iVersion)
                return;

            if (!AssetDownloader.NetworkConnectCanDown(AssetLoader.EAssetType.ASSET_EXT))
                return;

            //网络版本比较新,需要更新了
            string shoePicURL = GlobalScriptInstanceMgr.Instance._DataLoader.GetShowPictureURL();
            // A Count of 80 queues ShowPicture_0 to ShowPicture_49. A Count of 0 queues nothing
            // but still saves the version.
            int count = Mathf.Min(version.iCount, MAX_PICTURE_COUNT);
            for(int i = 0; i < count; ++i) {
                string szFilename = SHOW_PICTURE_NAME + i.ToString();
                string url = shoePicURL + szFilename + ".jpg";
                AssetLoader.DownloadAssetExt(szFilename, url, null, null, ParamData.Empty);
            }
            // Saved once the downloads are queued, not when they finish.
            AssetDownloader.SaveAssetToDisk(LOCAL_VERSION_FILE, AssetLoader.EAssetType.ASSET_DOWNCONFIG, www.bytes);
        }
    }

    bool m_bLoading = false;
    public void CheckDownload()
    {
        string shoePicURL = GlobalScriptInstanceMgr.Instance._DataLoader.GetShowPictureURL();
        if ( string.IsNullOrEmpty(shoePicURL) )
        {
            ClientLog.Instance.LogError("==> ShowPicture : The download picture url is empty.");
            return;
        }

        if (m_bLoading)
            return;

        m_bLoading = true;
        //先获取本地文件
        string url = shoePicURL + "Version.xml?p=" + DateTime.Now.Ticks.ToString();
        AssetLoader.LoadWWW(LOCAL_VERSION_FILE, AssetLoader.EAssetType.ASSET_DOWNCONFIG,   DownVersionCallback, new ParamData(1));
        AssetLoader.LoadWWW    (url,             AssetLoader.EAssetType.ASSET_DOWNCONFIG, AssetDownloader.EAssetLoadType.ASSET_LOAD_FULL_PATH, DownVersionCallback, new ParamData(2));
    }
}
