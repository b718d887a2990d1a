/*
 * Builds the integral wall panel: one cloned row per ad in IntegralWallLogic.Instance.mAdData,
 * each showing the ad name, copy, icon, award points and incentive action, with its buttons tagged
 * with the ad id. OnInitMainUI finds the grid, row template and detail popup, hides the template
 * and popup, and fills the grid once. IntegralWallLogic later toggles and fills the popup through
 * visbleDetailInfoUI and setDetailInfoTxt. Each row's icon slot is registered in the shared
 * mAdTextureDataLst, which OnDestroyUI empties along with the grid rows before pruning cached icon
 * files.
 */
using UnityEngine;

public class GUIIntegralWall : GUIBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemBase;
    private GameObject m_ObjDetailInfo;
    private UILabel   m_lblDetailInfo;

    private UserHeadIconWidget widht;

    public GUIIntegralWall()
    {

    }
    /// <summary>
    /// The template row is hidden so only clones show. UpdateGrid must run after m_ItemBase is
    /// found, because every row is a copy of it.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        m_Grid = NGUITools.FindChildComponent<UIGrid>(m_UIObject, m_strUIRoot + "/Main/Panel/Grid");
        m_ItemBase = GameObject.Find(m_strUIRoot + "/Main/Panel/Item0");
        m_ObjDetailInfo = GameObject.Find(m_strUIRoot + "/Main/DetailInfo");
        m_lblDetailInfo = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/DetailInfo/AwardName");
        if (null != m_ObjDetailInfo)
        {
            m_ObjDetailInfo.SetActive(false);
        }
        if (null != m_ItemBase)
        {
            m_ItemBase.SetActive(false);
        }
        UpdateGrid();
    }

    public override EBackgroundState showBackgroundState
    {
        get { return EBackgroundState.Show; }
    }

    /// <summary>
    /// Emptying mAdTextureDataLst drops this UI's texture slots, so the next opening starts from an
    /// empty list and UpdateGrid adds one fresh entry per row.
    /// </summary>
    public override void OnDestroyUI()
    {
        if (null != IntegralWallLogic.Instance.mAdTextureDataLst)
        {
            IntegralWallLogic.Instance.mAdTextureDataLst.Clear();
        }

        if (null != m_Grid)
        {
            // DestroyImmediate removes the child at once, so childCount drops on each pass. With
            // Unity's deferred Destroy the count would not change and this loop would never end.
            while (m_Grid.transform.childCount > 0)
            {
                Transform trans = m_Grid.transform.GetChild(0);

                if (trans != null)
                {
                    GameObject.DestroyImmediate(trans.gameObject);
                }
            }
        }
        // Runs after the rows are gone and deletes cached download files whose paths contain no
        // current ad id.
        IntegralWallLogic.Instance.DelOldFile();
    }

    /// <summary>
    /// Hides the public chat widget while the ad wall is shown and restores it otherwise.
    /// </summary>
    public override void OnFocus(object obj)
    {
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.AdIntegralWall))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    /// <summary>
    /// Returns early when there is no ad data or no grid. Inside the loop, a missing child or
    /// component skips the rest of that row with continue, leaving its later fields at the
    /// template's values. A failed Instantiate ends the method without setting repositionNow.
    /// </summary>
    private void UpdateGrid()
    {
        if (null == IntegralWallLogic.Instance.mAdData)
            return;

        if (null == m_Grid)
            return;

        for (int i = 0; i < IntegralWallLogic.Instance.mAdData.Count; ++i)
        {
            GameObject itemObj = null;
            itemObj = Object.Instantiate(m_ItemBase) as GameObject;
            if (null == itemObj)
                return;
            itemObj.SetActive(true);
            itemObj.transform.parent = m_Grid.transform;
            itemObj.transform.localPosition = m_ItemBase.transform.localPosition;
            itemObj.transform.localScale = m_ItemBase.transform.localScale;
            itemObj.name = IntegralWallLogic.Instance.mAdData[i].adid;
            GameObject obj = NGUITools.FindChild(itemObj, "Name");
            if (null == obj)
                continue;
            UILabel label = obj.GetComponent<UILabel>();
            if (null == label)
                continue;
            label.text = IntegralWallLogic.Instance.mAdData[i].ad;

            GameObject obj1 = NGUITools.FindChild(itemObj, "InfoName");
            if (null == obj1)
                continue;
            UILabel label1 = obj1.GetComponent<UILabel>();
            if (null == label1)
                continue;
            label1.text = IntegralWallLogic.Instance.mAdData[i].adCopy;


            GameObject obj2 = NGUITools.FindChild(itemObj, "Photo");
            if (null == obj2)
                continue;

            UITexture photoTex = obj2.GetComponent<UITexture>();
            if (null == photoTex)
                continue;
            // The row's photo texture is registered under its ad id before the icon load for that
            // same id is requested.
            IntegralWallLogic.adTextureData adData = new IntegralWallLogic.adTextureData();
            adData.szName = IntegralWallLogic.Instance.mAdData[i].adid;
            adData.Tex = photoTex;
            IntegralWallLogic.Instance.mAdTextureDataLst.Add(adData);

            HeadIconLoader.Instance.LoadAdIcon(IntegralWallLogic.Instance.mAdData[i].adid);

            GameObject obj3 = NGUITools.FindChild(itemObj, "Button");
            if (null == obj3)
            {
                continue;
            }
            // Both Button and DetailBtn carry IntegralWallEvent. The ad id stored here is what
            // their click handlers pass back to IntegralWallLogic.
            IntegralWallEvent Event = obj3.GetComponent<IntegralWallEvent>();
            if(null != Event)
			{	
                Event.adID = IntegralWallLogic.Instance.mAdData[i].adid;
			}

            GameObject detailObj3 = NGUITools.FindChild(itemObj, "DetailBtn");
            if (null == detailObj3)
            {
                continue;
            }
            IntegralWallEvent detailBtn = detailObj3.GetComponent<IntegralWallEvent>();
            if (null != detailBtn)
            {
                detailBtn.adID = IntegralWallLogic.Instance.mAdData[i].adid;
            }

            GameObject AwardBGObj = NGUITools.FindChild(itemObj, "Award");
            if (null == AwardBGObj)
            {
                continue;
            }


            GameObject AwardObj = NGUITools.FindChild(AwardBGObj, "Number");
            if (null == AwardObj)
            {
                continue;
            }

            UILabel AwardLabel = AwardObj.GetComponent<UILabel>();
            if (null == AwardLabel)
            {
                continue;
            }

            if (null != GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ScoreWall)
            {

                // point is stored multiplied by 10000, so the award is point times PointNumber
                // divided by 10000, in integer arithmetic. For example, point 50000 with
                // PointNumber 2 gives 100000 / 10000 = 10. The multiplication happens first, so
                // the product must fit in an int.
                int mindValue = IntegralWallLogic.Instance.mAdData[i].point * GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ScoreWall.PointNumber / 10000;
                AwardLabel.text = mindValue.ToString();
            }
            else
            {
                // Without ScoreWall config the label falls back to a fixed 100.
                AwardLabel.text = "100";
            }
            GameObject AwardNameObj = NGUITools.FindChild(itemObj, "AwardName");
            if (null == AwardNameObj)
            {
                continue;
            }

            UILabel AwardNameLabel = AwardNameObj.GetComponent<UILabel>();
            if (null == AwardNameLabel)
            {
                continue;
            }

            AwardNameLabel.text = IntegralWallLogic.Instance.mAdData[i].incentiveAction;
        }
        // Tells the UIGrid to lay out the new children on its next update.
        m_Grid.repositionNow = true;
    }

    /// <summary>
    /// Called through IntegralWallLogic for the detail popup. Both this method and setDetailInfoTxt
    /// do nothing if the popup objects were not found.
    /// </summary>
    public void visbleDetailInfoUI(bool bVisble)
    {
        if (null == m_ObjDetailInfo)
            return;

        m_ObjDetailInfo.SetActive(bVisble);
    }
    public void setDetailInfoTxt(string strTxt)
    {
        if (null == m_lblDetailInfo)
            return;

        m_lblDetailInfo.text = strTxt;
    }
}
