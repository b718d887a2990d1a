/*
 * Thin front for the channel SDK. Each public method forwards its arguments unchanged to a single
 * ChannelSdkController, creating that instance on the first call of any method, so no call order
 * is required, not even initialization first. The methods return nothing and report no outcome to
 * the caller.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class UcChannelController
{	
	/// <summary>
	/// Created lazily, then reused by every method for the lifetime of this object.
	/// </summary>
	private ChannelSdkController m_ChannelSdkController;

	/// <summary>
	/// Leaves the SDK controller null; it is built by whichever method runs first.
	/// </summary>
	public UcChannelController ()
	{
	
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="cpid">CP的ID</param>
	/// <param name="gameid">游戏ID</param>
	/// <param name="severid">服务器ID</param>
	/// <param name="isDebug">是否打开Debug</param>
	/// <param name="logLevel">日志等级</param>
	/// <param name="allowGameUserLogin">是否允许用户进入游戏</param>
	/// <param name="cpServiceContact">客服电话</param>
	public void UC_OnInitSDK(int cpid,int gameid,int severid,
					bool isDebug,int logLevel,bool allowGameUserLogin,string cpServiceContact)
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		// All seven values pass through unchanged; nothing here checks the ids, the log level or
		// the contact string.
		m_ChannelSdkController.UC_OnInitSDK(cpid,gameid,severid,isDebug,logLevel,allowGameUserLogin,cpServiceContact);
	}
	/// <summary>
	/// 登陆
	/// </summary>
	public void UC_OnLogin()
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.UC_OnLogin();

	}
	/// <summary>
	/// 获取Sid
	/// </summary>
	public void UC_OnGetSid()
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		// The sid is not returned here; this only issues the request.
		m_ChannelSdkController.UC_OnGetSid();
	}
	/// <summary>
	/// 提交玩家游戏数据
	/// </summary>
	/// <param name="roleid">玩家游戏平台角色ID（数字）</param>
    /// <param name="rolename">玩家游戏平台角色名</param>
    /// <param name="serverid">游戏服务器ID（数字）</param>
    /// <param name="servername">游戏服务器名</param>
	public void UC_OnSumitPlayerInfo(string roleid,string rolename,
						string serverid,string servername)
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.UC_OnSumitPlayerInfo(roleid,rolename,serverid, servername);	
	}
	/// <summary>
	/// 支付
	/// </summary>
	/// <param name="allowContinuousPay">true表示保持单笔支付，每次支付都能唤起支付。false表示：一次游戏会话过程中，成功完成一次支付功能后，再次唤起不再进行操作</param>
    /// <param name="customInfo">支付说明信息(支付说明信息，服务器通知时会回传相同的信息。后台会对该信息非空校验（支持中文字符、英文字母、英文+数字）)</param>
    /// <param name="roleId">玩家角色ID</param>
    /// <param name="roleName">玩家角色名称</param>
    /// <param name="grade">玩家角色等级</param>
    /// <param name="payAmount">支付金额（单位：分）</param>
    /// <param name="serverId">服务器ID</param>
	public void UC_OnPayWithPaymentInfo(bool allowContinuousPay,
							string customInfo,string roleId,
							string roleName,string grade,int payAmount,int serverId)
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		// payAmount is passed on as an int in the unit documented above; serverId is an int here,
		// while UC_OnSumitPlayerInfo takes the server id as a string.
		m_ChannelSdkController.UC_OnPayWithPaymentInfo(allowContinuousPay,customInfo,roleId,roleName,grade,
		                                               payAmount,serverId);	
	}
	/// <summary>
	/// 判断是否是VIP
	/// </summary>
	public void UC_OnIsVip()
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.UC_OnIsVip();	
	}
	/// <summary>
	/// 获取VIP信息
	/// </summary>
	public void UC_OnGetVipInfo()
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.UC_OnGetVipInfo();
	}
	/// <summary>
	/// 进入个人中心
	/// </summary>
	public void UC_OnUserCenter()
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.UC_OnUserCenter();	
	}
	/// <summary>
	/// Exits the S.
	/// </summary>
	public void UC_ExitSDK()
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		// Forwards to UC_OnExitSDK; the SDK controller stays referenced, so later calls reuse it.
		m_ChannelSdkController.UC_OnExitSDK();
	}
	/// <summary>
	/// 获取好友列表
	/// </summary>
	/// <param name="pageindex">页索引</param>
	/// <param name="pagesize">显示条数</param>
	/// <param name="friendtype">好友类型, -1-游戏中玩家的所有好友，</param>
	public void UC_OnGetFriendList(int pageindex, int pagesize, int friendtype)
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		// Paging values and friendtype, including -1, are forwarded without range checks.
		m_ChannelSdkController.UC_OnGetFriendList(pageindex,pagesize,friendtype);
	}
	/// <summary>
	/// 显示工具条
	/// </summary>
	public void UC_ShowToolsBar()
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		// Forwards to UcShowToosBar, whose name differs from this wrapper's.
		m_ChannelSdkController.UcShowToosBar();
	}
	/// <summary>
	/// 隐藏TOOLS bar.
	/// </summary>
	public void UC_HideToolsBar()
	{
		if(m_ChannelSdkController == null)
		{
			m_ChannelSdkController = new ChannelSdkController();
		}
		m_ChannelSdkController.UcHideToolsBar();
	}
}
