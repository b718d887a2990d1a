/*
 * Base config: guild donations, sign-in and notices.
 */
using Thrift.Protocol;

[System.Serializable]
public class GuildCfg : TBase
{
    /// <summary>
    /// Backing values for the eight config fields. Assign them through the properties so the
    /// matching Isset flag is set, or Write drops the value.
    /// </summary>
    private int _donateTimesEveryDay;
    private int _loopDonate;
    private int _loopGuildSignIn;
    private int _goldDonateRate;
    private int _maxDonateGold;
    private int _diamondDonateRate;
    private int _maxDonateDiamond;
    private int _noticeWordCount;

    /// <summary>
    /// One flag per field. The default struct has every flag false, so a newly constructed GuildCfg
    /// writes an empty struct.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Each setter marks its flag before storing the value, and that includes assignments made by
    /// Read. Nothing in this class clears a flag once it is set.
    /// </summary>
    public int DonateTimesEveryDay
    {
        get { return _donateTimesEveryDay; }
        set
        {
            __isset.donateTimesEveryDay = true;
            _donateTimesEveryDay = value;
        }
    }

    public int LoopDonate
    {
        get { return _loopDonate; }
        set
        {
            __isset.loopDonate = true;
            _loopDonate = value;
        }
    }

    public int LoopGuildSignIn
    {
        get { return _loopGuildSignIn; }
        set
        {
            __isset.loopGuildSignIn = true;
            _loopGuildSignIn = value;
        }
    }

    public int GoldDonateRate
    {
        get { return _goldDonateRate; }
        set
        {
            __isset.goldDonateRate = true;
            _goldDonateRate = value;
        }
    }

    public int MaxDonateGold
    {
        get { return _maxDonateGold; }
        set
        {
            __isset.maxDonateGold = true;
            _maxDonateGold = value;
        }
    }

    public int DiamondDonateRate
    {
        get { return _diamondDonateRate; }
        set
        {
            __isset.diamondDonateRate = true;
            _diamondDonateRate = value;
        }
    }

    public int MaxDonateDiamond
    {
        get { return _maxDonateDiamond; }
        set
        {
            __isset.maxDonateDiamond = true;
            _maxDonateDiamond = value;
        }
    }

    public int NoticeWordCount
    {
        get { return _noticeWordCount; }
        set
        {
            __isset.noticeWordCount = true;
            _noticeWordCount = value;
        }
    }

    /// <summary>
    /// The flag names match the wire field names used in Write, one flag per property.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
        public bool donateTimesEveryDay;
        public bool loopDonate;
        public bool loopGuildSignIn;
        public bool goldDonateRate;
        public bool maxDonateGold;
        public bool diamondDonateRate;
        public bool maxDonateDiamond;
        public bool noticeWordCount;
    }

    /// <summary>
    /// Fields 1 to 8 map in declaration order to DonateTimesEveryDay through NoticeWordCount, and
    /// each is accepted only as I32. Fields may arrive in any order or be missing, and a missing
    /// field keeps its current value and flag.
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
            // Matching on both id and type keeps a mistyped field from being read as an int. For
            // example, if field 4 arrives as a string, Skip consumes the string and GoldDonateRate
            // is left untouched.
            switch (field.ID)
            {
                case 1:
                    // The same pattern repeats for every case below: read the value when it is
                    // I32, otherwise skip it so the flag stays as it was.
                    if (field.Type == TType.I32)
                    {
                        DonateTimesEveryDay = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        LoopDonate = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        LoopGuildSignIn = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        GoldDonateRate = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        MaxDonateGold = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        DiamondDonateRate = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        MaxDonateDiamond = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Field 8 is the last known id. A new field needs a case here, a flag, a property
                // and a block in Write, all using the same id.
                case 8:
                    if (field.Type == TType.I32)
                    {
                        NoticeWordCount = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Ids outside 1 to 8 are skipped, so input that carries extra fields still loads.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only flagged fields, in id order 1 to 8, followed by Stop. For an object where only
    /// MaxDonateGold was set, the output holds field 5 and the Stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("GuildCfg"));
        // One TField is reused for every header. Name, Type and ID are all reassigned before each
        // WriteFieldBegin, so nothing carries over from one field to the next.
        TField field = new TField();
        // Reading this output back with Read sets the same flags, so a write-then-read round trip
        // keeps the same set of present fields.
        if (__isset.donateTimesEveryDay)
        {
            field.Name = "donateTimesEveryDay";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DonateTimesEveryDay);
            oprot.WriteFieldEnd();
        }
        if (__isset.loopDonate)
        {
            field.Name = "loopDonate";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LoopDonate);
            oprot.WriteFieldEnd();
        }
        if (__isset.loopGuildSignIn)
        {
            field.Name = "loopGuildSignIn";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LoopGuildSignIn);
            oprot.WriteFieldEnd();
        }
        if (__isset.goldDonateRate)
        {
            field.Name = "goldDonateRate";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GoldDonateRate);
            oprot.WriteFieldEnd();
        }
        if (__isset.maxDonateGold)
        {
            field.Name = "maxDonateGold";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxDonateGold);
            oprot.WriteFieldEnd();
        }
        if (__isset.diamondDonateRate)
        {
            field.Name = "diamondDonateRate";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DiamondDonateRate);
            oprot.WriteFieldEnd();
        }
        if (__isset.maxDonateDiamond)
        {
            field.Name = "maxDonateDiamond";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxDonateDiamond);
            oprot.WriteFieldEnd();
        }
        if (__isset.noticeWordCount)
        {
            field.Name = "noticeWordCount";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NoticeWordCount);
            oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends Read's loop on the reading side.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all eight values regardless of their flags, so unset fields print as 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("GuildCfg(");
        sb.Append("DonateTimesEveryDay: ");
        sb.Append(DonateTimesEveryDay);
        sb.Append(",LoopDonate: ");
        sb.Append(LoopDonate);
        sb.Append(",LoopGuildSignIn: ");
        sb.Append(LoopGuildSignIn);
        sb.Append(",GoldDonateRate: ");
        sb.Append(GoldDonateRate);
        sb.Append(",MaxDonateGold: ");
        sb.Append(MaxDonateGold);
        sb.Append(",DiamondDonateRate: ");
        sb.Append(DiamondDonateRate);
        sb.Append(",MaxDonateDiamond: ");
        sb.Append(MaxDonateDiamond);
        sb.Append(",NoticeWordCount: ");
        sb.Append(NoticeWordCount);
        sb.Append(")");
        return sb.ToString();
    }
}
