/*
 * Base config: the privity test game of dance partners (its screen and timings).
 */
using Thrift.Protocol;

/// <summary>
/// A single settings struct rather than a table: it has no array or reader type, and every field is
/// an i32.
/// </summary>
[System.Serializable]
public class PrivityTestCfg : TBase
{
    /// <summary>
    /// Backing fields; the setters below are the only code that raises the matching flags, so
    /// assigning these directly keeps a value out of Write.
    /// </summary>
    private int _privityTestUI;
    private int _readyTimeOne;
    private int _startTimeOne;
    private int _finishTimeOne;
    private int _readyTimeTwo;
    private int _startTimeTwo;
    private int _finishTimeTwo;
    private int _scoreRollTime;

    /// <summary>
    /// Presence flags, declared further down. Their member names start lower case, matching the
    /// names Write puts on the wire, while the properties start upper case.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Each setter raises its flag before storing, so even a value of 0 is written.
    /// </summary>
    public int PrivityTestUI
    {
        get { return _privityTestUI; }
        set
        {
            __isset.privityTestUI = true;
            _privityTestUI = value;
        }
    }

    /// <summary>
    /// The ...One properties (IDs 2 to 4) and the ...Two properties (IDs 5 to 7) follow the same
    /// pattern; the code treats each value on its own and checks no order between ready, start and
    /// finish.
    /// </summary>
    public int ReadyTimeOne
    {
        get { return _readyTimeOne; }
        set
        {
            __isset.readyTimeOne = true;
            _readyTimeOne = value;
        }
    }

    public int StartTimeOne
    {
        get { return _startTimeOne; }
        set
        {
            __isset.startTimeOne = true;
            _startTimeOne = value;
        }
    }

    public int FinishTimeOne
    {
        get { return _finishTimeOne; }
        set
        {
            __isset.finishTimeOne = true;
            _finishTimeOne = value;
        }
    }

    public int ReadyTimeTwo
    {
        get { return _readyTimeTwo; }
        set
        {
            __isset.readyTimeTwo = true;
            _readyTimeTwo = value;
        }
    }

    public int StartTimeTwo
    {
        get { return _startTimeTwo; }
        set
        {
            __isset.startTimeTwo = true;
            _startTimeTwo = value;
        }
    }

    public int FinishTimeTwo
    {
        get { return _finishTimeTwo; }
        set
        {
            __isset.finishTimeTwo = true;
            _finishTimeTwo = value;
        }
    }

    /// <summary>
    /// ScoreRollTime is field 8, the last one written.
    /// </summary>
    public int ScoreRollTime
    {
        get { return _scoreRollTime; }
        set
        {
            __isset.scoreRollTime = true;
            _scoreRollTime = value;
        }
    }

    /// <summary>
    /// All eight flags are false on a new object, so a freshly built config writes only the Stop
    /// marker until properties are assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
        public bool privityTestUI;
        public bool readyTimeOne;
        public bool startTimeOne;
        public bool finishTimeOne;
        public bool readyTimeTwo;
        public bool startTimeTwo;
        public bool finishTimeTwo;
        public bool scoreRollTime;
    }

    /// <summary>
    /// Each of IDs 1 to 8 is taken only when its wire type is i32; any other type, and any other
    /// ID, is skipped with TProtocolUtil.Skip so the next field header is read from the right
    /// place. Read resets nothing, so values missing from the stream keep what they had, and a
    /// reused object can mix old and new settings.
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
                        // Assigning through the property sets the flag, so a config read and then
                        // written keeps the same set of fields.
                        PrivityTestUI = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        ReadyTimeOne = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        StartTimeOne = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        FinishTimeOne = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        ReadyTimeTwo = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        StartTimeTwo = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        FinishTimeTwo = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 8:
                    if (field.Type == TType.I32)
                    {
                        ScoreRollTime = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default:
                    // Unknown IDs are skipped, letting a sender add fields without breaking this
                    // reader.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes each flagged field in ID order, 1 through 8, then Stop. All fields are integers, so
    /// only the flags decide what goes out; there is no null check. The reused TField gets a fresh
    /// name, type and ID in each block.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("PrivityTestCfg"));
        TField field = new TField();
        if (__isset.privityTestUI)
        {
            // Read matches fields by ID alone, so this name is not what a reader of this class
            // relies on.
            field.Name = "privityTestUI";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PrivityTestUI);
            oprot.WriteFieldEnd();
        }
        if (__isset.readyTimeOne)
        {
            field.Name = "readyTimeOne";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ReadyTimeOne);
            oprot.WriteFieldEnd();
        }
        if (__isset.startTimeOne)
        {
            field.Name = "startTimeOne";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(StartTimeOne);
            oprot.WriteFieldEnd();
        }
        if (__isset.finishTimeOne)
        {
            field.Name = "finishTimeOne";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FinishTimeOne);
            oprot.WriteFieldEnd();
        }
        if (__isset.readyTimeTwo)
        {
            field.Name = "readyTimeTwo";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ReadyTimeTwo);
            oprot.WriteFieldEnd();
        }
        if (__isset.startTimeTwo)
        {
            field.Name = "startTimeTwo";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(StartTimeTwo);
            oprot.WriteFieldEnd();
        }
        if (__isset.finishTimeTwo)
        {
            field.Name = "finishTimeTwo";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FinishTimeTwo);
            oprot.WriteFieldEnd();
        }
        if (__isset.scoreRollTime)
        {
            field.Name = "scoreRollTime";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ScoreRollTime);
            oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends the reader's loop; without it Read would keep reading field
        // headers past the struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all eight values whether flagged or not, so an unset field and one set to 0 look the
    /// same: a new object gives PrivityTestCfg(PrivityTestUI: 0,ReadyTimeOne: 0,...,ScoreRollTime:
    /// 0).
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("PrivityTestCfg(");
        sb.Append("PrivityTestUI: ");
        sb.Append(PrivityTestUI);
        sb.Append(",ReadyTimeOne: ");
        sb.Append(ReadyTimeOne);
        sb.Append(",StartTimeOne: ");
        sb.Append(StartTimeOne);
        sb.Append(",FinishTimeOne: ");
        sb.Append(FinishTimeOne);
        sb.Append(",ReadyTimeTwo: ");
        sb.Append(ReadyTimeTwo);
        sb.Append(",StartTimeTwo: ");
        sb.Append(StartTimeTwo);
        sb.Append(",FinishTimeTwo: ");
        sb.Append(FinishTimeTwo);
        sb.Append(",ScoreRollTime: ");
        sb.Append(ScoreRollTime);
        sb.Append(")");
        return sb.ToString();
    }
}
