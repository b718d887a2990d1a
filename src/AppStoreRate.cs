/*
 * Base config: when to ask for a store rating (minutes of play).
 */
using Thrift.Protocol;

/// <summary>
/// Thrift struct with a single I32 field, id 1.
/// </summary>
[System.Serializable]
public class AppStoreRate : TBase
{
    private int _rateActTime;

    /// <summary>
    /// Flag raised by the RateActTime setter. Write leaves the field out until it is set, by code
    /// or by Read.
    /// </summary>
    public Isset __isset;

    public int RateActTime
    {
        get { return _rateActTime; }
        set
        {
            // The flag is raised even when the assigned value is 0.
            __isset.rateActTime = true;
            _rateActTime = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool rateActTime;
    }

    /// <summary>
    /// Reads until Stop. Id 1 with the I32 type sets RateActTime; any other id or type is skipped,
    /// so an absent value stays 0 and unset.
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
                        RateActTime = iprot.ReadI32();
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
    /// Writes field 1 only when it is flagged, always followed by Stop so a reader's loop ends.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("AppStoreRate"));
        TField field = new TField();
        if (__isset.rateActTime)
        {
            field.Name = "rateActTime";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RateActTime);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the value even when it is unset, as 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("AppStoreRate(");
        sb.Append("RateActTime: ");
        sb.Append(RateActTime);
        sb.Append(")");
        return sb.ToString();
    }
}
