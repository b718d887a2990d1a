/*
 * Holds one equipped avatar part as a template ID paired with its DIY customization data. The
 * static builders turn a server avatar list into one of two shapes. One is a fixed array with one
 * slot per part, filled by asking the data loader which part each template belongs to. The other
 * is a plain list in input order.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// avatar装备
/// </summary>
public class AvatarEquip
{
    public int nAvatarID;
    public ZenmeTec.AvatarDiyArea m_DiyData = new ZenmeTec.AvatarDiyArea();


    public AvatarEquip()
    {

    }

    /// <summary>
    /// Stores the given DIY object as it is, so a null diy leaves the field null.
    /// </summary>
    public AvatarEquip(int nId, ZenmeTec.AvatarDiyArea diy)
    {
        nAvatarID = nId;
        m_DiyData = diy;
    }

    public void Set(int nID, ZenmeTec.AvatarDiyArea diyData)
    {
        nAvatarID = nID;
        m_DiyData = diyData;
    }

    public void Set(AvatarEquip equip)
    {
        nAvatarID = equip.nAvatarID;
        m_DiyData = equip.m_DiyData;
    }

    public void Set(AvatarItem item)
    {
        // A null item leaves both fields unchanged.
        if (item == null)
        {
            return;
        }

        nAvatarID   =   item.ItemTableID;
        m_DiyData   =   item.m_DiyData;
    }

    /// <summary>
    /// 清除装备或饰品
    /// </summary>
    public void Clear()
    {
        nAvatarID = 0;

        if (m_DiyData != null)
        {
            m_DiyData = new ZenmeTec.AvatarDiyArea();
        }
    }

    /// <summary>
    /// Every slot gets its own empty instance, so callers can write fields without null checks; a
    /// count of 0 gives an empty array.
    /// </summary>
    public static AvatarEquip[] CreateInstance(int count)
    {
        AvatarEquip[] values = new AvatarEquip[count];

        for (int i = 0; i < count; i++)
        {
            values[i] = new AvatarEquip();
        }

        return values;
    }

    public static AvatarEquip[] CreateInstance(
        List<ZenmeTec.AvatarInfo> avatarList)
    {
        // Slots are indexed by (int)avatar.ePart, so every part value must be below 51.
        AvatarEquip[] values = CreateInstance(51);//Totally 51 avatar parts

        if (avatarList == null)
        {
            return values;
        }

        for (int i = 0; i < avatarList.Count; i++)
        {
            ZenmeTec.AvatarInfo info = avatarList[i];

            if (info == null)
            {
                continue;
            }

            int nTemplateID = info.TemplateId;
            BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(nTemplateID);

            // Templates the data loader does not know are skipped, leaving that slot at ID 0.
            if (avatar == null)
            {
                continue;
            }

            // When two entries map to the same part, the later one wins; for example, two items in
            // part 3 leave only the second in slot 3.
            values[(int)avatar.ePart].nAvatarID = nTemplateID;
            values[(int)avatar.ePart].m_DiyData = info.DiyAreas;
        }

        return values;
    }

    public static List<AvatarEquip> CreateInstanceByList(
        List<ZenmeTec.AvatarInfo> avatarList)
    {
        // Unlike the array builder, a null list gives null here rather than empty slots; no part
        // lookup is done, and order follows the input.
        if (avatarList == null)
        {
            return null;
        }

        List<AvatarEquip>   list = new List<AvatarEquip>();

        for (int i = 0; i < avatarList.Count; i++)
        {
            ZenmeTec.AvatarInfo info = avatarList[i];

            if (info == null)
            {
                continue;
            }

            AvatarEquip equip = new AvatarEquip();

            equip.nAvatarID = info.TemplateId;
            equip.m_DiyData = info.DiyAreas;

            list.Add(equip);
        }

        return list;
    }
}
