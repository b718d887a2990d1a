/*
 * Base config: how often to offer a version update (days).
 */
using Thrift.Protocol;

/// <summary>
/// A Thrift struct with one I32 field, ID 1, that is read and written under the name showUpdateDay.
/// The setter flags the field in __isset, and Write emits it only when flagged.
/// </summary>
[System.Serializable]
public class UpdateCfg : TBase
{
    private int _showUpdateDay;

    public Isset __isset;

    public int ShowUpdateDay
    {
        get { return _showUpdateDay; }
        set
        {
            __isset.showUpdateDay = true;
            _showUpdateDay = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool showUpdateDay;
    }

    /// <summary>
    /// Loops until a Stop field. Field 1 of type I32 sets ShowUpdateDay through its setter; any
    /// other ID or type is skipped and leaves the value unchanged.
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
                        ShowUpdateDay = iprot.ReadI32();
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
    /// A config that was never assigned writes only the header and Stop, so a reader leaves its own
    /// value as it was; a config assigned 0 writes an explicit 0.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("UpdateCfg"));
        TField field = new TField();
        if (__isset.showUpdateDay)
        {
            field.Name = "showUpdateDay";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ShowUpdateDay);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints 0 for an unset value, the same as for a value set to 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("UpdateCfg(");
        sb.Append("ShowUpdateDay: ");
        sb.Append(ShowUpdateDay);
        sb.Append(")");
        return sb.ToString();
    }
}
