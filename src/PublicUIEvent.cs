/*
 * Handles clicks from the shared top-level UI: return, help, recharge, own profile card, chat and
 * closing the present effect. Each method reads global singletons when it is called. Only the
 * return button keeps state, a static timestamp used to ignore repeated presses.
 */
using UnityEngine;

public class PublicUIEvent : MonoBehaviour
{
    private DynamicUI m_dyUI;
    
	/// <summary>
	/// Static, so the two-second guard is shared by every instance of this component.
	/// </summary>
	private static float m_fReturnTime = 0;
    
    // Use this for initialization
    void Start()
    {
        m_dyUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
    }

	void OnRecharge()
	{
		RechargeSystem.Instance.OpenRechargeUI();
	}

    /// <summary>
    /// Accounts using the immediate login type get a tip and the bind UI instead of recharge, and
    /// false is returned.
    /// </summary>
    private bool CheckCanOpenRecharge()
    {
        if (GlobalScriptInstanceMgr.Instance._ClientLogin.eLoginType == ClientLogin.LoginType.LOGIN_TYPE_IMMEDIATELY)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.RECHARGE_FAILED_BIND, 2.0f);
            BindLogic.Instance.OpenBindUI();
            return false;
        }
        return true;
    }
    /// <summary>
    /// Steps run in priority order, and the first that handles the press wins: closing a popup on
    /// the main UI, then the wedding exit prompt, then a caller-set return callback, and only then
    /// tearing down all UI for the main scene. Every path past the guard restarts the two-second
    /// window, which is measured in real time.
    /// </summary>
    void OnReturn()
    {
        //防止快速点击两次
        if (Time.realtimeSinceStartup - m_fReturnTime < 2)
        {
            return;
        }

        if (m_dyUI.ProcessPopMainUIClose() == true)
        {
            m_fReturnTime = Time.realtimeSinceStartup;
            return;
        }
        bool confirm = WeddingProcessLogic.Instance.showExitRoomMessage();
        if (confirm)
        {
            m_fReturnTime = Time.realtimeSinceStartup;
            return;
        }

        if (PublicUIMgr.Instance.FunReturn != null)
        {
            PublicUIMgr.Instance.FunReturn();
        }
        else
        {

            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            // 进入游戏大厅
            GameMainUILogic.EnterGameMainScene();
        }
        m_fReturnTime = Time.realtimeSinceStartup;
    }

    void OnHelp()
    {
        // When the mode selection UI is open, help depends on the selected dance mode, and other
        // modes show nothing. Otherwise the top help ID is shown, and the count check avoids
        // peeking an empty stack.
        GUIModeSelect _modeSelect = GlobalScriptInstanceMgr.Instance._DynamicUI.ModeSelectMainUI;
        if (_modeSelect != null && _modeSelect.IsActive() == true)
        {
            if (ModeSelectUILogic.currSelDanceMode == EDanceMode.DANCE_MODE_DYNAMIC)
            { 
                AssistLogicMain.ShowFirstTime(1, true);
            }
            else if (ModeSelectUILogic.currSelDanceMode == EDanceMode.DANCE_MODE_TRADITIONAL)
            { 
                AssistLogicMain.ShowFirstTime(11, true);
            }

            
        }
        else
        {
            if (PublicUIMgr.Instance.GetHelpIdStackCount() > 0)
            {
                int iId = PublicUIMgr.Instance.PeekHelpIdStack();
                AssistLogicMain.ShowFirstTime(iId, true);
            }
        }
        
    }

    void OnClickSelfInfo()
    {
        //打开个人名片
        BusinessCardMgr.Instance.ShowBusinessCard(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId, false);
    }

    void OnClickChatBtn()
    {
        if (OfflinePlay.Offline)
        { 
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_CHAT, 2.0f);
            return;
        }

        if (Mall.Instance.shopUsage == EShopUsage.Donate)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_INVALID_WHEN_SEND_PRESENT, 2.0f);
            return;
        }

        //如果是在邀请房间，则打开房间频道,否则打开会话(聊天)，打开频道了
        if (MatchRoom.Instance.InInviteRoom)
        {
            // Invite rooms open the room channel; everywhere else opens the world channel with the
            // friend chat type.
            PlayerChat.Instance.OpenChat(ECHAT_CHANNEL.CHAT_CHANNEL_ROOM, EChatType.Room);
        }
        else
        { 
            PlayerChat.Instance.OpenChat(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD, EChatType.Friend);
        }
        

    }

    void OnClosePresentEffect()
    {
        EventMgr.Instance.FireEvent(EEventType.Present_ClosePresentEffect, null);
    }
}
