/*
 * Handles button and input callbacks for the chat screen and the main-menu chat entry. Each
 * callback is forwarded to the PlayerChat singleton, the event manager, or another manager such as
 * friends, business cards, gifts or the match room. Start caches PlayerChat, its sound recorder
 * and the dynamic and chat UI objects, so handlers that read these fields rely on Start having run
 * first. Many handlers return early when PlayerChat is null. Pop-menu actions fire
 * Chat_HidePopMenu first, so the menu closes whether or not the action goes ahead. The channel
 * handlers share one pattern: re-selecting the current channel hides the channel list, then the
 * channel is switched and the chat UI is redrawn for it.
 */
using UnityEngine;
using ZenmeTec;

// 系统主界面，聊天相关部分

[AddComponentMenu("rrmusic/Chat/ChatMainUIEvent")]
public class ChatMainUIEvent : MonoBehaviour
{
    private PlayerChat m_PlayerChat;
    private SoundRecord m_SoundRecord;
    private DynamicUI m_DynamicUI;
    /// <summary>
    /// Set in the Inspector; SwitchChatType hands this value to ChatContactInfoMgr.
    /// </summary>
    public EChatType chatType;
    private GUIChatMain m_ChatUI;

    void Start()
    {
        m_DynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        m_PlayerChat = PlayerChat.Instance;
        // PlayerChat.Instance may be null here; the sound recorder is then left unset, and most
        // handlers below check m_PlayerChat before using it.
        if (m_PlayerChat != null)
        {
            m_SoundRecord = m_PlayerChat.soundRecord;
        }

        m_ChatUI = GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI;
    }

    // 打开聊天界面
    void MainUI_OpenChat()
    {
        if (m_PlayerChat != null)
        {
            m_PlayerChat.OpenChat();
        }
    }

    // 打开聊天室信息界面
    void MainUI_OpenChatRoom()
    {
        if (m_PlayerChat != null)
        {
            m_PlayerChat.OpenChat(ECHAT_CHANNEL.CHAT_CHANNEL_ROOM, EChatType.Room);
        }
    }


    // 返回
    void ChatUI_ReturnClick()
    {
        if (m_PlayerChat != null)
        {
            m_PlayerChat.CloseChat();
        }
    }

    // 帮助
    void ChatUI_HelpClick()
    {
        
    }

    // text sound switch
    void ChatUI_SwitchTS()
    {
        if (m_PlayerChat != null)
        {
            // Flips between text and voice input. Switching to voice hides the emotion picker,
            // because ChatUI_Expression refuses to open it while voice input is on.
            bool isSwitch = !m_PlayerChat.ChatInputSound;
            if (isSwitch)
            {
                EmotionSelector.GetInstance().Show(false);
            }
            m_PlayerChat.ChatInputSound = isSwitch;
        }
    }

    // 设置频道->喇叭
    void ChatUI_SetChannelHorn()
    {
        if (m_PlayerChat != null)
        {
            m_PlayerChat.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER;
        }
    }

    // 设置频道->密聊
    void ChatUI_SetChannelWhisper()
    {
        if (m_PlayerChat != null)
        {
            m_PlayerChat.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER;
        }
    }

    void ChatUI_SetChannelWorld()
    {
    }

    void ChatUI_SetChannelRoom()
    {

    }


    /// <summary>
    /// The press state is ignored: both pressing and releasing the mini sound button set the
    /// channel to room.
    /// </summary>
    void OnMiniSoundPress(bool bPress)
    {
        if (null != m_PlayerChat)
        {
            m_PlayerChat.ChatChannel = ECHAT_CHANNEL.CHAT_CHANNEL_ROOM;
        }
    }

    void OnChatChannelChange(int nIndex)
    {
        if (null != m_PlayerChat)
        {
            // Only indices 0 to 5 are accepted and mapped to channel value nIndex + 1, so index 0
            // gives channel 1 and index 5 gives channel 6; any other index changes nothing.
            if (nIndex < 0 || nIndex >= 6)
            {
                return;
            }
            m_PlayerChat.ChatChannel = (ECHAT_CHANNEL)(nIndex + 1);            
        }
    }

