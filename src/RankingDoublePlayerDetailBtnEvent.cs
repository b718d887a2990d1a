/*
 * Click handlers for the two-player ranking detail view, where the suffixes 1 and 2 match the
 * first and second player slot. The like, challenge and random-challenge buttons only show a
 * two-second not-open tip. The card buttons open the business card for the character id that the
 * double-player UI holds. The buy buttons fire Ranking_BuyAvatars with slot number 1 or 2, which
 * RankingDoublePlayerDetailPanel.OnBuyAvatars maps to card index 0 or 1.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Ranking/RankingDoublePlayerDetailBtnEvent")]
public class RankingDoublePlayerDetailBtnEvent : MonoBehaviour 
{
    public void OnLike_1_ButtonClick()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
    }

    public void OnLike_2_ButtonClick()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
    }

    public void OnCardButton_1_Click()
    {
        BusinessCardMgr.Instance.ShowBusinessCard(DoublePlayerUI.detailCharId1, true);
    }

    public void OnCardButton_2_Click()
    {
        BusinessCardMgr.Instance.ShowBusinessCard(DoublePlayerUI.detailCharId2, true);
    }

    public void OnBuyButton_1_Click()
    {
        EventMgr.Instance.FireEvent(EEventType.Ranking_BuyAvatars, 1);
    }

    public void OnBuyButton_2_Click()
    {
        EventMgr.Instance.FireEvent(EEventType.Ranking_BuyAvatars, 2);
    }

    public void OnChallengeButtonClick()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
    }

    public void OnRandomChallengeButtonClick()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
    }

    /// <summary>
    /// Read from the global dynamic UI on every access rather than cached.
    /// </summary>
    private GUIRankingDetailDoublePlayer DoublePlayerUI
    {
        get
        {
            return GlobalScriptInstanceMgr.Instance._DynamicUI.RankingDetailDouble;
        }
    }
}
