/*
 * Wraps either a daily award or a collective award as one list item in ConmmonSignInAward shape,
 * so the same cells and tips can show both kinds. For collective awards the required count of
 * signed days is copied into DayIndex. DayIndex is therefore a one-based day for daily awards and
 * a signed-day threshold for collective ones. Display properties pick the male or female variant
 * by the controlled player's PlayerSex, using male for 0 or when no player exists. Names and icons
 * come from the static GetAwardInfo, which reads the icon config and message texts.
 */
using System;
using UnityEngine;
using ZenmeTec;

public class SignInAward : OptListCtrl.OptListItem
{
    #region Protected

    bool _isCollective = false;
    ConmmonSignInAward award;

    #endregion

    #region Public Function

    public SignInAward(ConmmonSignInAward commonAward)
    {
        // The daily award is kept by reference.
        award = commonAward;
        _isCollective = false;
    }

    public SignInAward(CollectiveSignInAward collectiveAward)
    {
        _isCollective = true;
        Copy(collectiveAward);
    }

    public long UniqueId
    {
        // Returns -1 when no award is held.
        get { return award == null ? -1 : award.DayIndex; }
    }

    void Copy(CollectiveSignInAward collectiveAward)
    {
        // Only these fields carry over, with DayAmount becoming DayIndex.
        award = new ConmmonSignInAward();
        award.DayIndex = collectiveAward.DayAmount;
        award.MaleAwardType = collectiveAward.MaleAwardType;
        award.MaleAwardItemId = collectiveAward.MaleAwardItemId;
        award.MaleAwardItemAmount = collectiveAward.MaleAwardItemAmount;
        award.FemaleAwardType = collectiveAward.FemaleAwardType;
        award.FemaleAwardItemId = collectiveAward.FemaleAwardItemId;
        award.FemaleAwardItemAmount = collectiveAward.FemaleAwardItemAmount;
        award.VipAward = collectiveAward.VipAward;
    }

    public bool isCollective
    {
        get { return _isCollective; }
    }

    public ConmmonSignInAward Award
    {
        get { return award; }
    }

    public string DummyIcon
    {
        get
        {
            int sex = 0;
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                sex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;
            }
            // Every award type yields the same sprite name.
            return sex == 0 ? GetAwardIconDummy(award.MaleAwardType) : GetAwardIconDummy(award.FemaleAwardType);
        }
    }

    public string CommonIcon
    {
        get 
        {
            // Each of these properties runs the full lookup and returns one of its outputs.
            int count;
            string name, icon;
            GetCommonAwardInfo(out name, out icon, out count);
            return icon;
        }
    }

    public string VipIcon
    {
        get
        {
            int count;
            string name, icon;
            GetVipAwardInfo(out name, out icon, out count);
            return icon;
        }
    }

    string GetAwardIconDummy(int type)
    {
        if (type == (int)ActiveSignAwardType.NORMAL)
        {
            return "Present";
        }
        else if (type == (int)ActiveSignAwardType.BIND_DIAMOND)
        {
            return "Present";
        }
        else if (type == (int)ActiveSignAwardType.DIAMOND)
        {
            return "Present";
        }
        else if (type == (int)ActiveSignAwardType.ITEM)
        {
            return "Present";
        }
        return "Present";
    }

    public string AwardName
    {
        get
        {
            int count;
            string name, icon;
            GetCommonAwardInfo(out name, out icon, out count);
            return name;
        }
    }

    public string VipAwardName
    {
        get
        {
            int count;
            string name, icon;
            GetVipAwardInfo(out name, out icon, out count);
            return name;
        }
    }

    public int AwardCount
    {
        get
        {
            int count;
            string name, icon;
            GetCommonAwardInfo(out name, out icon, out count);
            return count;
        }
    }

    public int VipAwardCount
    {
        get
        {
            int count;
            string name, icon;
            GetVipAwardInfo(out name, out icon, out count);
            return count;
        }
    }

    public void GetCommonAwardInfo(out string name, out string icon, out int count)
    {
        // The outputs start empty, so callers get empty text and a zero count when no award is
        // held.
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
            GetAwardInfo(award.MaleAwardType, award.MaleAwardItemId, out name, out icon);
            count = award.MaleAwardItemAmount;
        }
        else
        {
            GetAwardInfo(award.FemaleAwardType, award.FemaleAwardItemId, out name, out icon);
            count = award.FemaleAwardItemAmount;
        }
    }

    public void GetVipAwardInfo(out string name, out string icon, out int count)
    {
        name = string.Empty;
        icon = string.Empty;
        count = 0;
        if (award == null || award.VipAward == null)
        {
            return;
        }
        int sex = 0;
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            sex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;
        }
        // With a player present, a level of 0 or below becomes 1, so non-VIP players see the
        // lowest tier. Without a player the level stays 0.
        int vipLvl = 0;
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            vipLvl = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLvl;
            if (vipLvl <= 0)
            {
                vipLvl = 1;
            }
        }
        // Every tier whose StartLevel..EndLevel range holds the level overwrites the outputs, so
        // the last match wins. Example: level 5 with tiers 1-3 and 4-6 uses 4-6. If no tier
        // matches, the outputs stay empty and 0.
        for (int i = 0; i < award.VipAward.Count; ++i)
        {
            VipSignAward vipAward = award.VipAward[i];
            if (vipLvl >= vipAward.StartLevel && vipLvl <= vipAward.EndLevel)
            {
                if (sex == 0)
                {
                    count = vipAward.MaleAwardItemAmount;
                    GetAwardInfo(vipAward.MaleAwardType, vipAward.MaleAwardItemId, out name, out icon);
                }
                else
                {
                    count = vipAward.FemaleAwardItemAmount;
                    GetAwardInfo(vipAward.FemaleAwardType, vipAward.FemaleAwardItemId, out name, out icon);
                }
            }
        }
    }

    /// <summary>
    /// Maps an award type to an icon from the base IconCfg and a localized name. For ITEM the id is
    /// looked up as a real item. An unknown type or a missing IconCfg leaves both strings empty.
    /// </summary>
    public static void GetAwardInfo(int type, int id, out string name, out string icon)
    {
        name = string.Empty;
        icon = string.Empty;
        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        IconCfg iconCfg = loader.GetBaseCfg().IconCfg;
        if (iconCfg == null)
        {
            return;
        }
        if (type == (int)ActiveSignAwardType.NORMAL)
        {
            icon = iconCfg.CheckIcon;
            name = loader.GetMessageTxt(MESSAGE_ID.Game_Card);
        }
        else if (type == (int)ActiveSignAwardType.BIND_DIAMOND)
        {
            icon = iconCfg.FreeIBIcon;
            name = loader.GetMessageTxt(MESSAGE_ID.GAME_FREEDIAMOND);
        }
        else if (type == (int)ActiveSignAwardType.DIAMOND)
        {
            icon = iconCfg.IBIcon;
            name = loader.GetMessageTxt(MESSAGE_ID.GAME_DIAMOND);
        }
        else if (type == (int)ActiveSignAwardType.ITEM)
        {
            //道具
            System.Object objItem = Item.GetRealItem(id);
            icon = Item.GetItemIcon(objItem);
            name = Item.GetItemName(objItem);
        }
    }

    #endregion
}
