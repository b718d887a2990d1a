/*
 * Fills the sign-in detail page with one day's normal and VIP reward, decides whether the sign-in
 * or make-up button is shown, and fills one row of the VIP extra-reward list. Awake looks up the
 * child widgets by path once. SetInfo can then be called any number of times and swaps the icon
 * widget on each call. OnDestroy hands the last icon widgets back. Any child may be missing, so
 * each use is null-checked and a missing child is left untouched.
 */
using UnityEngine;

public class SignInDetailPage : MonoBehaviour
{
    private UILabel awardDesc;
    private UITexture awardIcon;
    private UserHeadIconWidget widget;
    private UILabel vipAwardDesc;
    private UITexture vipAwardIcon;
    private UserHeadIconWidget vipWidget;
    private UISprite spSignInBtnBack;
    private GameObject objSign;
    private GameObject objMoreVipAward;
    /// <summary>
    /// Local position of the more-reward button as laid out in the prefab, kept so that SetInfo can
    /// always put the button back after centring it.
    /// </summary>
    private Vector3 vMoreVipAwardOrigPos;

    public void SetInfo(SignInAward award)
    {
        if(award == null || award.Award == null)
            return;

        int nCount;
        string szIconName;
        string szAwardName;

        award.GetCommonAwardInfo(out szAwardName,out szIconName,out nCount);

        if(null != awardDesc)
        {
            awardDesc.text = StringFormat.Format(MESSAGE_ID.SIGNIN_AWARD_DESC,szAwardName,nCount);
        }
        // ChangeUserHeadIconWidget takes the previous widget and returns the one now in use;
        // keeping the returned value lets OnDestroy release the right one.
        widget = UserHeadIconWidget.ChangeUserHeadIconWidget(widget,szIconName,awardIcon);

        award.GetVipAwardInfo(out szAwardName,out szIconName,out nCount);

        if(null != vipAwardDesc)
        {
            vipAwardDesc.text = StringFormat.Format(MESSAGE_ID.SIGNIN_AWARD_DESC,szAwardName,nCount);
        }
        vipWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(vipWidget,szIconName,vipAwardIcon);

        bool bAlreadySignIn = false;
        bool bEnable = false;

        // Make-up entries leave both flags false, so for them the more-reward button below is
        // always centred.
        if(award.isCollective)
        {
            if(null != objSign) // 打开补签的详情界面关闭签到按钮
            {
                objSign.SetActive(false);
            }
        }
        else
        {
            bAlreadySignIn = ActiveSingIn.Instance.isSignIn(award.Award.DayIndex);
            bEnable = ActiveSingIn.Instance.canSignIn(award.Award.DayIndex);

            if(null != objSign)
            {
                objSign.SetActive(!bAlreadySignIn && bEnable);
            }

            if(null != spSignInBtnBack && !bAlreadySignIn && bEnable)
            {
                bool bIsToday = ActiveSingIn.Instance.isToday(award.Award.DayIndex);
                // The sprite only changes while the button is visible: today's entry gets the
                // normal button background, and an earlier unsigned day gets the make-up one.
                spSignInBtnBack.spriteName = bIsToday ? "Button" : "AddSignBtn";
            }
        }

        if(null != objMoreVipAward)
        {
            Vector3 vPos = vMoreVipAwardOrigPos;

            // Example: a day that is already signed, or one that canSignIn rejects, hides the sign
            // button, so the VIP button moves to x = 0; otherwise it keeps its prefab position.
            if(bAlreadySignIn || !bEnable)  // 没有定义补签按钮时，把Vip按钮居中显示
                vPos.x = 0;

            objMoreVipAward.transform.localPosition = vPos;
        }
    }

    /// <summary>
    /// Paths are relative to this object; SetInfo relies on these references and skips any that
    /// stay null.
    /// </summary>
    void Awake()
    {
        awardDesc = NGUITools.FindChildComponent<UILabel>(gameObject, "CommonAward/Label");
        awardIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "CommonAward/Icon");
        vipAwardDesc = NGUITools.FindChildComponent<UILabel>(gameObject, "VipAward/Label");
        vipAwardIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "VipAward/Icon");
        spSignInBtnBack = NGUITools.FindChildComponent<UISprite>(gameObject, "ButtonSignIn/Background");

        objSign = NGUITools.FindChild(gameObject, "ButtonSignIn");
        objMoreVipAward = NGUITools.FindChild(gameObject, "ButtonMoreAward");

        if(null != objMoreVipAward)
        {
            vMoreVipAwardOrigPos = objMoreVipAward.transform.localPosition;
        }
    }

    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(widget);
        UserHeadIconWidget.ReleaseUserHeadIconWidget(vipWidget);
    }
}

public class SignInVipAwardPage : MonoBehaviour
{
}

public class SignInVipAwardSummary : OptListCtrl.OptListSummary
{
    private SignInVipAward award;
    private UILabel txtTitle;
    private UILabel txtDesc;
    private UITexture texIcon;
    private UserHeadIconWidget widget;

    public override long UniqueId
    {
        get
        {
            // Entries without award data report -1; otherwise the start level is the list key, so
            // two rows with the same start level share an id.
            return award == null || award.Award == null ? -1 : award.Award.StartLevel;
        }
    }

    public override void OnClick()
    {
    }

    public override void OnSelectItem(bool select)
    {
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        // The list passes in a generic item; anything that is not a SignInVipAward, or has no
        // award data, leaves the row unchanged.
        award = item as SignInVipAward;

        if(award == null || award.Award == null)
            return;

        SetInfo(award);
    }

    public void SetInfo(SignInVipAward awardInfo)
    {
        award = awardInfo;

        if(award == null || award.Award == null)
            return;

        int nCount;
        string szIconName;
        string szAwardName;

        award.GetAwardInfo(out szAwardName,out szIconName,out nCount);

        if(null != txtTitle)
        {
            // The title takes four values in order: start level, end level, reward name and reward
            // count.
            txtTitle.text = StringFormat.Format(MESSAGE_ID.SIGNIN_VIP_EX_AWARD_TIP_TITLE
                ,award.Award.StartLevel,award.Award.EndLevel,szAwardName,nCount);
        }

        if(null != txtDesc)
        {
            txtDesc.text = StringFormat.Format(MESSAGE_ID.SIGNIN_AWARD_DESC,szAwardName,nCount);
        }

        widget = UserHeadIconWidget.ChangeUserHeadIconWidget(widget,szIconName,texIcon);
    }

    void Awake()
    {
        txtTitle = NGUITools.FindChildComponent<UILabel>(gameObject, "Title");
        txtDesc = NGUITools.FindChildComponent<UILabel>(gameObject, "Tip");
        texIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Icon");
    }

    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(widget);
    }
}
