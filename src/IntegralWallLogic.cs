/*
 * Fetches the ad list for the integral wall over HTTP, parses it into AdData entries, downloads
 * each ad's logo into the asset cache, and drives the wall UI. RequestAdLstFromHttp sends the
 * request, and RevAdLst fills mAdData and raises m_bRequestFinish. The next Update call sees that
 * flag and starts logo downloads for ids not yet cached, counting downloads started and completed.
 * openUI shows GUIIntegralWall when ads exist, or otherwise shows a tip and requests them. Item
 * clicks come back through clickItem and showDetailInfo, which look entries up by adid.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Collections.Generic;

public class IntegralWallLogic
{
    /// <summary>
    /// Replaced as a whole on each OK response. Lookups by adid scan it in order and take the first
    /// match.
    /// </summary>
    public List<AdData> mAdData = new List<AdData>();
    private string PublisherID = "YOUR_PUBLISHER_ID";

    private string adURL = "http://r.ow.domob.cn/ow/interface/common/adfeed?ipb=";
    /// <summary>
    /// Filled by GUIIntegralWall.UpdateGrid with one icon slot per displayed row, and cleared when
    /// that UI is destroyed.
    /// </summary>
    public List<adTextureData> mAdTextureDataLst = new List<adTextureData>();
    
    /// <summary>
    /// Counts completed logo downloads. It is compared with m_DownLoadAllCount, the number started,
    /// and both reset to zero once they are equal.
    /// </summary>
    private int m_DownloadCount;
    private int m_DownLoadAllCount;

    /// <summary>
    /// Set by RevAdLst when a response has been handled and cleared by the next Update, so icon
    /// downloads start once per response.
    /// </summary>
    private bool m_bRequestFinish;

    /// <summary>
    /// True while a request is outstanding, so openUI does not send a second one.
    /// </summary>
    private bool m_bRequesting;

    //广告数据结构
    public class AdData
    {
        public string adid;//广告ID
        public string ad;
        public string appStoreUrl;//AppStoreURL
        public string adCopy;
        public string incentiveAction;//ADAction
        public string detailIncentiveAction;//ADDetailInto
        public List<string> deviceTargeting;//支持ADevice列表，参看	deviceTargeting类型是数组
        public List<string> osTargeting;//支持OS列表，参看
        public List<string> netWorkTargeting;//支持NetWork列表，参看
        public List<string> matchingRequirements;//额外要求，参看
        public string clickUrl;//点击转向URL
        public string price;//应用单价
        public int point;//积分分值，扩大10000倍
        public string logoUrl;//图片Url
        public int pkgSize;//应用大小
        public AdData()
        {
            deviceTargeting = new List<string>();
            osTargeting = new List<string>();
            netWorkTargeting = new List<string>();
            matchingRequirements = new List<string>();
            logoUrl = string.Empty;

            adid = string.Empty;
            ad = string.Empty;
            appStoreUrl = string.Empty;
            adCopy = string.Empty;
            incentiveAction = string.Empty;
            detailIncentiveAction = string.Empty;
            clickUrl = string.Empty;
            price = string.Empty;
            point = 0;
            pkgSize = 0;
        }
    }

    public class adTextureData
    {
        public string szName;
        public UITexture Tex;
        public adTextureData()
        {
            
        }
    }

    //单实例
    private static IntegralWallLogic s_Instance = null;
    /// <summary>
    /// Created on first access. Init zeroes the download counters and the finish flag.
    /// </summary>
    public static IntegralWallLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new IntegralWallLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    //构造函数
    private void Init()
    {
         m_DownloadCount = 0;
         m_bRequestFinish = false;
         m_DownLoadAllCount = 0;
    }

    //请求广告列表
    public void RequestAdLstFromHttp()
    {
        // A request is sent only when the PointWall server switch is on and the build is the App
        // Store iOS version; otherwise no state changes.
        if ( !ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.PointWall) )
            return;

        if ( !CommonDefines.IsAppStoreIOSVersion() )
            return;

        m_bRequestFinish = false;
        m_bRequesting = true;

        URLParams pars = new URLParams();
        // RevAdLst receives the status code and, in list, one Hashtable per ad.
        pars.Callback = RevAdLst;

        string strUrl = adURL + PublisherID;
        HttpUtil.Instance.RequestUrl(strUrl, pars);
    }

    public void RevAdLst(System.Net.HttpStatusCode statusCode, Hashtable tabel, ArrayList list)
    {
        // Cleared first so that any response, even one without a list, allows a new request. A
        // null list returns without raising m_bRequestFinish.
        m_bRequesting = false;
        if (null == list)
            return ;

        // A non-OK status keeps the previous mAdData but still reaches the line that raises
        // m_bRequestFinish, so Update re-checks icons for the old list.
        if (System.Net.HttpStatusCode.OK == statusCode)
        {
            mAdData.Clear();
            for (int i = 0; i < list.Count; ++i)
            {
                // An entry that is not a Hashtable ends parsing. Ads read before it stay in
                // mAdData, and m_bRequestFinish is not raised, so no icon download runs for this
                // response.
                Hashtable hash = list[i] as Hashtable;
                if( hash == null )
                    return;

                // Missing keys leave the constructor defaults: empty strings, empty lists, and
                // zero for point and pkgSize.
                AdData sAddata = new AdData();

                string str0 = "adid";
                if (hash.ContainsKey(str0))
                    sAddata.adid = hash[str0].ToString();

                string str1 = "ad";
                if (hash.ContainsKey(str1))
                {
                    sAddata.ad = hash[str1].ToString();
                    ClientLog.Instance.LogError(sAddata.ad);
                }

                string str2 = "ad_copy";
                if (hash.ContainsKey(str2))
                    sAddata.adCopy = hash[str2].ToString();

                string str3 = "incentive_action";
                if (hash.ContainsKey(str3))
                    sAddata.incentiveAction = hash[str3].ToString();

                string str4 = "detail_incentive_action";
                if (hash.ContainsKey(str4))
                    sAddata.detailIncentiveAction = hash[str4].ToString();

                string str5 = "device_targeting";
                if (hash.ContainsKey(str5))
                {
                    ArrayList deviceList = hash[str5] as ArrayList;
                    if (null != deviceList)
                    {
                        for (int j = 0; j < deviceList.Count;++j )
                        {
                            // A list element that is not a string is added as null.
                            string szData = deviceList[j] as string;
                            sAddata.deviceTargeting.Add(szData);
                        }
                    }
                }

                string str6 = "os_targeting";
                if (hash.ContainsKey(str6))
                {
                    ArrayList osList = hash[str6] as ArrayList;
                    if (null != osList)
                    {
                        for (int j = 0; j < osList.Count; ++j)
                        {
                            string szData = osList[j] as string;
                            sAddata.osTargeting.Add(szData);
                        }
                    }
                }

                string str7 = "network_targeting";
                if (hash.ContainsKey(str7))
                {
                    ArrayList networkList = hash[str7] as ArrayList;
                    if (null != networkList)
                    {
                        for (int j = 0; j < networkList.Count; ++j)
                        {
                            string szData = networkList[j] as string;
                            sAddata.netWorkTargeting.Add(szData);
                        }
                    }
                }

                string str8 = "matching_requirements";
                if (hash.ContainsKey(str8))
                {
                    ArrayList requireList = hash[str8] as ArrayList;
                    if (null != requireList)
                    {
                        for (int j = 0; j < requireList.Count; ++j)
                        {
                            string szData = requireList[j] as string;
                            sAddata.matchingRequirements.Add(szData);
                        }
                    }
                }

                string str9 = "click_url";
                if (hash.ContainsKey(str9))
                    sAddata.clickUrl = hash[str9].ToString();

                string str10 = "price";
                if (hash.ContainsKey(str10))
                    sAddata.price = hash[str10].ToString();

                string str11 = "point";
                // int.Parse throws on a non-integer value, which aborts the rest of this callback.
                if (hash.ContainsKey(str11))
                    sAddata.point = int.Parse(hash[str11].ToString());

                string str12 = "logo_url";
                if (hash.ContainsKey(str12))
                    sAddata.logoUrl = hash[str12].ToString();

                string str13 = "pkg_size";
                if (hash.ContainsKey(str13))
                    sAddata.pkgSize = int.Parse(hash[str13].ToString());

                mAdData.Add(sAddata);
            }
        }
        m_bRequestFinish = true;
    }

    /// <summary>
    /// Must be called regularly from outside. It turns a handled response into one DownLoadAdIcon
    /// pass and then lowers the flag.
    /// </summary>
    public void Update()
    {
        if (!m_bRequestFinish)
            return;
        DownLoadAdIcon();
        m_bRequestFinish = false;
    }

    private void DownLoadAdIcon()
    {
        if (null == mAdData)
            return;

        for (int i = 0; i < mAdData.Count; ++i)
        {
            // Logos already saved as adid.bytes in the ASSET_EXT download folder are skipped and
            // not counted.
            if (isExist(mAdData[i].adid))
                continue;

            string uniqueKey = mAdData[i].adid;
            // The ad id is the download key, matching the file name that isExist checks.
            AssetLoader.DownloadAssetExt(uniqueKey, mAdData[i].logoUrl, new AssetLoader.AssetDownloadCallback(AdIconDownLoadCallback), null, ParamData.Empty);
            m_DownLoadAllCount++;
        }
    }

    /// <summary>
    /// Errors and successes both count as completed, so bLoadPicFinish becomes true even when some
    /// logos fail. For example, with three downloads started, three callbacks of any outcome bring
    /// both counters back to zero.
    /// </summary>
    private void AdIconDownLoadCallback(bool bDownloadError, ParamData Param)
    {
        if (!bDownloadError)
        {
            m_DownloadCount++;
        }
        else
        {
            m_DownloadCount++;
        }

        if (m_DownLoadAllCount == m_DownloadCount)
        {
            m_DownLoadAllCount = 0;
            m_DownloadCount = 0;
        }
    }

    /// <summary>
    /// With ads loaded, this hides the settings UI, closes the shop, opens the wall as a pop child
    /// and registers Return as the back action. With no ads, it shows the tip and starts a request
    /// unless one is pending. The wall is not opened when the data arrives, so it must be opened
    /// again.
    /// </summary>
    public void openUI()
    {
        if (mAdData.Count != 0)
        {
            if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.setVisbleUI(false);
            }

            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ESHOP);
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.AdIntegralWall, GUIBase.EUIShowType.PopChild);
            PublicUIMgr.Instance.SetPublicUIParam(Return, null, true);
        }
        else
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.INTEGRALWALL_MSG, 3);

            if (m_bRequesting)
                return;
            RequestAdLstFromHttp();
        }
    }

    /// <summary>
    /// Back action for the wall: closes it and reopens the mall.
    /// </summary>
    private void Return()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.AdIntegralWall);
        Mall.Instance.OpenMallUI();
    }

    /// <summary>
    /// Linear search by adid. An unknown id yields an empty string; findUrl below works the same
    /// way.
    /// </summary>
    private string findDetailInfo(string adid)
    {
        if (null == mAdData)
            return string.Empty;

        for (int i = 0; i < mAdData.Count; ++i)
        {
            if (adid == mAdData[i].adid)
                return mAdData[i].detailIncentiveAction;
        }
        return string.Empty;
    }

    private string findUrl(string adid)
    {
        if (null == mAdData)
            return string.Empty;

        for (int i = 0; i < mAdData.Count;++i )
        {
            if( adid== mAdData[i].adid )
                return mAdData[i].clickUrl;
        }
        return string.Empty;
    }

    public void clickItem(string adid)
    {
        string szUrl = findUrl(adid);
        // Appends device and account identifiers to the ad's click URL as query parameters. userid
        // is the selected line's server id and the character id, joined by a comma. An unknown
        // adid produces a URL that begins with "&mac=".
        string url = szUrl + "&mac=" + GameReport.GetMacAddr() + "&ifa=" + GameReport.GetIDFA() + "&oid=" + GameReport._getOpenUDID()
            + "&userid=" + ClientLogin.SelLineGsId + "," + GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;

        UnityEngine.Application.OpenURL(url);
    }

    /// <summary>
    /// Deletes every file in the ASSET_EXT download folder whose path contains no current adid. A
    /// file is kept if any id occurs anywhere in its path. With mAdData empty, every file there is
    /// deleted; an ad with an empty adid keeps every file, because any string contains the empty
    /// string.
    /// </summary>
    public void DelOldFile()
    {
        string szDir = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_EXT);

        string[] files = Directory.GetFiles(szDir);
        for (int i = 0; i < files.Length; ++i)
        {
            bool bfinde = false;

            for (int j = 0; j < mAdData.Count; ++j)
            {
                string szName = mAdData[j].adid;
                bfinde = files[i].Contains(szName);
                if (bfinde)
                    break;
            }

            if (!bfinde)
            {
                File.Delete(files[i]);
            }
        }
    }

    /// <summary>
    /// Builds the download folder path plus adid.bytes and reports whether that file exists.
    /// </summary>
    public bool isExist(string adid)
    {
        string szPath = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_EXT);
        szPath = szPath + "/" + adid + ".bytes";
        if (File.Exists(szPath))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Also true before any download starts, when both counters are zero.
    /// </summary>
    public bool bLoadPicFinish()
    {
        return m_DownloadCount == m_DownLoadAllCount;
    }

    /// <summary>
    /// Both detail methods do nothing while the wall UI does not exist.
    /// </summary>
    public void visbleDetailInfoUI(bool bVisble)
    {
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.IntegralWall)
        {
            return ;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.IntegralWall.visbleDetailInfoUI(bVisble);
    }

    /// <summary>
    /// Opens the popup first, then fills it with the ad's detailIncentiveAction, or an empty string
    /// if the id is not found.
    /// </summary>
    public void showDetailInfo(string adID)
    {
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.IntegralWall)
        {
            return;
        }

        visbleDetailInfoUI(true);
        string szInfo = findDetailInfo(adID);
        GlobalScriptInstanceMgr.Instance._DynamicUI.IntegralWall.setDetailInfoTxt(szInfo);
    }
}
