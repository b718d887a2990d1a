/*
 * How a robot dancer plays: how often it judges, and the odds of each judgement.
 */
using Thrift.Protocol;

/// <summary>
/// Thrift-serialized record of five double ratios. Each property setter raises its flag in __isset,
/// and Write emits only the flagged fields, so a field counts as present once it has been assigned,
/// even to 0.0.
/// </summary>
[System.Serializable]
public class RobotRatio : TBase
{
    /// <summary>
    /// The backing fields start at 0.0 and change only through their properties or Read. Assigning
    /// a backing field directly would leave its __isset flag false, and Write would then drop that
    /// value.
    /// </summary>
    private double _fIntelligenceRatio;
    private double _fMissRatio;
    private double _fGoodRatio;
    private double _fGreatRatio;
    private double _fPerfectRatio;

    /// <summary>
    /// Because Isset is a struct, a new RobotRatio starts with every flag false. Nothing in this
    /// class resets a flag to false once it is set.
    /// </summary>
    public Isset __isset;

    public double fIntelligenceRatio
    {
        get { return _fIntelligenceRatio; }
        set
        {
            // The flag is raised on every assignment, including 0.0 or a value equal to the
            // current one. Any value ever assigned is therefore written.
            __isset.fIntelligenceRatio = true;
            _fIntelligenceRatio = value;
        }
    }

    public double fMissRatio
    {
        get { return _fMissRatio; }
        set
        {
            __isset.fMissRatio = true;
            _fMissRatio = value;
        }
    }

    public double fGoodRatio
    {
        get { return _fGoodRatio; }
        set
        {
            __isset.fGoodRatio = true;
            _fGoodRatio = value;
        }
    }

    public double fGreatRatio
    {
        get { return _fGreatRatio; }
        set
        {
            __isset.fGreatRatio = true;
            _fGreatRatio = value;
        }
    }

    public double fPerfectRatio
    {
        get { return _fPerfectRatio; }
        set
        {
            __isset.fPerfectRatio = true;
            _fPerfectRatio = value;
        }
    }

    /// <summary>
    /// Holds one presence flag per ratio, matched by name to the properties above. Write consults
    /// these flags and Read sets them indirectly through the property setters.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
        public bool fIntelligenceRatio;
        public bool fMissRatio;
        public bool fGoodRatio;
        public bool fGreatRatio;
        public bool fPerfectRatio;
    }

    /// <summary>
    /// Reads field headers until the Stop marker and matches each field by its numeric ID (1 to 5),
    /// not by its name. Values go through the setters, so every field that is read gets flagged and
    /// will be written back. Fields absent from the input keep their earlier values and flags,
    /// because nothing is cleared first.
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
                    // A known ID only counts if it carries the expected Double type. For example,
                    // ID 2 arriving as an integer is skipped, and fMissRatio keeps its previous
                    // value and flag.
                    if (field.Type == TType.Double)
                    {
                        fIntelligenceRatio = iprot.ReadDouble();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.Double)
                    {
                        fMissRatio = iprot.ReadDouble();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.Double)
                    {
                        fGoodRatio = iprot.ReadDouble();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.Double)
                    {
                        fGreatRatio = iprot.ReadDouble();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.Double)
                    {
                        fPerfectRatio = iprot.ReadDouble();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // IDs outside 1 to 5 are skipped over rather than rejected, so input carrying
                // extra fields still parses.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the flagged fields in ID order 1 to 5, then a Stop marker. A record with no flags set
    /// is written as an empty struct.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("RobotRatio"));
        // One TField object is reused for every field. Each block overwrites Name, Type and ID
        // before WriteFieldBegin, so the blocks must keep setting all three.
        TField field = new TField();
        if (__isset.fIntelligenceRatio)
        {
            field.Name = "fIntelligenceRatio";
            field.Type = TType.Double;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(fIntelligenceRatio);
            oprot.WriteFieldEnd();
        }
        if (__isset.fMissRatio)
        {
            field.Name = "fMissRatio";
            field.Type = TType.Double;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(fMissRatio);
            oprot.WriteFieldEnd();
        }
        if (__isset.fGoodRatio)
        {
            field.Name = "fGoodRatio";
            field.Type = TType.Double;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(fGoodRatio);
            oprot.WriteFieldEnd();
        }
        if (__isset.fGreatRatio)
        {
            field.Name = "fGreatRatio";
            field.Type = TType.Double;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(fGreatRatio);
            oprot.WriteFieldEnd();
        }
        if (__isset.fPerfectRatio)
        {
            field.Name = "fPerfectRatio";
            field.Type = TType.Double;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(fPerfectRatio);
            oprot.WriteFieldEnd();
        }
        // This Stop marker is what ends the read loop in Read. Without it, a reader would keep
        // consuming input as field headers.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five values whether or not they are flagged, so an unset ratio shows as 0 here
    /// even though Write would omit it.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("RobotRatio(");
        sb.Append("fIntelligenceRatio: ");
        sb.Append(fIntelligenceRatio);
        sb.Append(",fMissRatio: ");
        sb.Append(fMissRatio);
        sb.Append(",fGoodRatio: ");
        sb.Append(fGoodRatio);
        sb.Append(",fGreatRatio: ");
        sb.Append(fGreatRatio);
        sb.Append(",fPerfectRatio: ");
        sb.Append(fPerfectRatio);
        sb.Append(")");
        return sb.ToString();
    }
}
