/*
 * Draws one sign-in list cell for a SignInAward: its icon, day label and a background sprite
 * chosen from ActiveSingIn state. OptListCtrl passes the item to OnLoadData, which calls SetInfo
 * and then SetSignState. A click fires SignIn_SignInDetail with the award. SetSignState can also
 * be called alone to redraw after the state changes.
 */
using UnityEngine;

public class SignInDaySummary : OptListCtrl.OptListSummary
{
    #region Protected

    SignInAward award;

    #endregion

    #region UI

    private GameObject objSigned;
    private GameObject objReSigned;
    private UILabel txtDay;
    private UISprite spLine;
    private UISprite spBack;
    private UITexture icon;
    private UserHeadIconWidget widget;

    #endregion

    #region public

    public override long UniqueId
    {
        get
        {
            // For collective awards DayIndex is the signed-day threshold.
            return award == null || award.Award == null ? -1 : award.Award.DayIndex;
        }
    }

    public override void OnClick()
    {
        if (award == null)
            return;
        EventMgr.Instance.FireEvent(EEventType.SignIn_SignInDetail, award);
    }

    public override void OnSelectItem(bool select)
    {
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        award = item as SignInAward;
        if (award == null || award.Award == null)
        {
            return;
        }
        SetInfo(award);
    }

    public void SetSignState()
    {
        if (award == null || award.Award == null)
        {
            return;
        }
        string spriteName = string.Empty;
        if (award.isCollective)
        {
            // Collective cells show only whether the award is collected, using gray sprites when
            // it is not.
            bool isSignIn = ActiveSingIn.Instance.isCollectiveSignIn(award.Award.DayIndex);
            spriteName = isSignIn ? "LJBack" : "LJBackGray";
            if (null != spLine)
            {
                spLine.spriteName = isSignIn ? "Line" : "LineGray";
            }
        }
        else
        {
            bool isSignIn = ActiveSingIn.Instance.isSignIn(award.Award.DayIndex);
            bool isReSignIn = ActiveSingIn.Instance.isSignIn(award.Award.DayIndex);
            bool isCanSignIn = ActiveSingIn.Instance.canSignIn(award.Award.DayIndex);
            bool isToday = ActiveSingIn.Instance.isToday(award.Award.DayIndex);
            bool isCanReSignIn = !isToday && !isReSignIn && isCanSignIn;
            if (null != objSigned)
            {
                objSigned.SetActive(isReSignIn);
            }
            if (null != objReSigned)
            {
                objReSigned.SetActive(isCanReSignIn);
            }
            // Today's sprite takes precedence. Otherwise AddSign applies when isReSignIn, ARDSign
            // when isCanReSignIn, and NoSign overrides both when neither isReSignIn nor
            // isCanSignIn holds. If no case applies, the sprite name stays empty.
            if (isToday)
            {
                spriteName = "TodaySign";
            }
            else
            {
                if (isReSignIn)
                {
                    spriteName = "AddSign";
                }
                else if (isCanReSignIn)
                {
                    spriteName = "ARDSign";
                }
                if (!isReSignIn && !isCanSignIn)
                {
                    spriteName = "NoSign";
                }
            }
        }

        if (null != spBack)
        {
            spBack.spriteName = spriteName;
        }
    }

    public void SetInfo(SignInAward awardInfo)
    {
        award = awardInfo;
        if (award == null || award.Award == null)
        {
            return;
        }
        widget = UserHeadIconWidget.ChangeUserHeadIconWidget(widget, award.CommonIcon, icon);
        int day = award.Award.DayIndex;
        if (null != txtDay)
        {
            txtDay.text = day.ToString();
        }
        SetSignState();
    }

    #endregion

    void Awake()
    {
        objSigned = NGUITools.FindChild(gameObject, "Signed");
        objReSigned = NGUITools.FindChild(gameObject, "ReSigned");
        txtDay = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
        spBack = NGUITools.FindChildComponent<UISprite>(gameObject, "Back");
        spLine = NGUITools.FindChildComponent<UISprite>(gameObject, "Line");
        icon = NGUITools.FindChildComponent<UITexture>(gameObject, "Icon");
    }

    void OnDestroy()
    {
        // Releases the icon widget held since the last SetInfo.
        UserHeadIconWidget.ReleaseUserHeadIconWidget(widget);
    }
}
