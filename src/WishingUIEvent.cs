/*
 * Button handlers for the wishing UI and the achieve popup, each passing the action on to
 * WishingSystem. Handlers on a wish card find their WishingListSummay by walking up the parents,
 * so they do nothing on buttons outside a card. Delete and achieve go through a confirmation box
 * whose callback gets the answer.
 */
using UnityEngine;

[AddComponentMenu("welroro/Wishing/WishingUIEvent")]
public class WishingUIEvent : MonoBehaviour 
{
    #region WishingUI
    void OnRealizedBtn()
    {
        WishingSystem.Instance.ChangeWishingUIPage(WishingSystem.EWishUIPage.Realized);
    }
    void OnUnRealizedBtn()
    {
        WishingSystem.Instance.ChangeWishingUIPage(WishingSystem.EWishUIPage.UnRealized);
    }
    
    void OnClose()
    {
        WishingSystem.Instance.CloseWishingUI();
    }

    void OnDelWish()
    {
        bool isSelf = WishingSystem.Instance.isSelf;
        if (!isSelf)
        {
            return;
        }

        WishingListSummay summary = NGUITools.FindInParents<WishingListSummay>(gameObject);
        if (null == summary)
        {
            return;
        }

		// The wish id travels as the box's parameter and comes back as an object, which
		// OnDelConfirm unboxes as long.
		MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.DEL_WISH_CONFIRM, OnDelConfirm, summary.Wish.WishId);
    }

    void OnDelConfirm(bool ok, object param)
    {
        if (ok)
        {
            long wishId = (long)param;
            WishingSystem.Instance.DelWishing(wishId);
        }
    }
    #endregion

	#region AchieveWishingUI

    void OnAchieveWishingUIClose()
    {
        WishingSystem.Instance.CloseAchieveWishingUI();
    }

    void OnAchieve()
    {
        bool isSelf = WishingSystem.Instance.isSelf;
        WishingListSummay summary = NGUITools.FindInParents<WishingListSummay>(gameObject);
        if (null == summary)
        {
            return;
        }
        
        // The owner opens the friend list to ask for help; a visitor opens the achieve popup for
        // this wish directly.
        if (isSelf)
        {
			WishingSystem.Instance.ShowInviteAchieveWishingUI(summary.Wish.WishId);
        }
        else
        {
            WishingSystem.Instance.OnShowAchieveWishingUI(summary.Wish.WishId);
        }
    }

    void OnEnsureAchieveWish()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.ACHIEVE_WISHING_CONFIRM, OnEnsureAchieveWishConfirm);
    }

    void OnEnsureAchieveWishConfirm(bool ok, object param)
    {
        if (ok)
        {
            // Sends using the shown character and the pending id set by OnShowAchieveWishingUI.
            // Closing clears that id, so sending has to come first.
            WishingSystem.Instance.AchieveWishing(WishingSystem.Instance.CurrShowCharId, WishingSystem.Instance.AchieveWishId);
            OnAchieveWishingUIClose();
        }
    }

	void OpenFriendListUI()
	{
		FriendLogicMain.Instance.ShowFriendListUI(EFriendListUsage.Wishing);
	}
	#endregion
}
