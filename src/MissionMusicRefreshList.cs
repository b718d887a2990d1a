/*
 * One pass mode music refresh row: the HP a refresh costs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Each row decodes from, and encodes to, a Thrift struct with an i32 ID as field 1 and an i32 HP
/// as field 2. The reader class below keys rows by that ID.
/// </summary>
[Serializable]
public class MissionMusicRefreshList : TBase
{
    private int _ID;
    private int _HP;

    /// <summary>
    /// The property setters raise these flags, and Write emits a field only when its flag is true.
    /// A field that was never assigned is left out rather than written as 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool HP;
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

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // The loop runs until the Stop marker. A field with an unknown ID, or field 1 or 2
        // carrying a type other than i32, is skipped, so that property and its flag stay as they
        // were.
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
                        // Assigning through the property instead of the backing field raises the
                        // flag, so a later Write sends the value back out.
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
        oprot.WriteStructBegin(new TStruct("MissionMusicRefreshList"));
        // One TField is reused for both fields; its name, type and ID are overwritten before each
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
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("MissionMusicRefreshList(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",HP: ");
        sb.Append(HP);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class MissionMusicRefreshListArray : TableArray<MissionMusicRefreshList>
{
    public List<MissionMusicRefreshList> VMissionMusicRefreshList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class MissionMusicRefreshListReader
{
    /// <summary>
    /// Adds rows to the map keyed by boxed ID, and Hashtable matches those keys by value. When IDs
    /// repeat, as in 4, 7, 4, the first row with ID 4 stays and the later one is dropped. Entries
    /// already in the map are kept. The map must already exist, and the row list must not be null,
    /// or the foreach throws.
    /// </summary>
    public static void Array2Hash(MissionMusicRefreshListArray vMissionMusicRefreshList, ref Hashtable mapMissionMusicRefreshList)
    {
        foreach (MissionMusicRefreshList row in vMissionMusicRefreshList.VMissionMusicRefreshList)
        {
            if (!mapMissionMusicRefreshList.Contains(row.ID))
            {
                mapMissionMusicRefreshList.Add(row.ID, row);
            }
        }
    }
}
