/*
 * Displays one entry of a two-player ranking: rank, both names colored by sex, score, both head
 * photos and player titles, plus an empty state marked by rank -1. The list panel binds an entry
 * by setting Rank and then calling SetRankingInfo, and empties it with ResetSummary so cells can
 * be recycled. Selection lives in static fields shared by all entries: the name-back colors, the
 * last selected rank and the last selected entry. A click fills the shared double-player detail
 * view and fires Ranking_SelectRank with the back sprite, so the panel can move its selection
 * mask.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Ranking/RankingDoublePlayerPhotoSummary")]
public class RankingDoublePlayerPhotoSummary : MonoBehaviour
{
    /// <summary>
    /// Each per-player list needs at least this many entries; entries past the second are ignored.
    /// </summary>
    private const int RANK_INFO_COUNT = 2;
    private UILabel txtName1, txtName2;
    private UILabel txtScore;
    private UILabel txtRank;
    private UISprite spNoRankTip;
    private UISprite spBack;
    private UISprite spNameBack;
    private UITexture imgPhotoIcon1, imgPhotoIcon2;
    private UserHeadIconWidget headIconWidget1, headIconWidget2;
    private UIPlayerTitle playerTitle1, playerTitle2;
    private RankInfo rankingInfo;

    public static Color NameBackNormalColor = Color.white;
    public static Color NameBackSelectColor = Color.white;
    /// <summary>
    /// The highlight is restored by rank, so a recycled cell bound to the selected rank lights up
    /// again.
    /// </summary>
    public static int LastSelectRank = 0;
    public static RankingDoublePlayerPhotoSummary LastSelectRankSummary = null;
    private int rank = 0;

    public int Rank
    {
        get { return rank; }
        set
        {
            rank = value;
            // Rank is 0-based and the label shows rank + 1.
            if ((bool)txtRank) txtRank.text = (rank + 1).ToString();
        }
    }

    public void SetRankingInfo(RankInfo info)
    {
        // Callers set Rank first, because SetNameScore compares it with LastSelectRank for the
        // highlight.
        rankingInfo = info;
        SetNameScore();
        LoadPhoto();
        SetVipDecal();
    }

    bool showNoRankTip
    {
        set
        {
            if (null != spNoRankTip)
            {
                spNoRankTip.enabled = value;
            }
        }
    }

    public void SetNameScore()
    {
        if (rankingInfo == null) return;
        // Incomplete name or sex lists return early and leave the previous text in place.
        if (rankingInfo.NameList == null || RANK_INFO_COUNT > rankingInfo.NameList.Count) return;
        if (rankingInfo.SexList == null || RANK_INFO_COUNT > rankingInfo.SexList.Count) return;

        showNoRankTip = false;

        if (null != txtName1)
        {
            txtName1.text = rankingInfo.NameList[0];
            txtName1.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(rankingInfo.SexList[0]);
            txtName1.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(rankingInfo.SexList[0]);
        }

        if (null != txtName2)
        {
            txtName2.text = rankingInfo.NameList[1];
            txtName2.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(rankingInfo.SexList[1]);
            txtName2.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(rankingInfo.SexList[1]);
        }

        if (null != txtScore)
        {
            // The score format is picked per ranking type from consecutive ids, with
            // RANK_DOUBLE_TOTAL_SCORE used for type value 1, and then filled with the score.
            MESSAGE_ID msgId = MESSAGE_ID.RANK_DOUBLE_TOTAL_SCORE + (int)RankingsLogic.Instance.CurrRankingType - 1;
            string strMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msgId);
            if (strMsg != null)
            {
                txtScore.text = StringFormat.Format(strMsg, rankingInfo.Score);
            }
        }

        // 要放在这里,保证角色名已经设置
        SetSelColor(Rank == LastSelectRank);
    }

    //加载照片
    public void LoadPhoto()
    {
        if (rankingInfo == null || rankingInfo.HeadIconList == null || RANK_INFO_COUNT > rankingInfo.HeadIconList.Count) return;

        // The returned widgets are kept so UnloadPhoto can release them.
        headIconWidget1 = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget1, rankingInfo.HeadIconList[0], imgPhotoIcon1);
        headIconWidget2 = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget2, rankingInfo.HeadIconList[1], imgPhotoIcon2);
    }

    public void UnloadPhoto()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget1);
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget2);
    }

    public void SetVipDecal()
    {
        if (rankingInfo == null || rankingInfo.PlayerBaseInfos == null || RANK_INFO_COUNT > rankingInfo.PlayerBaseInfos.Count)
        {
            // Missing or short info clears both titles, which is how ResetSummary empties them.
            playerTitle1.ResetInfo((ZenmeTec.PlayerBaseInfo)null);
            playerTitle2.ResetInfo((ZenmeTec.PlayerBaseInfo)null);
        }
        else
        {
            playerTitle1.ResetInfo(rankingInfo.PlayerBaseInfos[0]);
            playerTitle2.ResetInfo(rankingInfo.PlayerBaseInfos[1]);
        }
    }

    // 置空当前显示,为了复用
    public void ResetSummary()
    {
        // Awake calls this while rank is still 0, so the first call always runs in full.
        if (Rank == -1)
        {   // 已经无效
            return;
        }
        // The Rank setter writes to txtRank, and the label clearing below then clears it.
        Rank = -1;
        rankingInfo = null;
        UnloadPhoto();
        NGUITools.ClearAndDeactiveLabel(txtName1);
        NGUITools.ClearAndDeactiveLabel(txtName2);
        NGUITools.ClearAndDeactiveLabel(txtScore);
        NGUITools.ClearAndDeactiveLabel(txtRank);
        SetVipDecal();
        showNoRankTip = true;
    }

    public bool isVisibleInPanel(UIPanel panel)
    {
        // Only the first photo is tested, and it stands for the whole entry.
        return (null != panel && panel.IsVisible(imgPhotoIcon1));
    }

    void SetSelColor(bool sel)
    {
        if (null != spNameBack)
        {
            spNameBack.color = sel ? NameBackSelectColor : NameBackNormalColor;
        }
    }

    //选择这个摘要
    void SetSelected()
    {
        // The previously selected entry is unhighlighted, if there is one, before this one is
        // marked.
        if (null != LastSelectRankSummary)
        {
            LastSelectRankSummary.SetSelColor(false);
        }

        SetSelColor(true);

        LastSelectRankSummary = this;
    }

    void Awake()
    {
        txtName1 = NGUITools.FindChildComponent<UILabel>(gameObject, "Name1");
        txtName2 = NGUITools.FindChildComponent<UILabel>(gameObject, "Name2");
        spNameBack = NGUITools.FindChildComponent<UISprite>(gameObject, "NameBack");
        txtScore = NGUITools.FindChildComponent<UILabel>(gameObject, "Score");
        txtRank = NGUITools.FindChildComponent<UILabel>(gameObject, "Rank");
        spNoRankTip = NGUITools.FindChildComponent<UISprite>(gameObject, "Tips");
        spBack = NGUITools.FindChildComponent<UISprite>(gameObject, "SliceBack");

        playerTitle1 = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "Player1");
        playerTitle2 = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "Player2");
        imgPhotoIcon1 = NGUITools.FindChildComponent<UITexture>(gameObject, "Photo1");
        imgPhotoIcon2 = NGUITools.FindChildComponent<UITexture>(gameObject, "Photo2");
        //设置图片为透明shader,这样可以实现NGUI的裁剪功能
        imgPhotoIcon1.shader = Shader.Find("Unlit/Transparent Colored");
        imgPhotoIcon2.shader = Shader.Find("Unlit/Transparent Colored");

        // Every entry starts empty at rank -1, so the panel's first bind always loads.
        ResetSummary();
    }

    void Start()
    {

    }

    void OnDestroy()
    {
        UnloadPhoto();
    }

    void OnClick()
    {
        // The click is ignored unless both character ids are present and the first is nonzero;
        // emptied entries have no info.
        if (rankingInfo == null || rankingInfo.CharIdList == null || RANK_INFO_COUNT > rankingInfo.CharIdList.Count || rankingInfo.CharIdList[0] == 0)
        {
            return;
        }

        GUIRankingDetailDoublePlayer detailUI = GlobalScriptInstanceMgr.Instance._DynamicUI.RankingDetailDouble;        

        // The detail is refilled only when the pair differs from the one shown, so clicking the
        // same entry again skips the queries.
        if (detailUI != null && (detailUI.detailCharId1 != rankingInfo.CharIdList[0]
            || detailUI.detailCharId2 != rankingInfo.CharIdList[1]))
        {
            if (rankingInfo.ActionList != null && rankingInfo.ActionList.Count >= RANK_INFO_COUNT)
            {
                int pose1 = rankingInfo.ActionList[0];
                int pose2 = rankingInfo.ActionList[1];

                // Lover rankings map each pose to a social animation, the first with true and the
                // second with false.
                if (RankingsLogic.Instance.currIsLover)
                {
                    pose1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetLoverSocialAnimationIdByPoseId(pose1, true);
                    pose2 = GlobalScriptInstanceMgr.Instance._DataLoader.GetLoverSocialAnimationIdByPoseId(pose2, false);
                }

                detailUI.detailPoseId1 = pose1;
                detailUI.detailPoseId2 = pose2;
            }

            detailUI.detailCharId1 = rankingInfo.CharIdList[0];
            // Card info is queried for each player of the pair.
            BusinessCardMgr.Instance.QueryBusinessCardInfo(rankingInfo.CharIdList[0]);

            detailUI.detailCharId2 = rankingInfo.CharIdList[1];
            BusinessCardMgr.Instance.QueryBusinessCardInfo(rankingInfo.CharIdList[1]);
        }

        // Recorded even when the pair was unchanged, so the rank-based highlight stays current.
        LastSelectRank = Rank;

        SetSelected();
        // The panel's OnSelectRank positions its mask over this sprite.
        EventMgr.Instance.FireEvent(EEventType.Ranking_SelectRank, spBack);
    }
}
