/*
 * Fills a guild information panel from a GuildBaseInfo. The constructor finds each label, the
 * leader title, the honor slider and the photo texture under the given root. SetInfo clears
 * everything first and then writes each field whose widget exists. Values shaped by guild level,
 * such as the name suffix and the honor needed for the next level, come from the BaseGuild table.
 * Gold and donate value come from GuildLogicMain's guild property rather than from info. ClearInfo
 * resets every field, hides the photo and releases the head-icon widget.
 */
using UnityEngine;

/// <summary>
/// 公會資訊版
/// </summary>
public class GuildInfoBoard
{
    private GameObject rootObj;
    private UILabel lblName;                        //公會名稱
    private UIPlayerTitle lblLeader;                //公會會長
    private UILabel lblMemberCount;                 //公會成員個數
    private UILabel lblMemberLevel;                 //公會平均等級
    private UILabel lblVipExp;                      //公會VIP經驗
    private UILabel lblNotice;                      //公會公告
    private UILabel lblPopulatity;                  //公會人氣
    private UILabel lblGold;                        //公會金幣
    private UILabel lblHonor;                       //公會榮譽與升級所需榮譽
    private UILabel lblAssistance;                  //公會救援
    private UILabel lblDonateValue;                 //公會捐贈榮譽
    private UISlider sliderHonor;                   //公會榮譽Bar
    private UITexture photoTexture;                 //公會相片

    private UserHeadIconWidget headIconWidget;

    /// <summary>
    /// 建構元
    /// </summary>
    /// <param name="root"></param>
    public GuildInfoBoard(GameObject root)
    {
        this.rootObj = root;
        // With a null root, every widget field stays null, so SetInfo and ClearInfo change nothing
        // on screen.
        if (rootObj == null) return;
        lblName = NGUITools.FindChildComponent<UILabel>(rootObj, "Info1/Sprite");
        lblLeader = NGUITools.FindChildComponent<UIPlayerTitle>(rootObj, "Info2/GroupLeader");
        lblMemberCount = NGUITools.FindChildComponent<UILabel>(rootObj, "Info4/Sprite");
        lblMemberLevel = NGUITools.FindChildComponent<UILabel>(rootObj, "Info3/Sprite");

        lblPopulatity = NGUITools.FindChildComponent<UILabel>(rootObj, "Info5/Sprite");
        lblVipExp = NGUITools.FindChildComponent<UILabel>(rootObj, "Info6/Sprite");
        lblNotice = NGUITools.FindChildComponent<UILabel>(rootObj, "TeamNoticeGroup/Notice/Label");

        lblGold = NGUITools.FindChildComponent<UILabel>(rootObj, "Info7/Sprite");
        lblAssistance = NGUITools.FindChildComponent<UILabel>(rootObj, "Info8/Sprite");
        lblHonor = NGUITools.FindChildComponent<UILabel>(rootObj, "Info9/ProgressGroup/ProgressNumber");
        sliderHonor = NGUITools.FindChildComponent<UISlider>(rootObj, "Info9/ProgressGroup/ProgressBar");
        lblDonateValue = NGUITools.FindChildComponent<UILabel>(rootObj, "Info10/Sprite");

        photoTexture = NGUITools.FindChildComponent<UITexture>(rootObj, "TeamPhotoS/Photo/PhotoTex");
    }

