/*
 * Click handlers that each find the nearest ancestor of one panel type and open the business card
 * for the character id that panel holds. When no such ancestor exists, nothing happens.
 * ShowBusinessCard passes true as the second argument, while the chat-summary head icon passes
 * false for the same lookup. The voice-mail box uses its selected id. The close-friend and lover
 * handlers instead read the id already held by BusinessCardMgr, and open their own screen only
 * when a close friend exists or the current lover message matches that id.
 */
using UnityEngine;
using System;

[AddComponentMenu("welroro/CommonCtrl/HeadIconClickEvent")]
public class HeadIconClickEvent : MonoBehaviour
{
    // Use this for initialization
    void OnFriendListphoto()
    {
        ChatFriendSummary cBox = NGUITools.FindInParents<ChatFriendSummary>(gameObject);
        if (cBox)
        {
			ShowBusinessCard(cBox.CharId);
        }
    }

    void OnFriendInfoSummaryHeadIcon( )
    {
        FriendInfoSummary cBox = NGUITools.FindInParents<FriendInfoSummary>(gameObject);
        if (cBox)
        {
            ShowBusinessCard(cBox.CharId);
        }
    }

    void OnFriendDetailHeadIcon()
    {
        FriendInfoDetail cBox = NGUITools.FindInParents<FriendInfoDetail>(gameObject);
        if (cBox)
        {
            ShowBusinessCard(cBox.CharId);
        }
    }

    void OnFriendSearchSummaryHeadIcon( )
    {
        FriendSearchSummary cBox = NGUITools.FindInParents<FriendSearchSummary>(gameObject);
        if (cBox)
        {
            ShowBusinessCard(cBox.CharId);
        }
    }

    void OnFriendVoiceMailBoxPanelHeadIcon( )
    {
        FriendVoiceMailBoxPanel cBox = NGUITools.FindInParents<FriendVoiceMailBoxPanel>(gameObject);
        if (cBox)
        {
            ShowBusinessCard(cBox.CurrSelCharId);
        }
    }

    void OnFriendVoiceCtrlHeadIcon()
    {
        FriendVoiceCtrl cBox = NGUITools.FindInParents<FriendVoiceCtrl>(gameObject);
        if (cBox)
        {
			ShowBusinessCard(cBox.CharId);
        }
    }

    void OnChatFriendSummayHeadIcon()
    {
        ChatFriendSummary cBox = NGUITools.FindInParents<ChatFriendSummary>(gameObject);
        if (cBox)
        {
            BusinessCardMgr.Instance.ShowBusinessCard(cBox.CharId, false);
        }
    }

    void OnNoticeHeadIcon()
    {
        NoticeSummary cBox = NGUITools.FindInParents<NoticeSummary>(gameObject);
        if (cBox)
        {
			ShowBusinessCard(cBox.charId);
        }
    }

    void OnCloseFriendHeadIcon()
    {
        Int64 charId = BusinessCardMgr.Instance.CharId;
        if (CloseFriendLogicMain.Instance.CloseFreiendCount > 0)
        {
            CloseFriendLogicMain.Instance.ShowUI(charId, false);
        }
    }

    void OnLoverHeadIcon()
    {
        Int64 charId = BusinessCardMgr.Instance.CharId;

        // A null message or a different id leaves the click ignored.
        ZenmeTec.SCLoverInfoMsg msg = LoverLogicMain.Instance.CurrLoverMsg;
        if (null != msg && msg.CharId == charId)
        {
            LoverLogicMain.Instance.ShowUI(charId);
        }
    }

	void ShowBusinessCard(Int64 charId)
	{
       BusinessCardMgr.Instance.ShowBusinessCard(charId, true);
	}
}
