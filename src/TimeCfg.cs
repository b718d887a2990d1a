/*
 * Base config: timings of the end of a dance (seconds).
 */
using Thrift.Protocol;

/// <summary>
/// Three int timings. Each setter raises its __isset flag, Read fills ids 1 to 3 from I32 fields,
/// and Write emits only flagged values.
/// </summary>
[System.Serializable]
public class TimeCfg : TBase
{
    private int _musicFadeout;
    private int _winAction;
    private int _curtaincall;

    /// <summary>
    /// Flags raised by the setters and never cleared here; they let Write tell an explicit 0 apart
    /// from a value that was never set.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Assigning 0 still raises the flag, so an explicit 0 is written, whereas a field that was
    /// never assigned is left out.
    /// </summary>
    public int MusicFadeout
    {
        get { return _musicFadeout; }
        set
        {
            __isset.musicFadeout = true;
            _musicFadeout = value;
        }
    }

    public int WinAction
    {
        get { return _winAction; }
        set
        {
            __isset.winAction = true;
            _winAction = value;
        }
    }

    public int Curtaincall
    {
        get { return _curtaincall; }
        set
        {
            __isset.curtaincall = true;
            _curtaincall = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool musicFadeout;
        public bool winAction;
        public bool curtaincall;
    }

    /// <summary>
    /// Reads until the Stop marker. Ids 1 to 3 must be I32; a mismatched type or an unknown id is
    /// skipped so the stream stays aligned. Absent fields keep their current values.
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
            // Matching is by id alone; the names that Write sets are not consulted.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        MusicFadeout = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        WinAction = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        Curtaincall = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Unknown ids are skipped whole, so added fields do not break older readers.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in id order 1 to 3 through a single reused TField, then the Stop
    /// marker that Read's loop waits for.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("TimeCfg"));
        TField field = new TField();
        if (__isset.musicFadeout)
        {
            field.Name = "musicFadeout";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MusicFadeout);
            oprot.WriteFieldEnd();
        }
        if (__isset.winAction)
        {
            field.Name = "winAction";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(WinAction);
            oprot.WriteFieldEnd();
        }
        if (__isset.curtaincall)
        {
            field.Name = "curtaincall";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Curtaincall);
            oprot.WriteFieldEnd();
        }
        // Without this marker Read would never leave its loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values regardless of flags, so unset ones show 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("TimeCfg(");
        sb.Append("MusicFadeout: ");
        sb.Append(MusicFadeout);
        sb.Append(",WinAction: ");
        sb.Append(WinAction);
        sb.Append(",Curtaincall: ");
        sb.Append(Curtaincall);
        sb.Append(")");
        return sb.ToString();
    }
}