    /// <summary>
    /// 設置公會資訊
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(ZenmeTec.GuildBaseInfo info)
    {
        // Clearing first means that fields skipped below, such as a null notice or a missing
        // leader, show empty instead of stale values.
        ClearInfo();
        if (info == null) return;
        if (lblName != null)
        {
            string name = info.GuildName;
            // The level's suffix is added to the name only when the table has an entry for that
            // level.
            BaseGuild baseGuild = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseGuild(info.Level);
            if (baseGuild != null)
                name += baseGuild.NameSuffix;
            lblName.text = name;
        }
        if (lblLeader != null && info.LeaderInfo != null)
            lblLeader.ResetInfo(info.LeaderInfo.PlayBaseInfo);
        // Shown as current over limit, for example 12/30.
        if (lblMemberCount != null)
            lblMemberCount.text = info.MemberCount + "/" + info.LimitCount;
        if (lblMemberLevel != null)
            lblMemberLevel.text = info.AverageLevel.ToString();
        if (lblVipExp != null)
            lblVipExp.text = info.VipExpCount.ToString();
        if (lblNotice != null && info.NoticeBoard != null)
            lblNotice.text = info.NoticeBoard;
        if (lblPopulatity != null)
            lblPopulatity.text = info.PopularityCount.ToString();
        if (lblHonor != null)
        {
            // With a table entry, honor is shown against the next level's requirement, for example
            // 300/1000; without one, only 300 is shown.
            int nextLevelExp = 0;
            BaseGuild baseGuild = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseGuild(info.Level);
            if (baseGuild != null)
            {
                nextLevelExp = baseGuild.NextLevelExp;
                lblHonor.text = info.Honor.ToString() + "/" + nextLevelExp.ToString();
            }
            else
            {
                lblHonor.text = info.Honor.ToString();
            }
        }
        // This value and the gold below are left cleared when GuildLogicMain has no guild
        // property.
        if (lblDonateValue != null && GuildLogicMain.Instance.MyGuildProperty != null)
            lblDonateValue.text = GuildLogicMain.Instance.MyGuildProperty.DonateValue.ToString();
        if (sliderHonor != null)
        {
            float value = 0;
            BaseGuild baseGuild = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseGuild(info.Level);
            // The slider fills by honor over the next level's requirement: 300 of 1000 gives 0.3.
            // With no table entry, it stays at 0.
            if (baseGuild != null)
                value = (float)info.Honor / (float)baseGuild.NextLevelExp;
            sliderHonor.sliderValue = value;
        }
        if (lblAssistance != null)
            lblAssistance.text = info.AssistantCount.ToString() + "/" + info.AssistantMaxCount.ToString();
        if (lblGold != null && GuildLogicMain.Instance.MyGuildProperty != null)
            lblGold.text = GuildLogicMain.Instance.MyGuildProperty.GuildGold.ToString();
        if (info.GuildIcon != null && photoTexture != null)
        {
            photoTexture.gameObject.SetActive(true);
            // The returned widget is kept so ClearInfo can release it later. The photo is shown
            // only when the guild has an icon.
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, info.GuildIcon, photoTexture);
        }
    }

    /// <summary>
    /// 清除公會資訊
    /// 設置為空
    /// </summary>
    public void ClearInfo()
    {
        if (lblName != null)
            lblName.text = string.Empty;
        if (lblLeader != null)
            lblLeader.ResetInfo(string.Empty, (byte)0, 0, 0, string.Empty);
        // The count fields reset to 0/0 and the others to empty text.
        if (lblMemberCount != null)
            lblMemberCount.text = "0/0";
        if (lblMemberLevel != null)
            lblMemberLevel.text = string.Empty;
        if (lblVipExp != null)
            lblVipExp.text = string.Empty;
        if (lblNotice != null)
            lblNotice.text = string.Empty;
        if (lblPopulatity != null)
            lblPopulatity.text = string.Empty;
        if (lblGold != null)
            lblGold.text = string.Empty;
        if (lblHonor != null)
            lblHonor.text = string.Empty;
        if (lblDonateValue != null)
            lblDonateValue.text = string.Empty;
        if (sliderHonor != null)
            sliderHonor.sliderValue = 0f;
        if (lblAssistance != null)
            lblAssistance.text = "0/0";
        if (photoTexture != null)
        {
            photoTexture.gameObject.SetActive(false);
        }
        // Releases the widget from the last SetInfo.
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }
}
