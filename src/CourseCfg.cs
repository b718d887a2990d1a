/*
 * Base config: daily and secondary courses.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// A Thrift struct of three int fields and one int list, with IDs 1 to 4. Read assigns through the
/// properties so the matching Isset flags rise, and Write emits a field only when its flag is set.
/// The list is the only member that can be null, so Write adds a null check for it alone. The names
/// written to the wire are the lowerCamel Isset member names, not the PascalCase property names.
/// </summary>
[System.Serializable]
public class CourseCfg : TBase
{
    private int _dailyCompletePlayerDayCircleCounter;
    private int _dailyMax;
    private List<int> _dailyRenovateCheckLvl;
    private int _secondaryShelveMax;

    /// <summary>
    /// Flags set by the setters; Write relies on them, so values stored into the private fields are
    /// never written.
    /// </summary>
    public Isset __isset;

    public int DailyCompletePlayerDayCircleCounter
    {
        get { return _dailyCompletePlayerDayCircleCounter; }
        set
        {
            // Raised even for 0, so an explicitly assigned zero is still written.
            __isset.dailyCompletePlayerDayCircleCounter = true;
            _dailyCompletePlayerDayCircleCounter = value;
        }
    }

    public int DailyMax
    {
        get { return _dailyMax; }
        set
        {
            __isset.dailyMax = true;
            _dailyMax = value;
        }
    }

    public List<int> DailyRenovateCheckLvl
    {
        get { return _dailyRenovateCheckLvl; }
        set
        {
            __isset.dailyRenovateCheckLvl = true;
            _dailyRenovateCheckLvl = value;
        }
    }

    public int SecondaryShelveMax
    {
        get { return _secondaryShelveMax; }
        set
        {
            __isset.secondaryShelveMax = true;
            _secondaryShelveMax = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool dailyCompletePlayerDayCircleCounter;
        public bool dailyMax;
        public bool dailyRenovateCheckLvl;
        public bool secondaryShelveMax;
    }

    /// <summary>
    /// Reads headers until Stop. Each known ID is read only when its type matches (I32 for IDs 1, 2
    /// and 4, list for ID 3), and everything else is skipped whole so the stream stays aligned.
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
                        DailyCompletePlayerDayCircleCounter = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        DailyMax = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.List)
                    {
                        // A new list replaces any previous one, so a repeated field 3 keeps only
                        // its last copy; an empty wire list yields an empty, non-null list that is
                        // still flagged.
                        DailyRenovateCheckLvl = new List<int>();
                        // The header's count decides how many I32 values are read; a count of 3,
                        // for example, reads exactly three ints before ReadListEnd.
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            DailyRenovateCheckLvl.Add(iprot.ReadI32());
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        SecondaryShelveMax = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("CourseCfg"));
        TField field = new TField();
        if (__isset.dailyCompletePlayerDayCircleCounter)
        {
            field.Name = "dailyCompletePlayerDayCircleCounter";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DailyCompletePlayerDayCircleCounter);
            oprot.WriteFieldEnd();
        }
        if (__isset.dailyMax)
        {
            field.Name = "dailyMax";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DailyMax);
            oprot.WriteFieldEnd();
        }
        // The list needs both checks: setting it to null raises the flag, and without the null
        // test Count would throw.
        if (DailyRenovateCheckLvl != null && __isset.dailyRenovateCheckLvl)
        {
            field.Name = "dailyRenovateCheckLvl";
            field.Type = TType.List;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteListBegin(new TList(TType.I32, DailyRenovateCheckLvl.Count));
            foreach (int elem in DailyRenovateCheckLvl)
            {
                oprot.WriteI32(elem);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        if (__isset.secondaryShelveMax)
        {
            field.Name = "secondaryShelveMax";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(SecondaryShelveMax);
            oprot.WriteFieldEnd();
        }
        // Ends the field sequence that Read loops over.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("CourseCfg(");
        sb.Append("DailyCompletePlayerDayCircleCounter: ");
        // Unset ints print as 0.
        sb.Append(DailyCompletePlayerDayCircleCounter);
        sb.Append(",DailyMax: ");
        sb.Append(DailyMax);
        sb.Append(",DailyRenovateCheckLvl: ");
        // Only the list's size is shown, or <null>, never its elements.
        sb.Append((DailyRenovateCheckLvl == null ? "<null>" : DailyRenovateCheckLvl.Count.ToString()));
        sb.Append(",SecondaryShelveMax: ");
        sb.Append(SecondaryShelveMax);
        sb.Append(")");
        return sb.ToString();
    }
}
