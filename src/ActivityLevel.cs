/*
 * One activity (liveness) level: its level number, the experience it needs and the message ids of
 * the rights it brings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Struct with two i32 fields (Level id 1, Exp id 2) and a list of i32 (id 3), handled with the
/// same isset pattern as the other TBase structs.
/// </summary>
[Serializable]
public class ActivityLevel : TBase
{
    private int _Level;
    private int _Exp;
    /// <summary>
    /// Null on a new instance and stays null until field 3 is read or a list is assigned.
    /// </summary>
    private List<int> _VActivityRightDesc;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Level;
        public bool Exp;
        public bool VActivityRightDesc;
    }

    public int Level
    {
        get { return _Level; }
        set { __isset.Level = true; _Level = value; }
    }

    public int Exp
    {
        get { return _Exp; }
        set { __isset.Exp = true; _Exp = value; }
    }

    /// <summary>
    /// The setter stores the given reference and raises the flag, so later changes made through
    /// that list appear in the next Write.
    /// </summary>
    public List<int> VActivityRightDesc
    {
        get { return _VActivityRightDesc; }
        set { __isset.VActivityRightDesc = true; _VActivityRightDesc = value; }
    }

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
                        Level = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        Exp = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    // Field 3 must arrive with type List, otherwise it is skipped and the previous
                    // list is kept. The element type in the list header is not checked, and each
                    // element is read as I32.
                    if (field.Type == TType.List)
                    {
                        {
                            // A fresh list is created for each occurrence of field 3, so a
                            // repeated field replaces the earlier contents instead of appending.
                            // An empty list on the wire yields an empty but flagged list.
                            VActivityRightDesc = new List<int>();
                            TList _list1 = iprot.ReadListBegin();
                            // Reads exactly the header count of elements. A header count of 3
                            // means three ReadI32 calls, added in stream order.
                            for (int _i1 = 0; _i1 < _list1.Count; ++_i1)
                            {
                                int _elem1;
                                _elem1 = iprot.ReadI32();
                                VActivityRightDesc.Add(_elem1);
                            }
                            iprot.ReadListEnd();
                        }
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
        oprot.WriteStructBegin(new TStruct("ActivityLevel"));
        TField field = new TField();
        if (__isset.Level)
        {
            field.Name = "Level";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Level);
            oprot.WriteFieldEnd();
        }
        if (__isset.Exp)
        {
            field.Name = "Exp";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Exp);
            oprot.WriteFieldEnd();
        }
        // Both checks are needed because assigning null through the setter raises the flag. In
        // that case the field is left out entirely.
        if (VActivityRightDesc != null && __isset.VActivityRightDesc)
        {
            field.Name = "VActivityRightDesc";
            field.Type = TType.List;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            {
                // The header records type I32 and the current Count before the elements follow, so
                // the list must not change while it is being written.
                oprot.WriteListBegin(new TList(TType.I32, VActivityRightDesc.Count));
                foreach (int _iter2 in VActivityRightDesc)
                {
                    oprot.WriteI32(_iter2);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints Level and Exp even when unset.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ActivityLevel(");
        sb.Append("Level: ");
        sb.Append(Level);
        sb.Append(",Exp: ");
        sb.Append(Exp);
        sb.Append(",VActivityRightDesc: ");
        sb.Append(VActivityRightDesc);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class ActivityLevelArray : TableArray<ActivityLevel>
{
    public List<ActivityLevel> VActivityLevel
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class ActivityLevelReader
{
    /// <summary>
    /// Indexes rows by Level, and the first row for a level wins. For example, rows with levels 1,
    /// 1, 2 give two entries, with level 1 mapped to the first row. Existing entries are kept, and
    /// keys are boxed ints.
    /// </summary>
    public static void Array2Hash(ActivityLevelArray vActivityLevel, ref Hashtable mapActivityLevel)
    {
        foreach (ActivityLevel row in vActivityLevel.VActivityLevel)
        {
            // The check avoids the ArgumentException that Hashtable.Add throws on a duplicate key.
            if (!mapActivityLevel.Contains(row.Level))
            {
                mapActivityLevel.Add(row.Level, row);
            }
        }
    }
}
