/*
 * Routes button, checkbox and text-input events from the business card UI to the systems that act
 * on them. Each handler reads either the GUIBusinessCard reached through the businessCard property
 * or BusinessCardMgr's CurrBusinessCardInfo, and returns without effect when the object it needs
 * is null. Editing handlers work on businessCard.businessCardEditor, and most of them also require
 * the manager's isSelf flag. Social handlers take the viewed card's CharId, Name or Sex and pass
 * it to the friend, present, chat, guild, mall or competition systems. Submit handlers for height,
 * weight and mood hand the text to the editor and then move focus to the next input.
 */
using UnityEngine;

// 修改编辑器的逻辑类
[AddComponentMenu("rrmusic/BusinessCard/BusinessCardEditorEvent")]
public class BusinessCardEditorEvent : MonoBehaviour
{
    private void OnChangeHeadIcon()
    {
        if (businessCard == null || null == businessCard.businessCardEditor)
        {
            return;
        }

        // The upload-head message is sent only when the default ini reader exists and its
        // UpLoad/issendheadmsg key reads 1. A missing key falls back to 0, so no message is sent,
        // but the picker is still opened below.
        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null && GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("UpLoad", "issendheadmsg", 0) == 1)
        {
            ZenmeTec.CSClickUpLoadHeadButtonMsg msg = new ZenmeTec.CSClickUpLoadHeadButtonMsg();
            GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        }

