/*
 * Displays one ranking entry: the rank number, name, score, head photo, title decal and, on the
 * rank-0 guild cell, a guild summary. The list panel binds a cell by setting Rank and then calling
 * SetRankingInfo, and empties it with ResetSummary; Rank -1 marks an empty cell. Clicking a cell
 * with a nonzero character id opens that character's detail and records the selection in static
 * fields shared by all cells, so the previous cell loses its highlight. It also fires
 * Ranking_SelectRank with the background sprite, which the list panel uses to place its mask.
 */
using UnityEngine;
using System;
using ZenmeTec;


/// <summary>
/// 单人排行玩家摘要区域
/// </summary>
[AddComponentMenu("rrmusic/Ranking/RankingSinglePlayerPhotoSummary")]
public class RankingSinglePlayerPhotoSummary : MonoBehaviour
{
    /// <summary>
    /// Ranks are zero-based inside and shown 1-based, so rank 0 displays 1.
    /// </summary>
    public int Rank
    {
        get
        {
            return rank;
        }
        set
        {
            rank = value;
            if(txtRank)
            {
                txtRank.text = (rank + 1).ToString();
            }
        }
    }

    /// <summary>
    /// Text, photo and title all read the stored info, so it has to be saved first.
    /// </summary>
    public void SetRankingInfo(ZenmeTec.RankInfo info)
    {
        //保存数据
        rankingInfo = info;

        //设置文字
        SetNameScore();

        //设置头像
        LoadPhoto();

        //设置vip名字和头像
        SetVipDecal();
    }

    /// <summary>
    /// 是否显示未上榜提示
    /// </summary>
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

    /// <summary>
    /// 设置玩家名字和分数
    /// </summary>
    public void SetNameScore()
    {
        if (null == rankingInfo)
        {
            return;
        }

        // Without at least one name and one sex entry nothing is drawn, and the no-rank tip stays
        // shown.
        if (null == rankingInfo.NameList || 0 == rankingInfo.NameList.Count)
        {
            return;
        }

        if (null == rankingInfo.SexList || 0 == rankingInfo.SexList.Count)
        {
            return;
        }

        showNoRankTip = false;

        //名称
        if (null != txtName)
        {
            string title = rankingInfo.NameList[0];
            // In guild mode with guild data, the guild name plus its level's suffix replaces the
            // player name; the colours still come from the first sex entry.
            if (RankingsLogic.Instance.currIsGuild && rankingInfo.__isset.guildInfo)
            {
                title = rankingInfo.GuildInfo.GuildName;

                BaseGuild baseGuild = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseGuild(rankingInfo.GuildInfo.GuildLevel);
                if (baseGuild != null)
                {
                    title += baseGuild.NameSuffix;
                }
            }

            txtName.text = title;
            txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(rankingInfo.SexList[0]);
            txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(rankingInfo.SexList[0]);
        }

        //分数
        if (null != txtScore)
        {
            const int START_ID = 309;
            // Score formats sit at consecutive message ids from 309 for ranking type 1, so type 4
            // reads 312; the score fills the format's placeholder.
            int msgId = START_ID + ((int)RankingsLogic.Instance.CurrRankingType - 1);
            string content = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msgId);
            if (content != null)
            {
                txtScore.text = StringFormat.Format(content, rankingInfo.Score);
            }
        }


        //帮会信息
        if (RankingsLogic.Instance.currIsGuild && null != guildSummary && 0 == Rank)
        {
            guildSummary.gameObject.SetActive(rankingInfo.__isset.guildInfo);
            if (rankingInfo.__isset.guildInfo)
            {
                GuildRankInfo guildInfo = rankingInfo.GuildInfo;
                guildSummary.SetInfo(
                    guildInfo.GuildLevel, guildInfo.GuildName, rankingInfo.NameList[0], rankingInfo.Score, guildInfo.GuildMemberCount, 
                    RankingsLogic.Instance.CurrRankingType);
            }
        }

