/*
 * A func group that runs when its limit group passes (LimitMethods.HandleLimitExec, then
 * FuncMethods.HandleFuncExec).
 */
using Thrift.Protocol;

[System.Serializable]
public class FuncGroupData : TBase
{
    /// <summary>
    /// Backing values. Assign them through Limit and Function so the matching flag is set, or Write
    /// leaves them out.
    /// </summary>
    private int _limit;
    private int _function;

    /// <summary>
    /// Presence flags set by the setters. Write skips any field whose flag is false, so a 0 that
    /// was never assigned is not written, while an assigned 0 is.
    /// </summary>
    public Isset __isset;

    public int Limit
    {
        get { return _limit; }
        set
        {
            __isset.limit = true;
            _limit = value;
        }
    }

    public int Function
    {
        get { return _function; }
        set
        {
            __isset.function = true;
            _function = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool limit;
        public bool function;
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Reads field headers until Stop. Field 1 fills Limit and field 2 fills Function when the
        // wire type is I32. Anything else, including those ids with another type, is skipped and
        // their flags stay false.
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
                        Limit = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        Function = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("FuncGroupData"));
        TField field = new TField();
        // The ids 1 and 2 here must match those in Read for a written struct to read back into the
        // same fields.
        if (__isset.limit)
        {
            field.Name = "limit";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Limit);
            oprot.WriteFieldEnd();
        }
        if (__isset.function)
        {
            field.Name = "function";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Function);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values whether or not their flags are set, so an unset field shows as 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("FuncGroupData(");
        sb.Append("Limit: ");
        sb.Append(Limit);
        sb.Append(",Function: ");
        sb.Append(Function);
        sb.Append(")");
        return sb.ToString();
    }
}
