/*
 * Wraps one music-list row built from an existing GameObject. The constructor resolves the row's
 * child widgets by hierarchy path under strRoot, clones ten star icons into the star grid and
 * parks the row hidden under the objFar holder. ShowObj moves the row between that holder and its
 * visible parent, and SetInfo fills name, singer, stars, rank, best score, cover, BPM and lock
 * from a MusicListTabLine using the selection manager's current mode and difficulty. SetSelect
 * swaps the button background, and UIRankingMusicItem adds a look button that is visible only
 * while the row is selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class UIMusicItem
{
    private MusicListTabLine m_MusicData;
    private GameObject m_objItem;
    private GameObject m_objNew;
    private GameObject m_objLock;
    private GameObject m_objStarParent;
    private UIGrid m_StarGrid;
    private UILabel m_MusicNameLabel;
    private UILabel m_SingerNameLabel;
    private UISprite m_RankSprite;
    private UITexture m_CoverSprite;
    private UISlicedSprite m_BackgroundSprite;
    private SelectMusicEvent m_Event;
    private UILabel m_BMPLabel;
    private GameObject m_LockObj;
    List<GameObject> m_lstStar = new List<GameObject>();
    GameObject m_objStartCopy;
    GameObject m_objFar;
    GameObject m_objItemParent;
    GameObject m_objGroup;
    UILabel m_MaxScoreLabel;
    /// <summary>
    /// Mirrors the Obj group's active state; CheckShow relies on it to skip redundant SetActive
    /// calls.
    /// </summary>
    bool m_bGroupShow = false;
    /// <summary>
    /// Starts true so the constructor's ShowObj(false, true) gets past the no-change guard and
    /// actually hides and reparents the row.
    /// </summary>
    bool m_bShow = true;

    public bool isGroupShow
    {
        get { return m_bGroupShow; }
    }

    // 切换组件显示
    public void CheckShow(bool bShow)
    {
        if (null == m_objGroup)
            return;
        if (m_bGroupShow == bShow)
            return;
        m_bGroupShow = bShow;
        m_objGroup.SetActive(bShow);
    }

    //构造函数
    public UIMusicItem(GameObject objItem, string strRoot, GameObject objStar, GameObject objFar, GameObject parent)
    {
        // A null item leaves every field unset; ShowObj and Destory then return early because
        // m_objItem is null.
        if (null == objItem)
            return;
        m_objItemParent = parent;
        m_objFar = objFar;
        m_objItem = objItem;
        m_objStartCopy = objStar;
        
        GameObject gameobject = null;
        // GameObject.Find with a path only finds active objects, so the row must be active in the
        // scene when it is wrapped. A child that is not found leaves its field null, and the
        // matching setter becomes a no-op.
        m_objNew = GameObject.Find(strRoot + "/Obj/New");
        m_objStarParent = GameObject.Find(strRoot + "/Obj/Level/Stars");
        m_objGroup = GameObject.Find(strRoot + "/Obj");
        if (null != m_objGroup)
            m_bGroupShow = m_objGroup.activeSelf;
        if (null != m_objStarParent)
        {
            m_StarGrid = m_objStarParent.GetComponent<UIGrid>();
        }
        gameobject = GameObject.Find(strRoot + "/Obj/MusicName");
        if (null != gameobject)
        {
            m_MusicNameLabel = gameobject.GetComponent<UILabel>();
        }
        gameobject = GameObject.Find(strRoot + "/Obj/SingerName");
        if (null != gameobject)
        {
            m_SingerNameLabel = gameobject.GetComponent<UILabel>();
        }
        gameobject = GameObject.Find(strRoot + "/Obj/RankLevel/Rank");
        if (null != gameobject)
        {
            m_RankSprite = gameobject.GetComponent<UISprite>();
        }
        gameobject = GameObject.Find(strRoot + "/Obj/Cover");
        if (null != gameobject)
        {
            m_CoverSprite = gameobject.GetComponent<UITexture>();
        }
        gameobject = GameObject.Find(strRoot + "/Obj/Button/Background");
        if (null != gameobject)
        {
            m_BackgroundSprite = gameobject.GetComponent<UISlicedSprite>();
        }
        gameobject = GameObject.Find(strRoot);
        if (null != gameobject)
        {
            m_Event = gameobject.GetComponent<SelectMusicEvent>();
        }
        gameobject = GameObject.Find(strRoot + "/Obj/BPM");
        if (null != gameobject)
        {
            m_BMPLabel = gameobject.GetComponent<UILabel>();
        }

        gameobject = GameObject.Find(strRoot + "/Obj/MaxScore");
        if (null != gameobject)
        {
            m_MaxScoreLabel = gameobject.GetComponent<UILabel>();
        }

        m_LockObj = GameObject.Find(strRoot + "/Obj/Lock");

        // Ten hidden star copies are created once here; SetMusicStar(int) only toggles them, so a
        // star level above ten shows no more than ten stars.
        SetMusicStar(objStar,10);

        ShowObj(false, true);
    }

    // 设置是否显示
    public void ShowObj(bool bShow, bool bChangeParent)
    {
        if (null == m_objItem)
            return;

        // Repeat calls with the same bShow return early and skip the reparenting too, even when
        // bChangeParent is true.
        if (m_bShow == bShow)
            return;

        m_bShow = bShow;

        if (bShow)
        {
            // On show, the group is enabled before the row is activated; on hide, the row is
            // reparented before it is deactivated and the group is disabled last.
            CheckShow(true);

            m_objItem.SetActive(true);

            if (bChangeParent)
            {
                // Resetting local scale and position after reparenting puts the row at its new
                // parent's origin with unit scale, wherever it came from.
                m_objItem.transform.parent = m_objItemParent.transform;
                m_objItem.transform.localScale = Vector3.one;
                m_objItem.transform.localPosition = Vector3.zero;
            }
        }
        else
        {
            if (bChangeParent)
            {
                m_objItem.transform.parent = m_objFar.transform;
                m_objItem.transform.localScale = Vector3.one;
                m_objItem.transform.localPosition = Vector3.zero;
            }
            m_objItem.SetActive(false);
            CheckShow(false);
        }
        // The button background follows visibility, so a hidden row's background is off.
        if (null != m_BackgroundSprite)
            m_BackgroundSprite.gameObject.SetActive(bShow);
    }

    public void SetInfo(MusicListTabLine MusicData, bool bNeedunlock)
    {
        m_MusicData = MusicData;
        EventData = m_MusicData;

        // MusicData must not be null. Stars use the manager's current mode and difficulty, so a
        // row has to be filled again after either changes.
        int nLev = m_MusicData.GetStarLev(SelectMuscMgr.Instance.MusicMode, SelectMuscMgr.Instance.MusicDifficulty);
        SetMusicStar(nLev);
        MusicName = m_MusicData.M_szName;
        SingerName = m_MusicData.M_szSinger;
        MusicExtraData extraData = SelectMuscMgr.Instance.GetMusicExtraData(m_MusicData.M_wId);
        // Without extra data, the rank sprite and best score keep whatever an earlier SetInfo
        // wrote, since nothing clears them here.
        if (extraData != null)
        {
            MusicRank = GetGradeSpriteName(extraData.GetRank(SelectMuscMgr.Instance.MusicDifficulty));
            if (null != m_MaxScoreLabel)
            {
                m_MaxScoreLabel.text = extraData.GetMaxScore(SelectMuscMgr.Instance.MusicDifficulty).ToString();
            }
        }
        MusicCoverLoader.Instance.LoadCover(MusicData.M_szCover, m_CoverSprite, null, null);
        ShowNew(m_MusicData.M_bNewFlag);
        ShowLockSprite(bNeedunlock);
        BPM = m_MusicData.M_szDisplayBPM;
        SetLock(bNeedunlock);
        
    }

    public void SetLock(bool bLock)
    {
        if (null == m_LockObj)
            return;
        m_LockObj.SetActive(bLock);
    }

    public void Destory()
    {
        if (null != m_objStarParent)
        {
            // Star copies are only deactivated, not destroyed, and the row is moved back under the
            // far holder through ShowObj.
            foreach(GameObject objStar in m_lstStar)
            {
                if (null == objStar)
                    continue;
                objStar.SetActive(false);
            }
        }
        if (null != m_objItem)
        {
            ShowObj(false, true);
        }
    }

    public MusicListTabLine MusicData
    {
        get
        {
            return m_MusicData;
        }
    }

    public ushort MusicID
    {
        get
        {
            // 65535, the largest ushort, is returned when no music data has been set.
            if (m_MusicData == null)
                return 65535;
            return (ushort)m_MusicData.M_wId;
        }
    }

    public void SetSelect(bool bSelect)
    {
        if (null == m_BackgroundSprite)
            return;

        if (bSelect)
        {
            m_BackgroundSprite.spriteName = "MusicBackPressed";
        }
        else
        {
            m_BackgroundSprite.spriteName = "MusicBackNormal";
        }

        // Choosing a sprite name does not reveal the background of a hidden row; its visibility
        // still follows m_bShow.
        if (m_bShow)
            m_BackgroundSprite.gameObject.SetActive(true);
        else
            m_BackgroundSprite.gameObject.SetActive(false);

    }
    // 获得item对象
    public GameObject objItem
    {
        get { return m_objItem; }
    }
    private string BPM
    {
        set
        {
            if (null == m_BMPLabel)
                return;
            // Shown as the prefix followed by the display string, for example "BPM:128".
            m_BMPLabel.text = "BPM:" + value;
        }
    }

    private MusicListTabLine EventData
    {
        set
        {
            if (null != m_Event)
            {
                // Hands the row's data to the SelectMusicEvent on the root object, so that
                // component holds the same music the labels show.
                m_Event.mMusicData = value;
            }
        }
    }

    void SetMusicStar(int nLev)
    {
        if (null != m_objStarParent)
        {
            int idx = 0;
            foreach(GameObject objStar in m_lstStar)
            {
                // idx is incremented before the null check, so a missing copy still takes its
                // place in the count. With nLev 3, copies 1 to 3 are active and the rest are
                // inactive.
                idx++;
                if (null == objStar)
                {
                    continue;
                }
                objStar.SetActive(idx <= nLev);

            }
            if (null != m_StarGrid)
            {
                // The first-cell x is set to minus half of (nLev - 1) cell widths: nLev 3 with
                // cellWidth 20 gives -20, and nLev 0 gives +10. repositionNow asks the grid to lay
                // out again.
                m_StarGrid.mDefalutFirstX = (nLev - 1) * m_StarGrid.cellWidth * -0.5f;
                m_StarGrid.repositionNow = true;
            }
        }
    }

    void SetMusicStar(GameObject objStar, int nLev)
    {
        // If the template, star parent or grid is missing, no copies are made, which leaves
        // m_lstStar empty so later star levels show nothing.
        if (null == objStar || null == m_objStarParent || null == m_StarGrid)
            return;
        for (int i = 0; i < nLev; ++i)
        {
            GameObject skinObject = UnityEngine.Object.Instantiate(objStar) as GameObject;
            if (null == skinObject)
                continue;
            skinObject.SetActive(false);
            skinObject.transform.parent = m_objStarParent.transform;
            skinObject.transform.localPosition = Vector3.zero;
            skinObject.transform.localScale = Vector3.one;

            m_lstStar.Add(skinObject);
        }

        m_StarGrid.mDefalutFirstX = (nLev - 1) * m_StarGrid.cellWidth * -0.5f;
        m_StarGrid.repositionNow = true;
    }

    private string MusicName
    {
        set
        {
            if (null == m_MusicNameLabel || string.IsNullOrEmpty(value))
                return;
            m_MusicNameLabel.text = value;
        }
    }

    private string SingerName
    {
        set
        {
            if (null == m_SingerNameLabel || string.IsNullOrEmpty(value))
                return;
            m_SingerNameLabel.text = value;
        }
    }

    private string MusicRank
    {
        set
        {
            if (null == m_RankSprite || string.IsNullOrEmpty(value))
                return;
			
			m_RankSprite.spriteName = value;
			// After the sprite switch, the transform is scaled to the new sprite's inner width and
			// height, so each rank image keeps its own size.
			m_RankSprite.transform.localScale = new Vector3(m_RankSprite.sprite.inner.width, m_RankSprite.sprite.inner.height, 1.0f);
        }
    }

    public GameObject CoverObj
    {
        get
        {
            if (null == m_CoverSprite)
                return null;
            return m_CoverSprite.gameObject;
        }
    }

    private void ShowNew(bool bShow)
    {
        if (null == m_objNew)
            return;
        m_objNew.SetActive(bShow);
    }

    private void ShowLockSprite(bool bShowUnlock)
    {
        if (null == m_objLock)
            return;

        if (!bShowUnlock)
        {
            m_objLock.SetActive(false);
            return;
        }

        if (m_MusicData.M_wId == 10)
        {
            m_objLock.SetActive(false);
        }
        else
        {
            m_objLock.SetActive(true);
        }
    }

    static string GetGradeSpriteName(EScoreRank eRank)
    {
        // Ranks outside this switch yield an empty name, which the MusicRank setter ignores,
        // leaving the previous rank sprite in place.
        string spriteName = string.Empty;
        switch (eRank)
        {
            case EScoreRank.EScoreRank_SSS: spriteName = "Rank_SSS_Big"; break;
            case EScoreRank.EScoreRank_SS: spriteName = "Rank_SS_Big"; break;
            case EScoreRank.EScoreRank_S: spriteName = "Rank_S_Big"; break;
            case EScoreRank.EScoreRank_A: spriteName = "Rank_A_Big"; break;
            case EScoreRank.EScoreRank_B: spriteName = "Rank_B_Big"; break;
            case EScoreRank.EScoreRank_C: spriteName = "Rank_C_Big"; break;
            case EScoreRank.EScoreRank_NONE: spriteName = "NoRank"; break;
        }
        return spriteName;
    }
}
/// <summary>
/// Ranking music item.
/// </summary>
public class UIRankingMusicItem : UIMusicItem
{
    GameObject objLookBtn;
    public UIRankingMusicItem(GameObject objItem, string strRoot, GameObject objStar, GameObject objFar, GameObject parent)
        :base(objItem,strRoot,objStar,objFar,parent)
    {
        // The base constructor left the row hidden. Here it is shown again while the look button
        // is found and hidden, then hidden and parked under objFar once more.
        ShowObj(true, true);
        
        objLookBtn = NGUITools.FindChild(objItem, "Obj/LookButton");
        if (null != objLookBtn)
        {
            objLookBtn.SetActive(false);
        }
        ShowObj(false, true);
    }

    public void SetInfoRanking(MusicListTabLine MusicData, bool bNeedunlock)
    {
        SetInfo(MusicData, bNeedunlock);
    }

    public void SetSelectRanking(bool bSelect)
    {
        SetSelect(bSelect);
        if (null != objLookBtn)
        {
            // The look button is shown only on the selected row.
            objLookBtn.SetActive(bSelect);
        }
    }
}
