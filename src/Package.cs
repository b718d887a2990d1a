/*
 * Base config: the bag.
 */
using Thrift.Protocol;

/// <summary>
/// A Thrift struct with one optional field. UnlockCost is written only after something assigns it,
/// because the setter is what raises __isset.unlockCost.
/// </summary>
[System.Serializable]
public class Package : TBase
{
    private int _unlockCost;

    public Isset __isset;

    public int UnlockCost
    {
        get { return _unlockCost; }
        set
        {
            __isset.unlockCost = true;
            _unlockCost = value;
        }
    }

    /// <summary>
    /// One flag per field. A flag stays false for a field that was never assigned or never present
    /// in the read data.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
        public bool unlockCost;
    }

    /// <summary>
    /// Reads fields until the Stop marker. Field 1 is taken only when its wire type is I32; any
    /// other ID or type is skipped, so unknown data does not break the read.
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
                        UnlockCost = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("Package"));
        TField field = new TField();
        // With the flag unset nothing is written, so a reader keeps its own 0 default.
        if (__isset.unlockCost)
        {
            field.Name = "unlockCost";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(UnlockCost);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the value whether or not it was ever set.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("Package(");
        sb.Append("UnlockCost: ");
        sb.Append(UnlockCost);
        sb.Append(")");
        return sb.ToString();
    }
}
