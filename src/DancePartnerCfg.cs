/*
 * Base config: dance partner games.
 */
using Thrift.Protocol;

/// <summary>
/// A Thrift struct that nests three config structs under IDs 1 to 3. Read builds a fresh nested
/// object for each struct-typed field and lets it read its own body from the same protocol, then
/// continues with the next outer field. Write wraps each flagged nested object's own Write in a
/// field header. ToString appends each nested object's own text.
/// </summary>
[System.Serializable]
public class DancePartnerCfg : TBase
{
    private DynLoversPowerCfg _dynPower;
    private HeartBeatCfg _heartBeat;
    private PrivityTestCfg _privityTest;

    /// <summary>
    /// Flags raised by the setters; Write checks only these, not null, so each flagged property
    /// must hold an object.
    /// </summary>
    public Isset __isset;

    public DynLoversPowerCfg DynPower
    {
        get { return _dynPower; }
        set
        {
            __isset.dynPower = true;
            _dynPower = value;
        }
    }

    public HeartBeatCfg HeartBeat
    {
        get { return _heartBeat; }
        set
        {
            __isset.heartBeat = true;
            _heartBeat = value;
        }
    }

    public PrivityTestCfg PrivityTest
    {
        get { return _privityTest; }
        set
        {
            __isset.privityTest = true;
            _privityTest = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool dynPower;
        public bool heartBeat;
        public bool privityTest;
    }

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
                    if (field.Type == TType.Struct)
                    {
                        // A new object replaces any earlier one, so a repeated field keeps its
                        // last copy; assigning through the property also raises the flag before
                        // the body is read.
                        DynPower = new DynLoversPowerCfg();
                        DynPower.Read(iprot);
                    }
                    else
                    {
                        // A field with ID 1 but a non-struct type is skipped, leaving DynPower as
                        // it was.
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.Struct)
                    {
                        HeartBeat = new HeartBeatCfg();
                        HeartBeat.Read(iprot);
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.Struct)
                    {
                        PrivityTest = new PrivityTestCfg();
                        PrivityTest.Read(iprot);
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default:
                    // Unknown IDs are skipped whole, so extra fields in the input do not break the
                    // read.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("DancePartnerCfg"));
        TField field = new TField();
        if (__isset.dynPower)
        {
            field.Name = "dynPower";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The nested Write emits the struct body inside this field's header and footer.
            DynPower.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (__isset.heartBeat)
        {
            field.Name = "heartBeat";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            HeartBeat.Write(oprot);
            oprot.WriteFieldEnd();
        }
        if (__isset.privityTest)
        {
            field.Name = "privityTest";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            PrivityTest.Write(oprot);
            oprot.WriteFieldEnd();
        }
        // Closes the outer struct for the loop in Read.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("DancePartnerCfg(");
        sb.Append("DynPower: ");
        // Append(object) uses the nested object's ToString and appends nothing for null.
        sb.Append(DynPower);
        sb.Append(",HeartBeat: ");
        sb.Append(HeartBeat);
        sb.Append(",PrivityTest: ");
        sb.Append(PrivityTest);
        sb.Append(")");
        return sb.ToString();
    }
}
