/*
 * Holds click and submit handlers for the friend UI. Page buttons forward to
 * FriendLogicMain.ShowPage, while the detail actions read the selected character id from the
 * friend main UI, look that character up, and then open a confirmation box, the present or
 * business card view, or the chat. Confirmed close friend and lover requests carry the character
 * id through the message box parameter. Search handlers store the name or tag in GUIFriendMain's
 * static fields before querying, and tag selection is announced through EventMgr.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Friend/FriendUIBtnEvent")]
public class FriendUIBtnEvent : MonoBehaviour
{
    /// <summary>
    /// Null when _DynamicUI is null.
    /// </summary>
    public GUIFriendMain FriendUI
    {
        get
        {
            if (null == GlobalScriptInstanceMgr.Instance._DynamicUI)
            {
                return null;
            }
            return GlobalScriptInstanceMgr.Instance._DynamicUI.FriendMainUI;
        }
    }

    void OnClickFriendBtn()
    {
        // Each page button maps to exactly one EFriendUIPage value.
        FriendLogicMain.Instance.ShowPage(EFriendUIPage.Friend);
    }

    void OnClickAttentionBtn()
    {
        FriendLogicMain.Instance.ShowPage(EFriendUIPage.Attention);
    }

    void OnClickDanceBtn()
    {
        FriendLogicMain.Instance.ShowPage(EFriendUIPage.Dance);
    }

    void OnClickRelationBtn()
    {
        FriendLogicMain.Instance.ShowPage(EFriendUIPage.Relation);
    }

    void OnClickVoiceBoxBtn()
    {
        FriendLogicMain.Instance.ShowPage(EFriendUIPage.VoiceMailBox);
    }

    void OnClickSearchBtn()
    {
        FriendLogicMain.Instance.ShowPage(EFriendUIPage.Search);
    }

    void OnClickCloseFriendBtn()
    {
        FriendLogicMain.Instance.ShowPage(EFriendUIPage.CloseFriend);
    }

    void OnClickLoverBtn()
    {
        FriendLogicMain.Instance.ShowPage(EFriendUIPage.Lover);
    }
	
	void OnClickCharPushBtn()
	{	
        // Unlike the page buttons, this opens the friend UI itself and lands on the Search page.
        FriendLogicMain.Instance.OpenFriendUI(EFriendUIPage.Search);
	}

    void OnClickDelFriendBtn()
    {
        if (FriendUI == null)
        {
            return;
        }
        long charId = FriendUI.CurrSelFriendCharId;
        FriendInfo friend = FriendLogicMain.Instance.GetFriendInfo(charId, false, EFriendType.Friend);
        // Only entries of type Friend can be deleted, and the player's own id is refused with an
        // error tip.
        if (friend == null || charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DEL_FRIEND_ERROR, 2);
            return;
        }

        // The confirmation text inserts the friend's name into the message template.
        string szValue =StringFormat.Format(GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DEL_FRIEND_CONFIRM), friend.BusinessCardInfo.Name);

        // OnDelFriedCallback deletes whichever id is selected when the player answers.
        MessageBox.Instance.CreateMsgBox(szValue, OnDelFriedCallback, null); 
    }

    void OnClickSendPresent()
    {
        if (FriendUI == null)
        {
            return;
        }

        long charId = FriendUI.CurrSelFriendCharId;
        // Any friend list counts here, but gifting to oneself or to an entry without a card is
        // skipped silently.
        FriendInfo friend = FriendLogicMain.Instance.GetFriendInfoFromAny(charId);
        if (friend == null || charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
        {
            return;
        }

        var card = friend.BusinessCardInfo;
        if (card == null)
        {
            return;
        }

        PresentSystem.Instance.ShowBeginSendPresentUI(card);
    }

    void OnClickBusinessCard()
    {
        if (FriendUI == null)
        {
            return;
        }

        long charId = FriendUI.CurrSelFriendCharId;
        FriendInfo friend = FriendLogicMain.Instance.GetFriendInfoFromAny(charId);
        if (friend == null)
        {
            return;
        }

        // Passes the whole card rather than an id, unlike the card click in FriendSearchSummary.
        BusinessCardMgr.Instance.ShowBusinessCard(friend.BusinessCardInfo, true);
    }

    void OnClickPhotoAlbum()
    {

    }

    void OnClickWhisper()
    {

    }

    void OnClickAddCloseFriend()
    {
        if (FriendUI == null)
        {
            return;
        }

        long charId = FriendUI.CurrSelFriendCharId;
        FriendInfo friend = FriendLogicMain.Instance.GetFriendInfoFromAny(charId);
        if (friend == null)
        {
            return;
        }

        // The CharId is boxed as the callback parameter and unboxed as long in
        // OnClickAddCloseFriendConfirm.
        MessageBox.Instance.CreateMessageIdBox(
            MESSAGE_ID.CLOSE_FRIEND_ADD_CONFIRM,
            OnClickAddCloseFriendConfirm,
            friend.BusinessCardInfo.CharId,
            friend.BusinessCardInfo.Name);
    }

    /// <summary>
    /// Runs on either answer; only ok sends the close friend request.
    /// </summary>
    void OnClickAddCloseFriendConfirm(bool ok, object param)
    {
        if (ok)
        {
            long charId = (long)param;
            CloseFriendLogicMain.Instance.AddCloseFriend(charId);
        }
    }

    void OnClickAddLover()
    {
        if (FriendUI == null)
        {
            return;
        }

        long charId = FriendUI.CurrSelFriendCharId;
        FriendInfo friend = FriendLogicMain.Instance.GetFriendInfoFromAny(charId);
        if (friend == null)
        {
            return;
        }

        MessageBox.Instance.CreateMessageIdBox(
            MESSAGE_ID.LOVER_ADD_CONFIRM, OnClickAddLoverConfirm,
            friend.BusinessCardInfo.CharId,
            friend.BusinessCardInfo.Name);
    }

    /// <summary>
    /// Same pattern as the close friend confirmation, sending a lover request instead.
    /// </summary>
    void OnClickAddLoverConfirm(bool ok, object param)
    {
        if (ok)
        {
            long charId = (long)param;

            LoverLogicMain.Instance.AddLover(charId);
        }
    }

    void OnClickSendVoiceMail()
    {  
        if (FriendUI == null)
        {
            return;
        }

        // Swaps the list and detail views for the voice mailbox and points it at the selected
        // character.
        FriendUI.FriendListVisible = false;
        FriendUI.FriendDetailVisible = false;
        FriendUI.VoiceMailBoxVisible = true;

        FriendUI.voiceMailBoxPanel.CurrSelCharId = FriendUI.CurrSelFriendCharId;
    }

    void OnDelFriedCallback(bool ok, object obj)
    {
        if (ok)
        {
            FriendLogicMain.Instance.DelFriend(FriendUI.CurrSelFriendCharId);
        }
    }

    void OnClickWhipsperBtn()
    {
        if (FriendUI == null)
        {
            return;
        }
        long charId = GlobalScriptInstanceMgr.Instance._DynamicUI.FriendMainUI.CurrSelFriendCharId;
        // Whispering to oneself is ignored; offline friends get a tip instead of the chat window.
        if (charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
        {
            return;
        }
        FriendInfo friend = FriendLogicMain.Instance.GetFriendInfoFromAny(charId);
        if (friend != null)
        {
            if (null != friend.BusinessCardInfo)
            {
                if (friend.Online)
                {
                    // The chat is opened by name, not by id.
                    PlayerChat.Instance.OpenChat(friend.BusinessCardInfo.Name);
                }
                else
                {
                    MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FRIEND_OFFLINE_CAN_NOT_CHAT, 2);
                }
            }
        }
    }

	void OnClickBuyAllAvatarBtn()
	{
		FriendLogicMain.Instance.QueryMallInfos();
	}

    void OnRandomSearchCharacter()
    {
        FriendLogicMain.Instance.RandomQueryCharacterMsg();
    }

    void OnNearSearchCharacter()
    {
        // True here; the load-more callback in FriendSearchPanel passes false.
        FriendLogicMain.Instance.QueryNearCharacter(true);    
    }

    void OnSearchByNameSubmit(string text)  //提交搜索关键字
    {
        // The submitted text replaces the shared static search name before the query uses it.
        GUIFriendMain.SearchFriendName = text;
        FriendLogicMain.Instance.RandomQueryCharacterMsg(GUIFriendMain.SearchFriendName);   
    }

    void OnSearchByName()
    {
        if(FriendUI == null || null == FriendUI.searchPanel)
        {
            return;
        }

        // Reads the text from the search panel's input, which yields an empty string when that
        // input is missing.
        GUIFriendMain.SearchFriendName = FriendUI.searchPanel.InputName;
        FriendLogicMain.Instance.RandomQueryCharacterMsg(GUIFriendMain.SearchFriendName);
    }

    void OnSearchByTag()
    {
        // Uses whatever tag is currently held in GUIFriendMain.SearchFriendTag.
        FriendLogicMain.Instance.RandomQueryCharacterMsg(GUIFriendMain.SearchFriendTag);
    }

	void OnBtnSelectTag()
	{
		if (FriendUI == null)
		{
			return;
		}
		FriendUI.FriendTagSelectVisible = true;
	}
	
	void OnBtnSelectTagOK()
	{
		if (FriendUI == null)
		{
			return;
		}
		FriendUI.FriendTagSelectVisible = false;
		// FriendSearchPanel handles this event and shows the chosen tag on its tag button.
		EventMgr.Instance.FireEvent(EEventType.Friend_SelectSearchTag, GUIFriendMain.SearchFriendTag);
	}
	
	void OnBtnSelectTagCancel()
	{
		if (FriendUI == null)
		{
			return;
		}
		FriendUI.FriendTagSelectVisible = false;
	}

	void OnSelectMyTag()
	{
		if (GlobalScriptInstanceMgr.selfBusinessCardInfo != null)
		{
			// Fired only when the player's own card is loaded; the payload is the player's own tag
			// id.
			EventMgr.Instance.FireEvent(EEventType.PlayerTagSelectTag, GlobalScriptInstanceMgr.selfBusinessCardInfo.TagId);
		}
	}
	
}
