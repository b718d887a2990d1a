/*
 * Base config: memberships.
 */
using Thrift.Protocol;

/// <summary>
/// Thrift struct with one 32-bit value (id 1). Its setter flags it for Write.
/// </summary>
[System.Serializable]
public class MemberCfg : TBase
{
    private int _redMemberOpenAwardFlag;

    public Isset __isset;

    public int RedMemberOpenAwardFlag
    {
        get { return _redMemberOpenAwardFlag; }
        set
        {
            __isset.redMemberOpenAwardFlag = true;
            _redMemberOpenAwardFlag = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool redMemberOpenAwardFlag;
    }

    /// <summary>
    /// Reads until Stop, keeping id 1 only when it is I32 and skipping every other field.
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
                        RedMemberOpenAwardFlag = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("MemberCfg"));
        TField field = new TField();
        // Nothing is written for the value unless it was assigned, so an unset value is not sent
        // as 0.
        if (__isset.redMemberOpenAwardFlag)
        {
            field.Name = "redMemberOpenAwardFlag";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RedMemberOpenAwardFlag);
            oprot.WriteFieldEnd();
        }
        // Even an empty struct ends with the Stop marker that Read waits for.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the value whether or not it was set.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("MemberCfg(");
        sb.Append("RedMemberOpenAwardFlag: ");
        sb.Append(RedMemberOpenAwardFlag);
        sb.Append(")");
        return sb.ToString();
    }
}