        businessCard.businessCardEditor.showHeadIconPicker = true;
    }

    private void TestCard()
    {
        // Opens the card of the locally controlled player's own CharId, passing true as the second
        // argument.
        BusinessCardMgr.Instance.ShowBusinessCard(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId, true);
    }

    /// <summary>
    /// 编辑按钮
    /// </summary>
    private void OnEditBtnClick()
    {
        if (businessCard == null)
        {
            return;
        }

        // Editing is allowed only while the manager marks the shown card as the player's own;
        // other players' cards return here.
        if (!BusinessCardMgr.Instance.isSelf)
        {
            return;
        }

        businessCard.EditBusinessCard();
    }

    /// <summary>
    /// 编辑完成
    /// </summary>
    private void OnEditDoneBtnClick()
    {
        if (!BusinessCardMgr.Instance.isSelf)
        {
            return;
        }

        if (businessCard == null || null == businessCard.businessCardEditor)
        {
            return;
        }

        // The editor's OnEditDone is called before the card's EditBusinessCardDone, and both run
        // only after the isSelf and null checks above have passed.
        businessCard.businessCardEditor.OnEditDone();
        businessCard.EditBusinessCardDone();
    }

    private void OnVipBtnClick()
    {
    }

    private void OnActivate(bool isChecked)
    {
        if (businessCard == null || null == businessCard.businessCardEditor)
        {
            return;
        }

        // A checked box sets KeepSecret to true, and an unchecked box sets it to false.
        businessCard.businessCardEditor.KeepSecret = isChecked;
    }

    private void OnSubmitHeight(string text)
    {
        if (businessCard == null || null == businessCard.businessCardEditor)
        {
            return;
        }
        businessCard.businessCardEditor.SetHeight(text);
        // After storing the text, this looks for a UIInput on the same GameObject and, if it names
        // a nextFocusInput, selects that input so typing continues in the next field. A missing
        // input or next field just ends the handler.
        UIInput input = gameObject.GetComponent<UIInput>();
        if (input && input.nextFocusInput)
            input.nextFocusInput.selected = true;
    }

    private void OnSubmitWeight(string text)
    {
        if (businessCard == null || null == businessCard.businessCardEditor)
        {
            return;
        }
        businessCard.businessCardEditor.SetWeight(text);
        UIInput input = gameObject.GetComponent<UIInput>();
        if (input && input.nextFocusInput)
            input.nextFocusInput.selected = true;
    }

    private void OnSubmitMoodMessage(string text)
    {
        if (businessCard == null || null == businessCard.businessCardEditor)
        {
            return;
        }
        businessCard.businessCardEditor.SetMoodMessage(text);
        UIInput input = gameObject.GetComponent<UIInput>();
        if (input && input.nextFocusInput)
            input.nextFocusInput.selected = true;
    }

    private void OnAddFriendClick()
    {
        if (businessCard == null || null == businessCard.businessCardPanel)
        {
            return;
        }

        // The friend request uses the CharId held by the card panel, not the manager's
        // CurrBusinessCardInfo.
        FriendLogicMain.Instance.AddNewFriend(businessCard.businessCardPanel.CharId, EAddFriendUI.Unused);
    }

    private void OnDonateClick()
    {
        ZenmeTec.BusinessCardInfo info = BusinessCardMgr.Instance.CurrBusinessCardInfo;
        // Sending a present to oneself is blocked: the handler returns when the card's CharId
        // equals the controlled player's CharId.
        if (info == null || info.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
        {
            return;
        }

        PresentSystem.Instance.ShowBeginSendPresentUI(info);
    }

    private void OnMakeWishClick()
    {
        ZenmeTec.BusinessCardInfo info = BusinessCardMgr.Instance.CurrBusinessCardInfo;
        if (info == null)
        {
            return;
        }
        // Stores the viewed player's id, name, sex, head icon and avatar equipment in the present
        // system. It then closes all dynamic UI, sets the mall's sex to the viewed player's sex,
        // and opens the mall in wishing mode, so the target data is in place before the mall
        // opens.
        PresentSystem.Instance.SetPresentPlayerInfo(info.CharId, info.Name, info.Sex, info.HeadIconId,
            AvatarEquip.CreateInstanceByList(info.AvatarList), info.VipAvatarList);
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        Mall.Instance.MallSex = info.Sex;
        Mall.Instance.OpenMallUI(EShopUsage.Wishing);
    }

    private void OnMyWishClick()
    {
        // Only shows the FUNC_IS_NOT_OPEN tip for 2 seconds.
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2f);
    }

    private void OnMyPresentClick()
    {
        ZenmeTec.BusinessCardInfo info = BusinessCardMgr.Instance.CurrBusinessCardInfo;
        if (info == null)
        {
            return;
        }

        PresentSystem.Instance.ShowPresentUI(info.CharId);
    }

    private void OnMyCompetitionClick()
    {
        ZenmeTec.BusinessCardInfo info = BusinessCardMgr.Instance.CurrBusinessCardInfo;
        if (info == null)
        {
            return;
        }

        CompetitionMgr.Instance.ShowCompetitionUI(info);
    }

    private GUIBusinessCard businessCard
    {
        // Read from the global DynamicUI on every access, so each handler sees the card currently
        // held there, which may be null.
        get { return GlobalScriptInstanceMgr.Instance._DynamicUI.BusinessCard; }
    }

    private void OnClickWhipsperBtn()
    {
        ZenmeTec.BusinessCardInfo info = BusinessCardMgr.Instance.CurrBusinessCardInfo;
        if (info == null)
        {
            return;
        }

        string otherSideName = info.Name;
        PlayerChat.Instance.OpenChat(otherSideName);
    }

    private void OnClickBuyAllAvatarBtn()
    {
        ZenmeTec.BusinessCardInfo info = BusinessCardMgr.Instance.CurrBusinessCardInfo;
        if (info == null)
        {
            return;
        }

        // Buying the same outfit requires the viewed player to have the controlled player's sex.
        // Otherwise a 1-second tip is shown and no query is sent.
        if (info.Sex != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.DIFF_SEX_NOT_BUY, 1f);
            return;
        }

        // Asks the shopping cart for mall information on the avatar list of the viewed card.
        ShoppingCart.Instance.QueryAvatarMallInfos(info.AvatarList);
    }

    private void OnOpenPopularity()
    {
        if (businessCard == null || null == businessCard.businessCardPanel)
        {
            return;
        }
        // Passes the card info held by the panel, not the manager's current info.
        GUIPopularity.OpenPopularTitle(businessCard.businessCardPanel.BusinessCardInfo);
    }

    /// <summary>
    /// 邀请入帮会的按钮
    /// </summary>
    private void OnClickInviteGuild()
    {
        ZenmeTec.BusinessCardInfo info = BusinessCardMgr.Instance.CurrBusinessCardInfo;
        if (info == null)
        {
            return;
        }

        GuildLogicMain.Instance.InviteToGuild(info.CharId);
    }
}