    /// <summary>
    /// Unlike ChatUI_SendChat, this skips the system-channel check and passes null as the event
    /// payload instead of 0.
    /// </summary>
    void MiniChatSendMsg()
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_SendMsg, null); 
    }
    void ChatUI_SendChat()
    {
        if (m_PlayerChat.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM)//系统不能发消息
        {
            // A tip box stays for 2 seconds and no send event is fired.
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SYS_CHANNEL_CHAT_TIP, 2f);
            return;
        }

        EventMgr.Instance.FireEvent(EEventType.Chat_SendMsg, 0);
    }
    /// <summary>
    /// The submitted text is ignored; sending goes through the same channel check as the send
    /// button.
    /// </summary>
    void ChatUI_SendChat_Submit(string text)
    {
        ChatUI_SendChat();
    }

    void ChatUI_Expression()
    {
        if (null == m_PlayerChat)
        {
            return;
        }

        // Emotions are not offered while voice input is active.
        if (m_PlayerChat.ChatInputSound)
        {
            return;
        }
        GUIEmotionMain emoUI = GlobalScriptInstanceMgr.Instance._DynamicUI.EmotionUI;
        // If the emotion UI has not been built yet, it is opened with PlayerChat.OnSelectEmotion
        // as the selection callback and OnEmotionInitOK registered for when it finishes
        // initializing; otherwise its current visibility is toggled.
        if (emoUI == null || emoUI.GetUIObject() == null)
        {
            
            EmotionSelector.GetInstance().OpenUI(m_PlayerChat.OnSelectEmotion);
            EmotionSelector.GetInstance().onInitOK = OnEmotionInitOK;
            
        }
        else
        {
            EmotionSelector.GetInstance().Show(!EmotionSelector.GetInstance().isActive());

        }
    }

    void ChatUI_WhisperClick()
    {
        // The pop menu is closed first, even when the action then returns early.
        EventMgr.Instance.FireEvent(EEventType.Chat_HidePopMenu, true);
        if (null == m_PlayerChat)
        {
            return;
        }

        // The target is the name last clicked in the chat panel; an empty name means no whisper is
        // started.
        string playerName = m_DynamicUI.ChatUI.chatPanel.CurrClickName;
        if (!string.IsNullOrEmpty(playerName))
        {
            PlayerChat.Instance.ChatTo(playerName); 
        }
    }

    void ChatUI_AddFriend()
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_HidePopMenu, true);
        ChatPlayerInfo player = PlayerChat.Instance.GetChatPlayerInfo(m_DynamicUI.ChatUI.chatPanel.CurrClickName);
        // A player with no chat info maps to -1, which makes the check below skip AddNewFriend; an
        // existing friend also stops here.
        long charId = player == null ? -1 : player.charId;
        if (FriendLogicMain.Instance.HaveThisFriend(charId))
        {
            return;
        }
        if (charId != -1)
        {
            FriendLogicMain.Instance.AddNewFriend(charId, EAddFriendUI.Unused);
        }        
    }

    // 名片
    void OnBusiness()
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_HidePopMenu, true);
        if (m_DynamicUI.ChatUI == null || null == m_DynamicUI.ChatUI.chatPanel)
        {
            return;
        }       

        // An id of -1 means no player is selected, so no card is shown.
        long playerID = m_DynamicUI.ChatUI.chatPanel.CurrClickID;
        if (playerID == -1)
        {
            return;
        }
        BusinessCardMgr.Instance.ShowBusinessCard(playerID, false);
        // The chat is closed after the card is opened.
        PlayerChat.Instance.CloseChat();
    }

    // 送
    void OnGift()
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_HidePopMenu, true);
        long playerID = m_DynamicUI.ChatUI.chatPanel.CurrClickID;
        ChatPlayerInfo player = PlayerChat.Instance.GetChatPlayerInfo(playerID);
        if (player == null)
        {
            return;
        }

        // Gifts aimed at the local player's own character are ignored.
        if (player.charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
        {
            return;
        }

        PresentSystem.Instance.ShowBeginSendPresentUI(player.charId, player.name, player.sex, player.photo, null, null);
        
    }

    void ChatUI_ReportClick()
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_HidePopMenu, true);
        if (null == m_PlayerChat || m_DynamicUI.ChatUI == null || null == m_DynamicUI.ChatUI.chatPanel)
        {
            return;
        }
        
        PlayerChatCtrl msgCtrl = m_DynamicUI.ChatUI.chatPanel.CurrClickMsgContent;
        if (null != msgCtrl && msgCtrl.Msg != null)
        {
            long fromCharId = msgCtrl.Msg.fromCharId;
            if (fromCharId != -1)
            {
                // Voice messages are reported by the download URL built from their sound key, and
                // text messages by their content.
                bool isVoice = msgCtrl.isVoice;
                string strSoundNameOrContent = string.Empty;
                if (isVoice)
                {
                    strSoundNameOrContent = ConfigUpdate.Instance.GetUploadDownURL(AssetLoader.EAssetType.ASSET_USERSOUND, msgCtrl.Msg.soundNameKey);
                }
                else
                {
                    strSoundNameOrContent = msgCtrl.Msg.content;
                }

                m_PlayerChat.SendReportChat(PlayerChat.Instance.ChatChannel, fromCharId, strSoundNameOrContent, isVoice);
                // Marks the clicked message control as reported once the report has been sent.
                msgCtrl.isReported = true;
            }
        }
    }


    void OnEmotionInitOK()
    {
        if (null == m_PlayerChat || m_DynamicUI.EmotionUI == null || m_DynamicUI.EmotionUI.GetUIObject() == null)
        {
            return;
        }
        Vector3 pos = m_DynamicUI.EmotionUI.GetUIObject().transform.localPosition;
        // Only z is changed; x and y keep their current values. The keyboard is then pushed up by
        // the emotion panel's height.
        pos.z = -11000;
        m_DynamicUI.EmotionUI.GetUIObject().transform.localPosition = pos;
        m_PlayerChat.PushUpKeyboardByEmotion(m_DynamicUI.EmotionUI.EmotionHeight);
    }



    //左侧菜单栏点击事件
    void OnWorldChannel()
    {
        if (null == m_PlayerChat)
        {
            return;
        }

        // Choosing the channel that is already active hides the channel list before switching to
        // it again.
        if (m_PlayerChat.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WORLD && m_ChatUI != null)
        {
            m_ChatUI.VisiableChannelList(false);
        }
        m_PlayerChat.SwitchChatChannel(ECHAT_CHANNEL.CHAT_CHANNEL_WORLD);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI.ShowChatChannel(m_PlayerChat.ChatChannel, false);
    }

    void OnPriviteChannel()
    {
        if (null == m_PlayerChat)
        {
            return;
        }

        if (m_PlayerChat.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER && m_ChatUI != null)
        {
            m_ChatUI.VisiableChannelList(false);
        }

        // Opening the private channel clears the current whisper target; unlike the other channel
        // handlers, it does not call ShowChatChannel.
        m_PlayerChat.CurrChatToCharID = 0;
        m_PlayerChat.CurrChatToName = string.Empty;     
        m_PlayerChat.SwitchChatChannel(ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER);
    }

    void OnSystemChannel()
    {
        if (null == m_PlayerChat)
        {
            return;
        }

        if (m_PlayerChat.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM && m_ChatUI != null)
        {
            m_ChatUI.VisiableChannelList(false);
        }

        m_PlayerChat.SwitchChatChannel(ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI.ShowChatChannel(m_PlayerChat.ChatChannel, false);

    }

    void OnSpeakerChannel()
    {
        if (null == m_PlayerChat)
        {
            return;
        }

        if (m_PlayerChat.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER && m_ChatUI != null)
        {
            m_ChatUI.VisiableChannelList(false);
        }


        m_PlayerChat.SwitchChatChannel(ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI.ShowChatChannel(m_PlayerChat.ChatChannel, false);

    }

    void OnRoomChannel()
    {
        if (null == m_PlayerChat)
        {
            return;
        }

        if (m_PlayerChat.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_ROOM && m_ChatUI != null)
        {
            m_ChatUI.VisiableChannelList(false);
        }

        m_PlayerChat.SwitchChatChannel(ECHAT_CHANNEL.CHAT_CHANNEL_ROOM);
 
        GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI.ShowChatChannel(m_PlayerChat.ChatChannel, false);

    }

    void OnCompanyChannel()
    {
        if (null == m_PlayerChat)
        {
            return;
        }

        if (m_PlayerChat.ChatChannel == ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY && m_ChatUI != null)
        {
            m_ChatUI.VisiableChannelList(false);
        }


        m_PlayerChat.SwitchChatChannel(ECHAT_CHANNEL.CHAT_CHANNEL_COMPANY);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI.ShowChatChannel(m_PlayerChat.ChatChannel, false);

    }

    void ToggleMsgLock()
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_ToggleLockMsgUpdate, null);
    }

    void OnRoomLeaderBussCard()
    {
        MatchRoom.Instance.BussCardLeader();
    }

    void OnRoomLeaderGift()
    {
        MatchRoom.Instance.PresentTo(MatchRoom.Instance.LeaderID);
    }

    void OnRoomLeaderChat()
    {
        if (null == m_PlayerChat)
        {
            return;
        }

        // The leader must be among the room players; otherwise no whisper is started.
        DancePlayer player = MatchRoom.Instance.GetRoomPlayer(MatchRoom.Instance.LeaderID);
        if (null == player)
        {
            return;
        }
        PlayerChat.Instance.ChatTo(player.CharId, player.PlayerName);
    }

    void OnRoomListBusiCard()
    {
        // The room-list handlers all act on the id held in MatchRoom.ClickRoomListID.
        long nClickId = MatchRoom.Instance.ClickRoomListID;
        BusinessCardMgr.Instance.ShowBusinessCard(nClickId, true);
    }
    void OnRoomListChat()
    {
        long nClickId = MatchRoom.Instance.ClickRoomListID;
        PlayerChat.Instance.ChatTo(nClickId);
    }

    void OnRoomListGift()
    {
        long nClickId = MatchRoom.Instance.ClickRoomListID;
        MatchRoom.Instance.PresentTo(nClickId);
    }

    void OnRoomListFriend()
    {
        long nClickId = MatchRoom.Instance.ClickRoomListID; 
        FriendLogicMain.Instance.AddNewFriend(nClickId, EAddFriendUI.Unused);
        // After the friend request is sent, the add-friend option in the contact panel's friend
        // list is hidden.
        GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI.contactPanel.cboChatFriendList.VisiableAddFriend(false);
    }

    void OnEmotionCoverClick()
    {
        EmotionSelector.GetInstance().OnEmotionCoverClick();
    }

    void DeleteEmotionInput()
    {
        EventMgr.Instance.FireEvent(EEventType.Chat_DelEmotionInput, null);
    }
    void SwitchChatType()
    {

        ChatContactInfoMgr.Instance.SwitchChatType(chatType);

    }

    //显示或隐藏频道菜单
    void OnVisiableChannelList()
    {
        if (m_ChatUI == null)
        {
            return;
        }

        // The list is toggled only while the chat UI is shown; its current state is read from the
        // static GUIChatMain.IsVisiableChannelList.
        if (!m_ChatUI.IsShow())
        {
            return;
        }

        m_ChatUI.VisiableChannelList(!GUIChatMain.IsVisiableChannelList);
    }
}