        //选中状态
        SetSelColor(Rank == LastSelectRank);
    }

    public void LoadPhoto()
    {
        if (null == rankingInfo || null == rankingInfo.HeadIconList || 0 == rankingInfo.HeadIconList.Count)
        {
            return;
        }

        string ImageName = "0";

        // Guild mode shows the guild's icon. Otherwise rank 0 uses the top-one variant of the
        // server icon name, ranks 1 and 2 the second variant, and all others the plain name.
        // HeadIconList must be nonempty even for guild entries.
        if (RankingsLogic.Instance.currIsGuild && rankingInfo.__isset.guildInfo)
        {
            ImageName = rankingInfo.GuildInfo.HeadIcon;
        }
        else
        {
            string ServerName = rankingInfo.HeadIconList[0];
            ImageName = ServerName;

            if (0 == Rank)
            {
                ImageName = UserPicMgr.Instance.GetHeadIconTopOneName(ServerName);
            }
            else if (1 == Rank || 2 == Rank)
            {
                ImageName = UserPicMgr.Instance.GetHeadIconSecondName(ServerName);
            }
        }

        // Alpha is restored because UnloadPhoto hides the texture by setting it to 0.
        imgPhotoIcon.alpha = 1;

        // The returned widget replaces the held one, and UnloadPhoto later releases it.
        headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, ImageName, imgPhotoIcon);
    }

    public void UnloadPhoto()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);

        if (null != imgPhotoIcon)
        {
            imgPhotoIcon.alpha = 0;
        }
    }
    public void SetVipDecal()
    {
        PlayerBaseInfo realBaseInfo = null;

        if (null != rankingInfo && null != rankingInfo.PlayerBaseInfos && rankingInfo.PlayerBaseInfos.Count > 0)
        {
            realBaseInfo = rankingInfo.PlayerBaseInfos[0];

            // Guild entries clear the VIP level, decals and tag and take the guild name with its
            // suffix, all assigned onto the first PlayerBaseInfo entry.
            if (RankingsLogic.Instance.currIsGuild && rankingInfo.__isset.guildInfo)
            {
                realBaseInfo.Name = rankingInfo.GuildInfo.GuildName;
                realBaseInfo.VipLevel = 0;
                realBaseInfo.VipDecalIds = null;
                realBaseInfo.TagId = 0;

                BaseGuild baseGuild = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseGuild(rankingInfo.GuildInfo.GuildLevel);
                if (baseGuild != null)
                {
                    realBaseInfo.Name += baseGuild.NameSuffix;
                }
            }
        }

        // realBaseInfo stays null when there is no entry, which is the case when ResetSummary
        // calls this.
        if (null != PlayerTitle)
        {
            PlayerTitle.ResetInfo(realBaseInfo);
        }
    }

    public void ResetSummary()
    {
        // Repeated resets are skipped once a cell is empty; the reset in Awake runs fully because
        // rank starts at 0.
        if (-1 == Rank)
        {
            return;
        }

        Rank = -1;
        rankingInfo = null;

        UnloadPhoto();
        NGUITools.ClearAndDeactiveLabel(txtName);
        NGUITools.ClearAndDeactiveLabel(txtScore);
        NGUITools.ClearAndDeactiveLabel(txtRank);
        SetVipDecal();

        ClearGuildSummary();

        showNoRankTip = true;
    }

    void ClearGuildSummary()
    {
        if (null != guildSummary)
        {
            guildSummary.gameObject.SetActive(false);
        }
    }

    public bool isVisibleInPanel(UIPanel panel)
    {
        if (null == panel)
        {
            return false;
        }

        // A cell counts as visible when its background sprite lies in the panel's clip range.
        return panel.IsInClipRange(spBack);
    }

    void SetSelColor(bool sel)
    {
        if (null != spNameBack)
        {
            spNameBack.color = sel ? NameBackSelectColor : NameBackNormalColor;
        }
    }

    void SetSelected()
    {
        // The static reference lets any cell turn off the previous cell's highlight.
        if (null != LastSelectRankSummary)
        {
            LastSelectRankSummary.SetSelColor(false);
        }

        SetSelColor(true);

        LastSelectRankSummary = this;
    }

    void Awake()
    {
        txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Name");
        spNameBack = NGUITools.FindChildComponent<UISprite>(gameObject, "NameBack");
        txtScore = NGUITools.FindChildComponent<UILabel>(gameObject, "Score");
        txtRank = NGUITools.FindChildComponent<UILabel>(gameObject, "Rank");
        spNoRankTip = NGUITools.FindChildComponent<UISprite>(gameObject, "Tips");
        spBack = NGUITools.FindChildComponent<UISprite>(gameObject, "SliceBack");
        guildSummary = NGUITools.FindChildComponent<RankingGuildSummary>(gameObject, "GuildInfo");

        imgPhotoIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Photo");
        imgPhotoIcon.shader = Shader.Find("Unlit/Transparent Colored");
        vipHead = NGUITools.FindChildComponent<VipHeadIcon>(gameObject, "VipHead");
        vipName = NGUITools.FindChildComponent<VipName>(gameObject, "VipName");

        PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "Player");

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
        // Only entries with a nonzero first character id respond.
        if (null != rankingInfo && null != rankingInfo.CharIdList &&
            0 < rankingInfo.CharIdList.Count && 0 != rankingInfo.CharIdList[0])
        {
            GUIRankingDetailSinglePlayer info = GlobalScriptInstanceMgr.Instance._DynamicUI.RankingDetailSingle;
            // The business card is queried only when the selected character changes, so clicking
            // the same entry again sends no request.
            if (null != info && info.detailCharId != rankingInfo.CharIdList[0])
            {
                info.detailCharId = rankingInfo.CharIdList[0];
                BusinessCardMgr.Instance.QueryBusinessCardInfo(rankingInfo.CharIdList[0]);
            }

            LastSelectRank = Rank;
            SetSelected();

            // The list panel handles this event and places its selection mask over spBack.
            EventMgr.Instance.FireEvent(EEventType.Ranking_SelectRank, spBack);
        }
    }

    private ZenmeTec.RankInfo rankingInfo;

    UILabel txtName = null;
    UILabel txtScore = null;
    UILabel txtRank = null;
    UISprite spNoRankTip = null;
    UISprite spBack = null;
    UISprite spNameBack = null;

    RankingGuildSummary guildSummary = null;

    UITexture imgPhotoIcon = null;

    UserHeadIconWidget headIconWidget = null;
    VipHeadIcon vipHead = null;
    VipName vipName = null;
    
    UIPlayerTitle PlayerTitle = null;

    int rank = 0;

    /// <summary>
    /// Shared by all cells; both start white.
    /// </summary>
    public static Color NameBackNormalColor = Color.white;
    public static Color NameBackSelectColor = Color.white;

    /// <summary>
    /// Selected rank shared by all cells; SetNameScore uses it to highlight whichever cell is
    /// rebound to that rank.
    /// </summary>
    public static int LastSelectRank = 0;
    public static RankingSinglePlayerPhotoSummary LastSelectRankSummary = null;
}
