/*
 * Button handlers for the membership pages. Each one forwards to DiamondMemberMgr, RedDiamondRight
 * or the event bus, and uses the tier, price or wardrobe item set in its public fields. Those
 * fields must be assigned on each button that uses them.
 */
using UnityEngine;

public class VipRightEvent : MonoBehaviour
{
    public ZenmeTec.VipDiamond vipDiamond;
    public ZenmeTec.VIPPrice priceInfo;
    public RedDiamondRight.RedDiamondWardtobeItem vipItem;

    void OnBuy()
    {
        // The rights page is closed before the buy page opens, so only one of them is up.
        DiamondMemberMgr.Instance.CloseVipRightUI();
        DiamondMemberMgr.Instance.OpenBuyVipUI();
    }

    void OnDonate()
    {
        DiamondMemberMgr.Instance.SelectTarget(priceInfo);
    }

    void OnSetVipLev()
    {
        DiamondMemberMgr.Instance.SelectVipDiamond(vipDiamond);
    }

    void OnLeft()
    {
        // The event's bool gives the direction: true pages left, false pages right.
        EventMgr.Instance.FireEvent(EEventType.DIAMOND_MEMBER_WARDROBE_MovePage, true);
    }

    void OnRight()
    {
        EventMgr.Instance.FireEvent(EEventType.DIAMOND_MEMBER_WARDROBE_MovePage, false);
    }

    void OnPay()
    {
        DiamondMemberMgr.Instance.BuyVip(priceInfo);
    }

    /// <summary>
    /// The lowercase onRight is separate from OnRight: it goes back from the buy page to the rights
    /// page.
    /// </summary>
    void onRight()
    {
        DiamondMemberMgr.Instance.CloseBuyVipUI();
        DiamondMemberMgr.Instance.OpenVipRightUI();
    }

    void OnWardrobeMoved(int nIndex)
    {
        RedDiamondRight.Instance.Moved(nIndex);
    }

    void OnClickCloth()
    {
        RedDiamondRight.Instance.OnClickSlot(vipItem);
    }

    void SelectDiamond()
    {
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WAITTING, 0.0f);
    }
}
