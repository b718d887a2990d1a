/*
 * One pass mode rush buy row: the money it costs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Each row carries an i32 ID as field 1 and an i32 Money as field 2; the reader keys rows by ID.
/// </summary>
[Serializable]
public class MissionRushBuyList : TBase
{
    private int _ID;
    private int _Money;

    /// <summary>
    /// The ID and Money setters raise these flags, and Write emits only flagged fields. A Money
    /// never assigned is omitted, not written as 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool Money;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public int Money
    {
        get { return _Money; }
        set { __isset.Money = true; _Money = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            // The loop reads until Stop. An unknown field ID, or an ID with a type other than i32,
            // goes to Skip, so that property and its flag keep their prior state.
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        ID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        // Assigning through the property raises the Money flag, so the value
                        // survives a read-then-write round trip.
                        Money = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("MissionRushBuyList"));
        // One TField is reused; its name, type and ID are reset before each field header is
        // written.
        TField field = new TField();
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ID);
            oprot.WriteFieldEnd();
        }
        // Money is written only when flagged. Its value is not checked, so 0 or a negative number
        // that was assigned is still emitted.
        if (__isset.Money)
        {
            field.Name = "Money";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Money);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("MissionRushBuyList(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",Money: ");
        sb.Append(Money);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class MissionRushBuyListArray : TableArray<MissionRushBuyList>
{
    public List<MissionRushBuyList> VMissionRushBuyList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class MissionRushBuyListReader
{
    /// <summary>
    /// Adds rows under their boxed ID, keeping the first row for each ID and any key already in the
    /// map. For IDs 2, 5, 2 the map ends with two entries. The map must not be null.
    /// </summary>
    public static void Array2Hash(MissionRushBuyListArray vMissionRushBuyList, ref Hashtable mapMissionRushBuyList)
    {
        foreach (MissionRushBuyList row in vMissionRushBuyList.VMissionRushBuyList)
        {
            if (!mapMissionRushBuyList.Contains(row.ID))
            {
                mapMissionRushBuyList.Add(row.ID, row);
            }
        }
    }
}
