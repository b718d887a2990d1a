/*
 * One pass mode mission (chapter) name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Each row carries an i32 ID as field 1 and a string Name as field 2, each with its own set flag.
/// </summary>
[Serializable]
public class MissionNameList : TBase
{
    private int _ID;
    private string _Name;

    /// <summary>
    /// The ID and Name setters raise these flags; Write uses them, together with a null check for
    /// Name, to decide which fields to emit.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool Name;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public string Name
    {
        get { return _Name; }
        set { __isset.Name = true; _Name = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            // A field whose ID is not 1 or 2, or whose type does not match, is skipped. Skipping
            // keeps the protocol aligned for the ReadFieldEnd that follows.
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
                    if (field.Type == TType.String)
                    {
                        // ReadString decodes the value, and assigning it through the property
                        // marks Name as set.
                        Name = iprot.ReadString();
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
        oprot.WriteStructBegin(new TStruct("MissionNameList"));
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
        // Name is written only when it is both non-null and flagged. Assigning null still raises
        // the flag, yet field 2 is left out of the output.
        if (Name != null && __isset.Name)
        {
            field.Name = "Name";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Name);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("MissionNameList(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",Name: ");
        // A null Name appends nothing, which gives text such as MissionNameList(ID: 5,Name: ).
        sb.Append(Name);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class MissionNameListArray : TableArray<MissionNameList>
{
    public List<MissionNameList> VMissionNameList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class MissionNameListReader
{
    /// <summary>
    /// The first row for each ID wins. For rows with IDs 1, 2, 1 the map ends with two entries, and
    /// the second row with ID 1 is ignored. Keys already in the map before the call stay untouched.
    /// </summary>
    public static void Array2Hash(MissionNameListArray vMissionNameList, ref Hashtable mapMissionNameList)
    {
        foreach (MissionNameList row in vMissionNameList.VMissionNameList)
        {
            if (!mapMissionNameList.Contains(row.ID))
            {
                mapMissionNameList.Add(row.ID, row);
            }
        }
    }
}
