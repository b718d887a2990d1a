/*
 * Handlers for main-screen buttons, each forwarding to a singleton manager or to the main game UI.
 * Several online features first check OfflinePlay.Offline; when offline, they show a tip box and
 * stop instead of opening anything. Start caches a DynamicUI from a fixed scene path, and only
 * OnOpenFriend reads it. The other UI handlers reach DynamicUI through
 * GlobalScriptInstanceMgr.Instance._DynamicUI. The two course handlers share a public static
 * method that opens the course page.
 */
using UnityEngine;


public class MainUIButtonEvent : MonoBehaviour
{
    /// <summary>
    /// Stays null if no object exists at /CommonScript/GameLogic or that object has no DynamicUI.
    /// </summary>
    private DynamicUI m_DynamicUI;
	void Start()
	{
        GameObject Script = GameObject.Find("/CommonScript/GameLogic");
        if (null != Script)
        {
            m_DynamicUI = Script.GetComponent<DynamicUI>();
        }
   	}

    private void OnClickGMAward()
    {
        // When offline, the click only shows a tip message and the manager is never called; the
        // wardrobe, friend, shop and mail handlers follow the same pattern.
        if (OfflinePlay.Offline)
        {
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_NOT_GM, 2);
            return;
        }
        GMActiveAward.Instance.ClickGMIcon();
    }
	
    private void OnOpenActiveChild()
    {
        if (OfflinePlay.Offline)
        {
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_NOT_ACTIVE, 2);
            return;
        }
        ActiveMgr.Instance.ClickActiveIcon();
    }
	

    private void OnCompose()
    {
		ComposeMgr.Instance.OpenComposeUI();
    }
	
    private void MainUI_StartClick()
    {
		// All current UI is destroyed before the mode-select UI is created, so the teardown cannot
		// remove the new screen; PublicUIMgr then receives ModeSelectEvevt.OnReturn as its
		// callback.
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
		GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.MODESELECTMAIN, GUIBase.EUIShowType.Main);
        PublicUIMgr.Instance.SetPublicUIParam(ModeSelectEvevt.OnReturn, null, true);
    }
	
    private void OnRecharge()
    {
        RechargeSystem.Instance.OpenRechargeUI();
    }
	
	private void OnChangeCloth()
	{
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_NOT_OPEN_WARDROBE, 2);
            return;
        }
		Wardrobe.Instance.OpenUI();		
	}
	
    private void OnOpenFriend()
    {
        if (OfflinePlay.Offline)
        {
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2);
            return;
        }
        // Both GameMainUI and its GameUIMainLogic are checked, so the click does nothing until the
        // main UI exists.
        if (m_DynamicUI.GameMainUI != null && m_DynamicUI.GameMainUI.GameUIMainLogic != null)
        {
            m_DynamicUI.GameMainUI.GameUIMainLogic.OpenFriend();
        }
	}
	
    private void OnOpenShop()
    {
        if (OfflinePlay.Offline)
        {
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_NOT_OPEN_SHOP, 2);
            return;
        }
		// Unlike most handlers, opening the shop first tears down all other UI.
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        Mall.Instance.OpenMallUI();
	}
	
	
    private void OnOpenRanking()
    {
        RankingsLogic.Instance.OpenMainUI();
	}

	private void OpenMatch()
	{
        // When offline, the match button falls back to the same mode-select flow as
        // MainUI_StartClick; online, it opens the invite-match UI.
        if (OfflinePlay.Offline)
        {
            MainUI_StartClick();
        }
        else
        {
            RoomListMgrNew.Instance.OpenInviteMatchUI();
        }
	}
	
	
	private void OnOpenBusinessCardUI()
	{
		BusinessCardMgr.Instance.ShowBusinessCard(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId, false);
        
	}
	/// <summary>
	/// The two course handlers differ only in the value passed for bShowConsLottery: false here,
	/// true in the next one.
	/// </summary>
	private void OnOpenCourseUIHideCons()
	{
		OnOpenCourseUI(false);
	}
	private void OnOpenCourseUIShowCons()
	{
        OnOpenCourseUI(true);
	}
	
    public static void OnOpenCourseUI(bool bShowConsLottery)
    {
		// The flag is written before the checks, so it keeps the new value even when the method
		// returns early.
		CourseLogic.Instance.bShowConsLottery = bShowConsLottery;
        // Each missing link in the chain from the manager to the controlled player is logged and
        // stops the open.
        if (GlobalScriptInstanceMgr.Instance == null)
        {
            ClientLog.Instance.LogError("GlobalScriptInstanceMgr.Instance is null!");
            return;
        }
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl)
        {
            ClientLog.Instance.LogError("GlobalScriptInstanceMgr.Instance._PlayerControl is null!");
            return;
        }
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            ClientLog.Instance.LogError("GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer is null!");
            return;
        }
        // A nonzero bLoadConsUI stops the open without logging anything.
        if (ConstellationSwapLogicMain.Instance.bLoadConsUI != 0) { return; }
        
    	// The course UI is opened for the controlled player's Constellation value.
    	CourseLogic.Instance.OpenCourseUI(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Constellation);
    }
	
    private void OnClickHeadIcon()
    {
        BusinessCardMgr.Instance.ShowBusinessCard(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId, false);
    	
    }
	
    private void OnClickMail()
    {
        if (OfflinePlay.Offline)
        {
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2);
            return;
        }
        MailLogic.Instance.OpenUI();
	}

    private void OnScale()
    {
        // The scale, show and button-group handlers all check _DynamicUI and GameMainUI and do
        // nothing if either is null.
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI
            && null != GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.ScalePlayer();
        }
    }
	
    private void OnClickNotice()
    {
        NoticeSystem.Instance.OpenUI();
		
    }
	
    private void OnShow()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI
            && null != GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.TweenButtonGroup();
        }
    }
    private void OnShow91Btn()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI
            && null != GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.Tween91ButtonGroup();
        }

    }

    private void OnShowTbBtn()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI
            && null != GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.TweenTbButtonGroup();
        }

    }

    private void OnEnterUserCenterBtnClick()
    {
        KWChannelLogic.Instance.KW_EnterUserCenter();
    }

    private void On91DJEnterUserCenterBtnClick()
    {
        NODJChannelLogic.Instance.DJ_dPayEnterUserCenter();
    }

    private void OnKuGouAccountCenter()
    {
        KuGouChannelLogic.Instance.KuGou_UserCenter();
    }
	
	private void OnShow360Btn()
	{
		QiHoo360ChannelLogic.Instance.QiHooSwitchAccount();
	}
	
    private void OnFeiLiuBtn()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI
            && null != GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.TweenFeiLiuButtonGroup();
        }
    }
	
    private void OnZalteNoBtn()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI
            && null != GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.TweenZalteNoButtonGroup();
        }
    }
	
    private void OnFeiLiuAccountManager()
    {
		// The logged text marks the call in the device log before delegating.
		Debug.Log("android logcat OnFeiLiuAccountManager");
        FeiLiuChannelLogic.Instance.FeiLiu_AccountManager();
    }
	
	private void OnFeiLiuBbs()
	{
		Debug.Log("android logcat OnFeiLiuBbs");
		FeiLiuChannelLogic.Instance.FeiLiu_Bbs();
	}
	
	private void OnFeiLiuAnnouncement()
	{
		Debug.Log("android logcat OnFeiLiuAnnouncement");
		FeiLiuChannelLogic.Instance.FeiLiu_Announcement();
	}
	
	private void OnFeiLiuCustomService()
	{
		Debug.Log("android logcat OnFeiLiuCustomService");
		FeiLiuChannelLogic.Instance.FeiLiu_CustomService();
	}


    // 母码易接入
    private void ZalteNo_UserCenter()
    {
        ZalteNoChannelLogic.Instance.ZalteNo_UserCenter();
    }
	// 母码易接入
	private void ZalteNo_CompleteInfo()
	{
		ZalteNoChannelLogic.Instance.ZalteNo_CompleteInfo();
	}
    private void OnClickBuyActionPowerBtn()
    {
        PhysicalSystemLogic.Instance.BuyPhysicalPoint();
    }

    private void OnClickTakeAcitonPowerRewardBtn()
    {
        PhysicalSystemLogic.Instance.OnClickTakeRewardBtn();
    }


}
