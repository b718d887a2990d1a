/*
 * Button handlers for the login screen. The login button is throttled and then either starts
 * offline play or hands off to AllChannelLogin, which picks one channel's SDK login from the build
 * checks. The remaining handlers each forward a click to one channel singleton's user center,
 * forum, update check or logout call.
 */
using UnityEngine;

public class UcEventClickBtn : MonoBehaviour 
{

	/// <summary>
	/// Real time before which another login click is refused. It starts at 0, so the first click
	/// always passes.
	/// </summary>
	float   m_fChannelLoginTime;


	private void OnUcLoginBtnClick()
	{
		
		// With the 5 second window set below, a click at 10 s blocks until 15 s, and a click at 12
		// s only shows the limit tip.
		if (Time.realtimeSinceStartup < m_fChannelLoginTime)
		{
			MessageBox.Instance.CreateTipIdBox( MESSAGE_ID.LOGIN_LINK_LIMIT , 2.0f ); 
			return;
		}
		
		m_fChannelLoginTime = Time.realtimeSinceStartup + 5f;

        // Offline mode or no network skips every SDK and starts through LoginEvent on this object,
        // if it has one. The throttle time has already been set by this point.
        if ( OfflinePlay.Offline || Application.internetReachability == NetworkReachability.NotReachable )
        {
            LoginEvent obj = gameObject.GetComponent<LoginEvent>();
            if(null != obj) 
                obj.OnClick_ImmediatelyStart();
            return;
        }

        //登陆各个平台的SDK
        AllChannelLogin ();
		
	}
	/// <summary>
	/// Only the first matching branch runs, in this order. A build that matches none of them logs
	/// into nothing.
	/// </summary>
	public static void AllChannelLogin()
	{
		if (CommonDefines.IsUCIOSVersion() || CommonDefines.IsUCAndroidVersion())
		{
			// A true m_isInitSDK is only cleared here, so that click does not call UC_Login. The
			// next click, with the flag now false, does.
			if (UcChannelLogic.Instance.m_isInitSDK == true)
			{
				UcChannelLogic.Instance.m_isInitSDK = false;
				
			}
			else
			{
				UcChannelLogic.Instance.UC_Login();
			}
		}
		else if (CommonDefines.Is91IOSVersion() || CommonDefines.Is91AndroidVersion())
		{
			NOChannelLogic.Instance.NO_DoLogin();
		}
		else if (CommonDefines.IsPPIOSVersion())
		{
			PPChannelLogic.Instance.PP_OnLogin();
		}
		else if (CommonDefines.IsTBIOSVersion())
		{
			TbChannelLogic.Instance.TB_Login();
		}
		else if (CommonDefines.IsPPSIOSVersion())
		{
			PPSChannelLogic.Instance.PPS_Login();
		}
        else if (CommonDefines.IsKWIOSVersion() || CommonDefines.IsKWAndroidVersion())
		{
			KWChannelLogic.Instance.KW_Login();
		}
		else if(CommonDefines.Is91DJIOSVersion())
		{
			NODJChannelLogic.Instance.DJ_dPayLogin();
		}
		else if(CommonDefines.IsXiaoMiAndroidVersion())
		{
			XiaoMiChannelLogic.Instance.XiaoMi_Login();
		}
		else if(CommonDefines.IsDownjoyAndroidVersion())
		{
			DownjoyChannelLogic.Instance.Downjoy_Login();
		}
		else if(CommonDefines.IsKKKWanAndroidVersion())
		{
			KKKWanChannelLogic.Instance.KKKWan_Login();
		}
		else if(CommonDefines.IsQiHoo360AndroidVersion())
		{
			QiHoo360ChannelLogic.Instance.QiHoo360_Login();
		}
		else if(CommonDefines.Is3GAndroidVersion())
		{
			G3ChannelLogic.Instance.G3_Login();

		}
		else if(CommonDefines.IsKuGouAndroidVersion())
		{
			KuGouChannelLogic.Instance.KuGou_Login();
		}
		else if(CommonDefines.IsOppoAndroidVersion())
		{
			OppoChannelLogic.Instance.Oppo_Login();
		}
		else if(CommonDefines.IsSouGouAndroidVersion())
		{
			SouGouChannelLogic.Instance.SouGou_Login();
		}
		else if(CommonDefines.IsFeiLiuAndroidversion())
		{
			FeiLiuChannelLogic.Instance.FeiLiu_Login();
		}
		else if(CommonDefines.IsZalteNoAndroidversion())
		{
			ZalteNoChannelLogic.Instance.ZalteNo_Login();
		}
	}

	/// <summary>
	/// Each handler from here forwards straight to its channel singleton, with no throttle or
	/// checks of its own.
	/// </summary>
	private void OnUcEnterUserCenterBtnClick()
	{
		UcChannelLogic.Instance.EnterIUserCenter();
	}

	private void OnNoEnterUserCenterBtnClick()
	{
		NOChannelLogic.Instance.NO_DoEnterUserCenter();
	}

	private void OnNoEnterAppBBSBtnClick()
	{
		NOChannelLogic.Instance.NO_DoEnterAppBBS();
	}

	private void OnNoUserFeedBackBtnClick()
	{
		NOChannelLogic.Instance.NO_DoUserFeedBack();
	}

	private void OnPPEnterUserCenterBtnClick()
	{
		PPChannelLogic.Instance.PP_OnEnterUserCenter();
	}


	private void OnTbEnterUserCenterBtnClick()
	{
		TbChannelLogic.Instance.TB_EnterUserCenter();
	}

	private void OnTbEnterBBS()
	{
		TbChannelLogic.Instance.TB_EnterBBS();
	}

	private void OnTbEnterGameBBS()
	{
		TbChannelLogic.Instance.TB_EnterBestGameBBS();
	}

	private void OnTbCheckUpdate()
	{
		TbChannelLogic.Instance.TB_CheckUpadate();
	}

	private void TBLoginOutBtnClick()
	{
		TbChannelLogic.Instance.TB_LoginOut();
	}




	private void OnPPSEnterUserCenterBtnClick()
	{
		PPSChannelLogic.Instance.PPS_EnterUserCenter();
	}

	private void OnDownJoyUserCenter()
	{
		DownjoyChannelLogic.Instance.Downjoy_UserCenter();
	}

	private void OnKKKWanEnterUserCenterBtnClick()
	{
		KKKWanChannelLogic.Instance.KKKWanUserCenter();
	}


	private void OnKuGouEnterUserCenterBtnClick()
	{
		KuGouChannelLogic.Instance.KuGou_UserCenter();
	}

	private void On3GEnterBBSBtnClick()
	{
		G3ChannelLogic.Instance.G3_bbs();
	}

	private void OnOppoGameCenter()
	{
		OppoChannelLogic.Instance.Oppo_ShowGameCenter();
	}




}
