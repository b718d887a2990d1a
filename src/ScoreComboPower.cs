/*
 * A combo power entry of the score options: combos from RankMin to RankMax score with Value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class ScoreComboPower : TBase
{
    private int _RankMin;
    private int _RankMax;
    private int _Value;

    /// <summary>
    /// Records which of the three values were assigned through their properties, and Write consults
    /// it so that only assigned fields go on the wire. Read sets these flags as well, since it
    /// assigns through the properties.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool RankMin;
        public bool RankMax;
        public bool Value;
    }

    public int RankMin
    {
        get { return _RankMin; }
        set { __isset.RankMin = true; _RankMin = value; }
    }

    public int RankMax
    {
        get { return _RankMax; }
        set { __isset.RankMax = true; _RankMax = value; }
    }

    public int Value
    {
        get { return _Value; }
        set { __isset.Value = true; _Value = value; }
    }

    /// <summary>
    /// Fills this instance in place from one struct on the protocol. Earlier values and flags are
    /// not cleared, so a field missing from the stream keeps whatever it held before.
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
                    // An id whose wire type is not I32 is skipped rather than read, leaving both
                    // the property and its flag untouched.
                    if (field.Type == TType.I32) { RankMin = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); }
                    break;
                case 2:
                    if (field.Type == TType.I32) { RankMax = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); }
                    break;
                case 3:
                    if (field.Type == TType.I32) { Value = iprot.ReadI32(); } else { TProtocolUtil.Skip(iprot, field.Type); }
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
        oprot.WriteStructBegin(new TStruct("ScoreComboPower"));
        TField field = new TField();
        // A field that was never set is left out entirely rather than written as 0. For example,
        // with only RankMin = 5 and Value = 10 set, the output holds ids 1 and 3 followed by the
        // stop marker.
        if (__isset.RankMin)
        {
            field.Name = "RankMin"; field.Type = TType.I32; field.ID = 1;
            oprot.WriteFieldBegin(field); oprot.WriteI32(RankMin); oprot.WriteFieldEnd();
        }
        if (__isset.RankMax)
        {
            field.Name = "RankMax"; field.Type = TType.I32; field.ID = 2;
            oprot.WriteFieldBegin(field); oprot.WriteI32(RankMax); oprot.WriteFieldEnd();
        }
        if (__isset.Value)
        {
            field.Name = "Value"; field.Type = TType.I32; field.ID = 3;
            oprot.WriteFieldBegin(field); oprot.WriteI32(Value); oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values whether or not they were set, so an unset field shows as 0 and looks
    /// the same as a real 0.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ScoreComboPower(");
        sb.Append("RankMin: ").Append(RankMin).Append(",RankMax: ").Append(RankMax).Append(",Value: ").Append(Value);
        sb.Append(")");
        return sb.ToString();
    }
}
