/*
 * Client config: time limits (seconds).
 */
using Thrift.Protocol;

/// <summary>
/// One int time limit. Its setter raises the flag, Read takes it from I32 field 1, and Write sends
/// it only when it is flagged.
/// </summary>
[System.Serializable]
public class TimeSetting : TBase
{
    private int _avatarDownloadTimeout;

    /// <summary>
    /// Raised by the setter, never cleared here, and checked by Write.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Any assignment, even 0, raises the flag and so makes Write include the field.
    /// </summary>
    public int AvatarDownloadTimeout
    {
        get { return _avatarDownloadTimeout; }
        set
        {
            __isset.avatarDownloadTimeout = true;
            _avatarDownloadTimeout = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool avatarDownloadTimeout;
    }

    /// <summary>
    /// Reads until the Stop marker. Field 1 is taken only when it is an I32; any other type or id
    /// is skipped. If the field is absent, the value and its flag stay as they were.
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
                        AvatarDownloadTimeout = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("TimeSetting"));
        TField field = new TField();
        // Only a flagged value is written; otherwise the struct carries just the Stop marker.
        if (__isset.avatarDownloadTimeout)
        {
            field.Name = "avatarDownloadTimeout";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(AvatarDownloadTimeout);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the value even when it was never set, in which case it shows 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("TimeSetting(");
        sb.Append("AvatarDownloadTimeout: ");
        sb.Append(AvatarDownloadTimeout);
        sb.Append(")");
        return sb.ToString();
    }
}
