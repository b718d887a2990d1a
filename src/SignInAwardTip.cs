/*
 * Fills the award tip with a title (VIP prefix and colored player name), the daily award's text
 * and icon, and, for VIP players only, the VIP award's text and icon. Awake finds child widgets by
 * path and saves the common block's authored position, which SetTip relies on. When the VIP block
 * shows, the common block is placed opposite it. Otherwise the common block returns to its saved
 * position. Icon widgets are reused across SetTip calls and released in OnDestroy.
 */
using UnityEngine;
using ZenmeTec;

public class SignInAwardTip : MonoBehaviour
{
    #region UI

    private UILabel txtDesc;
    private UILabel txtVipDesc;
    private UILabel txtTitle;
    private UITexture awardIcon;
    private UITexture vipAwardIcon;
    private UserHeadIconWidget widget;
    private UserHeadIconWidget vipWidget;

    private GameObject objCommon;
    private GameObject objVip;

    /// <summary>
    /// Restored when the VIP block is hidden.
    /// </summary>
    private Vector3 vCommonPos;

    #endregion

    #region Date

    SignInAward award;

    #region 封装
    public SignInAward Award
    {
        get { return award; }
    }
    #endregion
    #endregion

    #region Public

    public void SetTip(SignInAward award)
    {
        // A null award leaves the previous content in place.
        if (award == null)
        {
            return;
        }
        this.award = award;
        int count;
        string name, icon;
        bool isVip = false;
        int sex = 0;

        string vipTitle = string.Empty;
        string playerName = string.Empty;

        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            isVip = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsVip();
            vipTitle = isVip ? "VIP" : string.Empty;
            playerName = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName;
            sex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;
            Color color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor((byte)sex);
            // Wraps the name in NGUI color markup, [rrggbb] before it and [-] after, using the
            // color configured for the player's sex.
            playerName = "[" + NGUITools.EncodeColor(color) + "]" + playerName + "[-]";
        }
        if (null != txtTitle)
        {
            txtTitle.text = StringFormat.Format(MESSAGE_ID.SIGNIN_AWARD_TIP_TITLE, vipTitle, playerName);
        }
        award.GetCommonAwardInfo(out name, out icon, out count);
        if (null != txtDesc)
        {
            txtDesc.text = StringFormat.Format(MESSAGE_ID.SIGNIN_AWARD_DESC, name, count);
        }
        // The returned widget replaces the old one, so it is reused on the next call and released
        // in OnDestroy.
        widget = UserHeadIconWidget.ChangeUserHeadIconWidget(widget, icon, awardIcon);
        if (null != objVip)
        {
            objVip.SetActive(isVip);
        }
        if (isVip)
        {
            award.GetVipAwardInfo(out name, out icon, out count);
            if (null != txtVipDesc)
            {
                txtVipDesc.text = StringFormat.Format(MESSAGE_ID.SIGNIN_AWARD_DESC, name, count);
            }
            vipWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(vipWidget, icon, vipAwardIcon);
        }
        if (null != vipAwardIcon)
        {
            Vector3 commonPos = vCommonPos;
            if (isVip)
            {
                Vector3 vipPos = Vector3.zero;
                if (null != objVip)
                {
                    vipPos = objVip.transform.localPosition;
                }
                // Mirrors the VIP block across x = 0 and changes only x. A VIP block at x 120 puts
                // the common block at x -120.
                commonPos.x = -vipPos.x;
            }
            objCommon.transform.localPosition = commonPos;
        }
    }

    #endregion

    void Awake()
    {  

        txtTitle = NGUITools.FindChildComponent<UILabel>(gameObject, "Award/Title");
        txtDesc = NGUITools.FindChildComponent<UILabel>(gameObject, "Award/AwardCommon/Tip");
        txtVipDesc = NGUITools.FindChildComponent<UILabel>(gameObject, "Award/AwardVip/Tip");
        awardIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Award/AwardCommon/Icon");
        vipAwardIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Award/AwardVip/Icon");
        objVip = NGUITools.FindChild(gameObject, "Award/AwardVip");
        objCommon = NGUITools.FindChild(gameObject, "Award/AwardCommon");
        if (null != objCommon)
        {
            vCommonPos = objCommon.transform.localPosition;
        }
    }

    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(widget);
        UserHeadIconWidget.ReleaseUserHeadIconWidget(vipWidget);
    }
}
