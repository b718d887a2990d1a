/*
 * Turns each button handler of the sign-in panel into either a call on ActiveSingIn or an EventMgr
 * event that other UI listens to. The selected day comes from GUIActiveSignIn.CurrSelectSignInDay,
 * which is a one-based day number. SignInCollectList works as a queue of reached collective
 * milestones, and one entry is removed each time a tip is closed.
 */
using UnityEngine;
using EventType = EEventType;

public class ActiveSignInEvent : MonoBehaviour
{
    void OnAwardSignIn()
    {
        // ActiveSingIn decides whether this is a plain sign-in or a paid re-sign.
        ActiveSingIn.Instance.SignIn(GUIActiveSignIn.CurrSelectSignInDay);
    }

    void OnBeVip()
    {
        //去成为贵宾：打开VMIP界面
        VMIPMgr.Instance.OpenVMIPUI(EVMIP_PAGE_TYPE.VMIP, EVMIP_CHILDPAGE_TYPE.MAX);
    }

    void OnMoreVipAward()
    {
        // The tip is hidden first. The VIP panel is shown only when the selected day has a daily
        // award entry.
        EventMgr.Instance.FireEvent(EventType.SignIn_ShowSignInAwardTip, false);
        SignInAward award = ActiveSingIn.Instance.GetSignInAward(GUIActiveSignIn.CurrSelectSignInDay);
        if (award != null && award.Award != null)
        {
            EventMgr.Instance.FireEvent(EventType.SignIn_ShowSignInVipAwardPanel, award.Award.VipAward);
        }
    }

    void OnCloseMoreVipAward()
    {
        // A null payload hides the VIP award panel.
        EventMgr.Instance.FireEvent(EventType.SignIn_ShowSignInVipAwardPanel, null);
    }

    void OnCloseAwardTip()
    {
        EventMgr.Instance.FireEvent(EventType.SignIn_ShowSignInAwardTip, false);
        // Each closed tip pops the oldest queued milestone and announces it. Several milestones
        // reached by one sign-in therefore show one after another until the list is empty.
        if (ActiveSingIn.Instance.SignInCollectList != null && ActiveSingIn.Instance.SignInCollectList.Count > 0)
        {
            int day = ActiveSingIn.Instance.SignInCollectList[0];
            ActiveSingIn.Instance.SignInCollectList.RemoveAt(0);
            EventMgr.Instance.FireEvent(EventType.SignIn_SignInResultCollective, day);
        }
    }
    void OnVipAwardLeft()
    {
        // true scrolls left and false scrolls right.
        EventMgr.Instance.FireEvent(EventType.SignIn_SignInVipAwardListDir, true);
    }

    void OnVipAwardRight()
    {
        EventMgr.Instance.FireEvent(EventType.SignIn_SignInVipAwardListDir, false);
    }

    void OnCloseAwardDetail()
    {
        EventMgr.Instance.FireEvent(EventType.SignIn_ShowSignInAwardDetail, false);
    }

    void OnCloseAwardSignIn()
    {
        ActiveSingIn.Instance.CloseSignInUI();
    }
}
