/*
 * Relays guild screen UI actions to other systems, mostly to the shared GuildLogicMain.Instance
 * singleton, which receives every button action and returns nothing here. The component itself
 * holds only the sort criterion. Opening the guild screen is refused while offline play is active.
 * The award, exchange and activity buttons are the exceptions: they open the award popup, the
 * compose screen in its Guild mode, or a waiting tip.
 */
using UnityEngine;
using ZenmeTec;

public class GuildMainEvent:MonoBehaviour
{
    //查询公会类型
    public GuildSortType queryType = GuildSortType.MemberCount;
    
    //打开公会界面
    public void OpenGuildMainUI()
    {
        // The check runs before GuildLogicMain is touched, so offline play only ever gets the tip
        // and the guild screen is never requested.
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }

        GuildLogicMain.Instance.OpenGuildMainUI();
    }
    
    //点击公会排序按钮
    public void OnGuildListSortClick()
    {
        // The logic side gets the current field value, so changing queryType affects the next sort
        // click only.
        GuildLogicMain.Instance.OnGuildListSortClick(queryType);
    }
    
    //点击申请列表按钮
    public void OnGuildApplyListClick()
    {
        GuildLogicMain.Instance.OnGuildApplyListClick();
    }
    
    //点击我的公会按钮
    public void OnMyGuildClick()
    {
        GuildLogicMain.Instance.OnMyGuildClick();
    }
    
    //点击公会列表按钮
    public void OnGuildListClick()
    {
        GuildLogicMain.Instance.OnGuildListClick();
    }
    
    //点击公会公告编辑确认按钮
    public void OnNoticeEditOkClick()
    {
        GuildLogicMain.Instance.OnNoticeEditOkClick();
    }

    //退出当前公会
    public void OnQuitGuildClick()
    {
        GuildLogicMain.Instance.OnQuitGuildClick();
    }
	
	//当前公会成员列表按钮点击
	public void OnGuildMemListClick()
	{
		GuildLogicMain.Instance.OnGuildMemListClick();
	}

    //点击变更团长
    public void OnGuildCourseClick()
    {
        GuildLogicMain.Instance.OnGuildCourseClick();
    }

    //点击我申请的公会按钮
    public void OnMyApplyGuildsClick()
    {
        GuildLogicMain.Instance.OnMyApplyGuildsClick();
    }

    //查看会长信息
    private void OnBusinessCardClick()
    {
        GuildLogicMain.Instance.OnBusinessCardClick();
    }

    //私聊会长按钮
    private void OnClickWhipsperBtn()
    {
        GuildLogicMain.Instance.OnClickWhipsperBtn();
    }

    //会长赠送礼物
    private void OnClickSendPresent()
    {
        GuildLogicMain.Instance.OnClickSendPresent();
    }

    //会长购买所有头像框按钮点击
    private void OnClickBuyAllAvatarBtn()
    {
        GuildLogicMain.Instance.OnClickBuyAllAvatarBtn();
    }
    //踢出公会成员
    private void OnClickKickMember()
    {
        GuildLogicMain.Instance.OnClickKickMember();
    }
    //用户申请创建公会
    private void OnCreateGuildClick()
    {
        GuildLogicMain.Instance.OnCreateGuildClick();
    }
    //用户确认创建公会
    private void OnSureCreateGuildClick()
    {
        GuildLogicMain.Instance.OnSureCreateGuildClick();
    }
    //用户转让公会
    private void OnTransferClick()
    {
        GuildLogicMain.Instance.OnTransferClick();
    }
    //用户上传公会图标
    private void OnUploadGuildIconClick()
    {
        GuildLogicMain.Instance.OnUploadGuildIconClick();
    }
    //用户请求捐赠界面
    private void OnDonateUIClick()
    {
        GuildLogicMain.Instance.OnDonateUIClick();
    }
    //增加捐赠金币
    private void OnDonateAddGoldClick()
    {
        GuildLogicMain.Instance.OnDonateAddGoldClick();
    }
    //增加捐赠钻石
    private void OnDonateAddDiamondClick()
    {
        GuildLogicMain.Instance.OnDonateAddDiamondClick();
    }
    //用户确认捐赠
    private void OnSureDonateClick()
    {
        GuildLogicMain.Instance.OnSureDonateClick();
    }

    //打开公会建设奖励界面
    private void OnGetAwardClick()
    {
        // This bypasses GuildLogicMain and asks the dynamic UI manager for the award screen as a
        // PopChild popup.
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildAward, GUIBase.EUIShowType.PopChild);
    }
	
	//点击签到按钮
	private void OnSigninClick()
	{
		GuildLogicMain.Instance.OnSigninClick();
	}


    //点击公会兑换按钮
    private void OnGuildExchangeClick()
    {
        // Guild exchange reuses the general compose screen, chosen by ComposeType.Guild.
        ComposeMgr.Instance.OpenComposeUI(ComposeType.Guild);
    }

    //点击进入公会活动按钮
    private void OnGuildActivityClick()
    {
        // The activity button only shows the waiting message, with 0.0f where the offline tip uses
        // 2f.
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WAITTING, 0.0f);
    }

    //点击搜索公会按钮
    private void OnSearchByName()
    {
        GuildLogicMain.Instance.OnSearchByName();
    }

    // 点击邀请按钮
    private void OnInviteLabaClick()
    {
        GuildLogicMain.Instance.OnInviteLabaClick();
    }
}
