/*
 * Base config: how high winged avatars fly (millimetres).
 */
using Thrift.Protocol;

/// <summary>
/// One int setting as a Thrift struct, with a set flag that decides whether Write emits it.
/// </summary>
[System.Serializable]
public class FlyHeightCfg : TBase
{
    private int _wingFlyHeight;

    public Isset __isset;

    public int WingFlyHeight
    {
        get { return _wingFlyHeight; }
        set
        {
            __isset.wingFlyHeight = true;
            _wingFlyHeight = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool wingFlyHeight;
    }

    /// <summary>
    /// Accepts field 1 only as I32. Other types and ids are skipped, and WingFlyHeight and its flag
    /// stay as they were.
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
                        // The setter raises the flag, so a value read here is written back by
                        // Write.
                        WingFlyHeight = iprot.ReadI32();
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
    /// A height that was never set is left out, so a reader gets only the Stop marker and keeps its
    /// default 0.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("FlyHeightCfg"));
        TField field = new TField();
        if (__isset.wingFlyHeight)
        {
            field.Name = "wingFlyHeight";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(WingFlyHeight);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows 0 for an unset height, the same as for a height set to 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("FlyHeightCfg(");
        sb.Append("WingFlyHeight: ");
        sb.Append(WingFlyHeight);
        sb.Append(")");
        return sb.ToString();
    }
}
