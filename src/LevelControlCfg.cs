/*
 * Base config: level limits.
 */
using Thrift.Protocol;

[System.Serializable]
public class LevelControlCfg : TBase
{
    private int _maxPopLevel;

    /// <summary>
    /// Holds the flag that MaxPopLevel's setter raises, which Write checks before emitting the
    /// field.
    /// </summary>
    public Isset __isset;

    public int MaxPopLevel
    {
        get { return _maxPopLevel; }
        // Assigning any value, 0 included, marks the field as set.
        set
        {
            __isset.maxPopLevel = true;
            _maxPopLevel = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool maxPopLevel;
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            // The Stop field ends the loop, and the struct end is read after it.
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    // Field 1 of any other type is skipped, and MaxPopLevel stays unset.
                    if (field.Type == TType.I32)
                    {
                        MaxPopLevel = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Unknown ids are skipped so that any other fields are passed over.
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
        oprot.WriteStructBegin(new TStruct("LevelControlCfg"));
        TField field = new TField();
        // The field is written only if it was set. It goes out with id 1, which is what Read
        // matches on, and the name is just a label.
        if (__isset.maxPopLevel)
        {
            field.Name = "maxPopLevel";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxPopLevel);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints 0 when the value was never set.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("LevelControlCfg(");
        sb.Append("MaxPopLevel: ");
        sb.Append(MaxPopLevel);
        sb.Append(")");
        return sb.ToString();
    }
}
