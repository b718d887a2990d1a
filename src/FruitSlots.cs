/*
 * Base config: the fruit slots game's timings.
 */
using Thrift.Protocol;

[System.Serializable]
public class FruitSlots : TBase
{
    /// <summary>
    /// Backing fields; the properties below set the matching __isset flag on every assignment.
    /// </summary>
    private int _minTime;
    private int _maxTime;
    private int _refreshInterval;

    /// <summary>
    /// One flag per field; Write emits only the fields whose flag is set.
    /// </summary>
    public Isset __isset;

    public int MinTime
    {
        get { return _minTime; }
        set
        {
            __isset.minTime = true;
            _minTime = value;
        }
    }

    public int MaxTime
    {
        get { return _maxTime; }
        set
        {
            __isset.maxTime = true;
            _maxTime = value;
        }
    }

    public int RefreshInterval
    {
        get { return _refreshInterval; }
        set
        {
            __isset.refreshInterval = true;
            _refreshInterval = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool minTime;
        public bool maxTime;
        public bool refreshInterval;
    }

    /// <summary>
    /// Reads fields until the stop marker. Ids 1 to 3 with type I32 go through the setters and are
    /// so marked as set; an unknown id or a wrong type is skipped and leaves that field as it was.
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
                // Example: field 1 of type I32 with value 30 sets MinTime to 30 and
                // __isset.minTime to true.
                case 1:
                    if (field.Type == TType.I32)
                    {
                        MinTime = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        MaxTime = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        RefreshInterval = iprot.ReadI32();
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
    /// Writes the set fields in id order, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("FruitSlots"));
        // One TField is reused for every written field.
        TField field = new TField();
        // Unset fields are left out of the stream, so a reader sees them as absent rather than as
        // 0.
        if (__isset.minTime)
        {
            field.Name = "minTime";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MinTime);
            oprot.WriteFieldEnd();
        }
        if (__isset.maxTime)
        {
            field.Name = "maxTime";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxTime);
            oprot.WriteFieldEnd();
        }
        if (__isset.refreshInterval)
        {
            field.Name = "refreshInterval";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RefreshInterval);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values even when unset; a field never assigned shows 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("FruitSlots(");
        sb.Append("MinTime: ");
        sb.Append(MinTime);
        sb.Append(",MaxTime: ");
        sb.Append(MaxTime);
        sb.Append(",RefreshInterval: ");
        sb.Append(RefreshInterval);
        sb.Append(")");
        return sb.ToString();
    }
}
