/*
 * One pass mode mission HP row: the HP it gives and the counters the pass mode reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct for one row of five 32-bit values with ids 1 through 5. Each setter raises a
/// matching __isset flag.
/// </summary>
[Serializable]
public class MissionHPList : TBase
{
    private int _ID;
    private int _HP;
    private int _MissionCountTotal;
    private int _MissionStarCount;
    private int _MissionRushClickID;

    /// <summary>
    /// These flags decide which of the five values Write sends. A value read from a stream is
    /// flagged; one never read stays unflagged at 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool HP;
        public bool MissionCountTotal;
        public bool MissionStarCount;
        public bool MissionRushClickID;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public int HP
    {
        get { return _HP; }
        set { __isset.HP = true; _HP = value; }
    }

    public int MissionCountTotal
    {
        get { return _MissionCountTotal; }
        set { __isset.MissionCountTotal = true; _MissionCountTotal = value; }
    }

    public int MissionStarCount
    {
        get { return _MissionStarCount; }
        set { __isset.MissionStarCount = true; _MissionStarCount = value; }
    }

    public int MissionRushClickID
    {
        get { return _MissionRushClickID; }
        set { __isset.MissionRushClickID = true; _MissionRushClickID = value; }
    }

    /// <summary>
    /// Reads until Stop. Each of ids 1 to 5 is accepted only as I32. A wrong type or unknown id is
    /// skipped whole so the following header still lines up.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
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
                        HP = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        MissionCountTotal = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        MissionStarCount = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        MissionRushClickID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Runs after every field, read or skipped, before the next header is fetched.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        // Fields are written in id order, 1 to 5, each behind its own flag check.
        oprot.WriteStructBegin(new TStruct("MissionHPList"));
        // One TField is reused for every header; name, type and id are reset before each
        // WriteFieldBegin.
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
        if (__isset.HP)
        {
            field.Name = "HP";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(HP);
            oprot.WriteFieldEnd();
        }
        if (__isset.MissionCountTotal)
        {
            field.Name = "MissionCountTotal";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MissionCountTotal);
            oprot.WriteFieldEnd();
        }
        if (__isset.MissionStarCount)
        {
            field.Name = "MissionStarCount";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MissionStarCount);
            oprot.WriteFieldEnd();
        }
        if (__isset.MissionRushClickID)
        {
            field.Name = "MissionRushClickID";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MissionRushClickID);
            oprot.WriteFieldEnd();
        }
        // The Stop marker lets Read end its loop after however many of the five fields were
        // written.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five values whatever their flags, so unset ones appear as 0.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("MissionHPList(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",HP: ");
        sb.Append(HP);
        sb.Append(",MissionCountTotal: ");
        sb.Append(MissionCountTotal);
        sb.Append(",MissionStarCount: ");
        sb.Append(MissionStarCount);
        sb.Append(",MissionRushClickID: ");
        sb.Append(MissionRushClickID);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table of rows; VMissionHPList reads and replaces the inherited Rows list.
/// </summary>
[Serializable]
public class MissionHPListArray : TableArray<MissionHPList>
{
    public List<MissionHPList> VMissionHPList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class MissionHPListReader
{
    /// <summary>
    /// Stores each row under its boxed ID in list order, skipping any ID already present. With rows
    /// (ID 3, HP 50) then (ID 3, HP 80), the map keeps HP 50. An unset ID keys at 0, so several
    /// rows lacking ID collapse into the first of them. Existing map entries are never replaced.
    /// Both arguments must be non-null, or the loop throws.
    /// </summary>
    public static void Array2Hash(MissionHPListArray vMissionHPList, ref Hashtable mapMissionHPList)
    {
        foreach (MissionHPList row in vMissionHPList.VMissionHPList)
        {
            if (!mapMissionHPList.Contains(row.ID))
            {
                mapMissionHPList.Add(row.ID, row);
            }
        }
    }
}
