/*
 * Reacts to clicks on parts of chat messages. A click on a sender opens the chat panel's pop menu
 * for that player. A click on a guild recruitment message asks for confirmation before sending a
 * guild application.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Chat/ChatMsgLinkEvent")]
public class ChatMsgLinkEvent : MonoBehaviour 
{
    void OnClick()
    {
        PlayerChatCtrl chatCtrl = NGUITools.FindInParents<PlayerChatCtrl>(this.gameObject);
        if (null == chatCtrl)
        {
            return;
        }

        // System messages and the local player's own messages do not open the menu; ownership is
        // judged by comparing player names.
        if (chatCtrl.Channel == ECHAT_CHANNEL.CHAT_CHANNEL_SYSTEM)
        {
            return;
        }

        if (chatCtrl.PlayerName == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName)
        {
            return;
        }

        if (PlayerChat.Instance.isChatUIActive())
        {

            PlayerChatPanel panel = GlobalScriptInstanceMgr.Instance._DynamicUI.ChatUI.chatPanel;
            if (null != panel)
            {
                // The menu is anchored to the message's name label when it has one, and otherwise
                // to this object.
                GameObject objClicked = null == chatCtrl.NameLabel ? this.gameObject : chatCtrl.NameLabel.gameObject;
                
                    
                panel.ShowPopMenu(objClicked, chatCtrl.PlayerName);
            }
        }
    }

    /// <summary>
    /// 点击公会相关的信息
    /// </summary>
    void OnClickGuildRecruitEvent()
    {
        // The message control is looked up on this object first, then among its parents.
        var chatCtrl = gameObject.GetComponent<PlayerChatCtrl>();
        if (null == chatCtrl)
        {
            chatCtrl = NGUITools.FindInParents<PlayerChatCtrl>(this.gameObject);
        }

        if (null == chatCtrl || !chatCtrl.isGuildRecruit)
        {
            return;
        }
        var guildId = chatCtrl.Msg.guildId;
        if (guildId > 0)
        {
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.Guild_RECRUIT_APPLY_CONFIRM, OnGuildRecruitApplyConfirm, guildId);
        }
    }

    // 公会招募申请确认
    private void OnGuildRecruitApplyConfirm(bool ok, object param)
    {
        if (ok)
        {
            // param is the guildId passed to CreateMessageIdBox, boxed as a long.
            var gId = (long)param;
            GuildLogicMain.Instance.Send_CSAddApplyListMsg(gId);
        }
    }
}
