/*
 * One player level: the experience it needs and its action power maximum and level-up award.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class Level : TBase
{
    /// <summary>
    /// Backing values for the four table columns. Any column that is not read stays 0.
    /// </summary>
    private int _NLevel;
    private int _NExp;
    private int _ActionPowerMaxValue;
    private int _ActionPowerLevelUpAward;

    /// <summary>
    /// Holds one flag per column. A property setter raises the flag, and Write uses the flags to
    /// decide which fields to emit.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool NLevel;
        public bool NExp;
        public bool ActionPowerMaxValue;
        public bool ActionPowerLevelUpAward;
    }

    public int NLevel
    {
        get { return _NLevel; }
        set { __isset.NLevel = true; _NLevel = value; }
    }

    public int NExp
    {
        get { return _NExp; }
        set { __isset.NExp = true; _NExp = value; }
    }

    public int ActionPowerMaxValue
    {
        get { return _ActionPowerMaxValue; }
        set { __isset.ActionPowerMaxValue = true; _ActionPowerMaxValue = value; }
    }

    public int ActionPowerLevelUpAward
    {
        get { return _ActionPowerLevelUpAward; }
        set { __isset.ActionPowerLevelUpAward = true; _ActionPowerLevelUpAward = value; }
    }

    /// <summary>
    /// Fields can arrive in any order. Each recognised id with the I32 type goes through its
    /// property, which also marks it as set.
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
                    // A field id that arrives with the wrong type is skipped rather than
                    // converted, and its column stays unset.
                    if (field.Type == TType.I32)
                    {
                        NLevel = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        NExp = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        ActionPowerMaxValue = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        ActionPowerLevelUpAward = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Ids outside 1 to 4 are skipped, so unknown fields do not break the read.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Only set fields are written, each under its fixed id. For example, a Level with only NLevel
    /// = 5 set writes field 1 with 5 and then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("Level"));
        // One TField is filled in again before each field is written.
        TField field = new TField();
        if (__isset.NLevel)
        {
            field.Name = "NLevel";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NLevel);
            oprot.WriteFieldEnd();
        }
        if (__isset.NExp)
        {
            field.Name = "NExp";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NExp);
            oprot.WriteFieldEnd();
        }
        if (__isset.ActionPowerMaxValue)
        {
            field.Name = "ActionPowerMaxValue";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ActionPowerMaxValue);
            oprot.WriteFieldEnd();
        }
        if (__isset.ActionPowerLevelUpAward)
        {
            field.Name = "ActionPowerLevelUpAward";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ActionPowerLevelUpAward);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// All four values are printed whether set or not, and unset ones print as 0.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("Level(");
        sb.Append("NLevel: ");
        sb.Append(NLevel);
        sb.Append(",NExp: ");
        sb.Append(NExp);
        sb.Append(",ActionPowerMaxValue: ");
        sb.Append(ActionPowerMaxValue);
        sb.Append(",ActionPowerLevelUpAward: ");
        sb.Append(ActionPowerLevelUpAward);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class LevelArray : TableArray<Level>
{
    public List<Level> VLevel
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class LevelReader
{
    /// <summary>
    /// Rows are keyed by NLevel. If two rows share a level, the first one is kept. A row whose
    /// NLevel was never read is stored under key 0.
    /// </summary>
    public static void Array2Hash(LevelArray vLevel, ref Hashtable mapLevel)
    {
        foreach (Level row in vLevel.VLevel)
        {
            // The key is a boxed int, so lookups must pass an int level.
            if (!mapLevel.Contains(row.NLevel))
            {
                mapLevel.Add(row.NLevel, row);
            }
        }
    }
}
