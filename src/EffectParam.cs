/*
 * Base config: combo counts at which the traditional mode's effects change.
 */
using Thrift.Protocol;

/// <summary>
/// Holds two int combo thresholds as a Thrift struct. Each setter raises its flag, Read fills
/// fields 1 and 2 through those setters, and Write emits only the flagged fields.
/// </summary>
[System.Serializable]
public class EffectParam : TBase
{
    private int _comboValve1;
    private int _comboValve2;

    /// <summary>
    /// Records which values were assigned. A value left at its default 0 without a set is not
    /// written.
    /// </summary>
    public Isset __isset;

    public int ComboValve1
    {
        get { return _comboValve1; }
        set
        {
            __isset.comboValve1 = true;
            _comboValve1 = value;
        }
    }

    public int ComboValve2
    {
        get { return _comboValve2; }
        set
        {
            __isset.comboValve2 = true;
            _comboValve2 = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool comboValve1;
        public bool comboValve2;
    }

    /// <summary>
    /// Reads fields until the Stop marker. An id other than 1 or 2, or a known id whose type is not
    /// I32, is skipped, and the matching value and flag stay as they were.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        // Assigning through the property also raises the flag, so a value read
                        // here is written back by Write.
                        ComboValve1 = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        ComboValve2 = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the flagged fields in id order, then the Stop marker that Read waits for. With
    /// nothing set, the struct holds only that marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("EffectParam"));
        TField field = new TField();
        if (__isset.comboValve1)
        {
            field.Name = "comboValve1";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ComboValve1);
            oprot.WriteFieldEnd();
        }
        if (__isset.comboValve2)
        {
            field.Name = "comboValve2";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ComboValve2);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values whether set or not, so an unset value shows as 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("EffectParam(");
        sb.Append("ComboValve1: ");
        sb.Append(ComboValve1);
        sb.Append(",ComboValve2: ");
        sb.Append(ComboValve2);
        sb.Append(")");
        return sb.ToString();
    }
}
