/*
 * AvatarItem extends Item with appearance data: an 8-byte array of adjustment values, a separate
 * Hashtable of byte key/value details, and customization data. Reading defaults and writing
 * adjustment values both depend on the attached BaseAvatar's sCustom table, so AvatarBase must be
 * set first. DepthCopy pushes all of this into another existing instance.
 */
using System.Collections.Generic;
using System.Collections;

public class AvatarItem : Item
{
    private BaseAvatar m_BaseAvatar;
    // 将来不同部分的人物装备类可以扩充该类
    private byte[]  m_byDetail = new byte[8];
    public Hashtable m_Detail = new Hashtable();        // 外形细节调整        
    public ZenmeTec.AvatarDiyArea m_DiyData = new ZenmeTec.AvatarDiyArea();                 // 定制数据

    public AvatarItem()
    {
    }
    /// <summary>
    /// After this the base avatar is null, so SetDetail(type, value) does nothing and defaults read
    /// as 0 until AvatarBase is set again.
    /// </summary>
    public void Clear()
    {
        base.Clear();

        m_BaseAvatar = null;
        m_DiyData = null;
    }
    public Hashtable DetailValue
    {
        get
        {
            return m_Detail;
        }
    }
    /// <summary>
    /// Replaces all of m_Detail with the table's entries. A null table leaves the current contents
    /// unchanged. Keys are stored as boxed bytes, so lookups must also use byte keys.
    /// </summary>
    public void SetDetail(Dictionary<byte, byte> table)
    {
        //去空
        if (table == null)
        {
            return;
        }
        if (m_Detail == null)
        {
            m_Detail = new Hashtable();
        }
        else
        {
            m_Detail.Clear();
        }
        foreach (KeyValuePair<byte, byte> item in table)
        {
            m_Detail.Add(item.Key, item.Value);
        }
    }
    public byte GetDefaultDetailVaule(EAvatarAdjust type)
    {
        if (m_BaseAvatar == null)
            return 0;

        return m_BaseAvatar.sCustom[(int)type].BDefault;
    }

    public bool IsCanAdjuestDetail(EAvatarAdjust type)
    {
        if (m_BaseAvatar == null)
            return false;

        return m_BaseAvatar.sCustom[(int)type].BCanAdjust;
    }

    /// <summary>
    /// The IsCanAdjuestDetail check also guarantees a base avatar exists before AvatarBase is read
    /// below. With BMin 10 and BMax 200, a value of 250 is stored as 200 and a value of 5 as 10.
    /// </summary>
    public void SetDetail(EAvatarAdjust type, byte byValue)
    {
        if (m_byDetail == null)
            return;

        if (!IsCanAdjuestDetail(type))
            return;
        if (byValue > AvatarBase.sCustom[(int)type].BMax)
            byValue = AvatarBase.sCustom[(int)type].BMax;

        if (byValue < AvatarBase.sCustom[(int)type].BMin)
            byValue = AvatarBase.sCustom[(int)type].BMin;

        m_byDetail[(int)type] = byValue;
    }

    public BaseAvatar AvatarBase
    {
        get
        {
            return m_BaseAvatar;
        }
        set
        {
            m_BaseAvatar = value;
        }
    }
    /// <summary>
    /// Falls back to 0 for every slot when no base avatar is attached.
    /// </summary>
    private void ClearDetailValue()
    {
        for (int i = 0; i < m_byDetail.Length; ++i)
        {
            m_byDetail[i] = GetDefaultDetailVaule((EAvatarAdjust)i);
        }
    }

    public void DepthCopy(ref AvatarItem item)
    {
        if (item == null)
        {
            return;
        }

        item.ID = this.ID;
        item.ItemTableID = this.ItemTableID;
        item.Count = this.Count;
        item.m_DiyData = this.m_DiyData;
        item.Price = this.Price;
        item.ValidTime = this.ValidTime;
        item.Type = this.Type;
        item.BindState = this.BindState;

        for (int i = 0; i < this.m_byDetail.Length; i++)
        {
            item.m_byDetail[i] = this.m_byDetail[i];
        }

        // When the source has no entries, the target keeps its own m_Detail untouched rather than
        // being emptied.
        if (this.m_Detail != null && this.m_Detail.Count > 0)
        {
            if (item.DetailValue == null)
            {
                item.m_Detail = new Hashtable();
            }
            else
            {
                item.m_Detail.Clear();
            }

            foreach (DictionaryEntry kvp in this.m_Detail)
            {
                item.m_Detail.Add(kvp.Key, kvp.Value);
            }
        }

        item.AvatarBase = this.m_BaseAvatar;
    }
}
