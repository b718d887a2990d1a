/*
 * Base config: the lobby.
 */
using Thrift.Protocol;

[System.Serializable]
public class LobbyCfg : TBase
{
    private int _freeModelMinLevel;

    public Isset __isset;

    public int FreeModelMinLevel
    {
        get { return _freeModelMinLevel; }
        // Assigning through the setter marks the field as set even when the value is 0, so Write
        // will then send it instead of leaving it out.
        set
        {
            __isset.freeModelMinLevel = true;
            _freeModelMinLevel = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool freeModelMinLevel;
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Fields are read one at a time until the Stop marker; an id other than 1, or id 1 with a
        // type other than I32, is skipped so the reader stays aligned with the remaining bytes.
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
                        FreeModelMinLevel = iprot.ReadI32();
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

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("LobbyCfg"));
        TField field = new TField();
        // A newly built LobbyCfg has this flag false, so it writes only the stop marker, and a
        // reader of that stream leaves FreeModelMinLevel at 0 with its flag false.
        if (__isset.freeModelMinLevel)
        {
            field.Name = "freeModelMinLevel";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FreeModelMinLevel);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the stored value whether or not its flag is set, so an unassigned field shows as 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("LobbyCfg(");
        sb.Append("FreeModelMinLevel: ");
        sb.Append(FreeModelMinLevel);
        sb.Append(")");
        return sb.ToString();
    }
}
