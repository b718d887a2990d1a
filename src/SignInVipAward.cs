/*
 * Wraps one VIP tier of a sign-in award as a list item, keyed by the tier's StartLevel.
 * GetAwardInfo picks the male or female fields by the controlled player's PlayerSex, using male
 * for 0 or when no player exists. It resolves the name and icon through SignInAward.GetAwardInfo.
 * With no tier the outputs stay empty and 0.
 */
using UnityEngine;
using ZenmeTec;

public class SignInVipAward : OptListCtrl.OptListItem
{
    #region Protected

    VipSignAward award;

    #endregion

    #region Public

    public SignInVipAward(VipSignAward vipAward)
    {
        award = vipAward;
    }

    public long UniqueId
    {
        get { return award == null ? -1 : award.StartLevel; }
    }

    public VipSignAward Award
    {
        get { return award; }
    }

    public void GetAwardInfo(out string name, out string icon, out int count)
    {
        name = string.Empty;
        icon = string.Empty;
        count = 0;
        if (award == null)
        {
            return;
        }
        int sex = 0;
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            sex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;
        }
        if (sex == 0)
        {
            count = award.MaleAwardItemAmount;
            SignInAward.GetAwardInfo(award.MaleAwardType, award.MaleAwardItemId, out name, out icon);
        }
        else
        {
            count = award.FemaleAwardItemAmount;
            SignInAward.GetAwardInfo(award.FemaleAwardType, award.FemaleAwardItemId, out name, out icon);
        }
    }

    #endregion
}
