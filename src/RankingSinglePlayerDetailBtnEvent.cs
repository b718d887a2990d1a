/*
 * Button handlers for the single-player ranking detail UI; each returns early when the dynamic UI
 * has no RankingDetailSingle. Add friend and business card use its detailCharId, and send present
 * uses its detailBusinesscardInfo. The buy and award buttons fire ranking events for other
 * listeners, such as RankingSinglePlayerDetailPanel for Ranking_BuyAvatars. The like and both
 * challenge buttons only show a FUNC_IS_NOT_OPEN tip.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Ranking/RankingSinglePlayerDetailBtnEvent")]
public class RankingSinglePlayerDetailBtnEvent : MonoBehaviour
{
	public void OnAddButtonClick()
	{
		if (null == SinglePlayerUI) return;

		long relativeCharId = SinglePlayerUI.detailCharId;
		FriendLogicMain.Instance.AddNewFriend(relativeCharId, EAddFriendUI.Unused);
	}

	public void OnLikeButtonClick()
	{
		if (null == SinglePlayerUI) return;

		MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
	}

	public void OnCardButtonClick()
	{
		if (null == SinglePlayerUI) return;
		long relativeCharId = SinglePlayerUI.detailCharId;
		BusinessCardMgr.Instance.ShowBusinessCard(relativeCharId, true);
	}

    public void OnSendPresentClick()
    {
        if (null == SinglePlayerUI) return;
        BusinessCardInfo cardInfo = SinglePlayerUI.detailBusinesscardInfo;
        // Nothing opens while the card info has not arrived.
        if (null == cardInfo) return;
        PresentSystem.Instance.ShowBeginSendPresentUI(cardInfo);
    }

	public void OnBuyButtonClick()
	{
		if (null == SinglePlayerUI) return;
		// The 0 payload is not read by OnBuyAvatars in the detail panel.
		EventMgr.Instance.FireEvent(EEventType.Ranking_BuyAvatars, 0);
	}

	public void OnChallengeButtonClick()
	{
		if (null == SinglePlayerUI) return;
		MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
	}
    public void OnRandomChallengeButtonClick()
    {
        if (null == SinglePlayerUI) return;
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
    }

    public void OnShowAwardButtonClick()
    {
        if (null == SinglePlayerUI) return;
        // The bool payload tells show (true) apart from close (false).
        EventMgr.Instance.FireEvent(EEventType.Ranking_ShowRankAward, true);
    }

    public void OnCloseAwardButtonClick()
    {
        if (null == SinglePlayerUI) return;
        EventMgr.Instance.FireEvent(EEventType.Ranking_ShowRankAward, false);
    }

	/// <summary>
	/// Looked up on every access, so no reference is held between clicks.
	/// </summary>
	GUIRankingDetailSinglePlayer SinglePlayerUI { get { return GlobalScriptInstanceMgr.Instance._DynamicUI.RankingDetailSingle; } }
}
