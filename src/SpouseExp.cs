/*
 * One marriage intimacy level (wedding anniversary): the experience it starts at and its name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Level is field 1 (I32), Exp is field 2 (I32) and Name is field 3 (String). Each setter raises
/// its __isset flag and Write emits only flagged fields, so an unassigned Level or Exp is not
/// written, and ToString can't tell it apart from 0.
/// </summary>
[Serializable]
public class SpouseExp : TBase
{
    private int _Level;
    private int _Exp;
    private string _Name;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Level;
        public bool Exp;
        public bool Name;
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

    public string Name
    {
        get { return _Name; }
        set { __isset.Name = true; _Name = value; }
    }

    /// <summary>
    /// Reads until the stop marker and accepts each known id only with its expected wire type,
    /// skipping everything else. Fields absent from the input keep their old values.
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
                    if (field.Type == TType.String)
                    {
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
        oprot.WriteStructBegin(new TStruct("SpouseExp"));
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
        // A null Name is left out even when its flag is set.
        if (Name != null && __isset.Name)
        {
            field.Name = "Name";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Name);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// A missing Name shows as empty text, since StringBuilder.Append of a null string adds
    /// nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("SpouseExp(");
        sb.Append("Level: ");
        sb.Append(Level);
        sb.Append(",Exp: ");
        sb.Append(Exp);
        sb.Append(",Name: ");
        sb.Append(Name);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class SpouseExpArray : TableArray<SpouseExp>
{
    /// <summary>
    /// Get and set pass straight through to the inherited Rows.
    /// </summary>
    public List<SpouseExp> VSpouseExp
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class SpouseExpReader
{
    /// <summary>
    /// Indexes rows by Level as a boxed int, so lookups must pass an int. With two rows of Level 3,
    /// the first is kept and the second is dropped without notice, and a level already in the map
    /// is never overwritten. The method only adds to the map it is given and never reassigns it.
    /// vSpouseExp must not be null.
    /// </summary>
    public static void Array2Hash(SpouseExpArray vSpouseExp, ref Hashtable mapSpouseExp)
    {
        foreach (SpouseExp row in vSpouseExp.VSpouseExp)
        {
            if (!mapSpouseExp.Contains(row.Level))
            {
                mapSpouseExp.Add(row.Level, row);
            }
        }
    }
}
