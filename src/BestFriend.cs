/*
 * Base config: close friends (renaming cost, default pair animations).
 */
using Thrift.Protocol;

/// <summary>
/// Three integer settings read from and written to a Thrift protocol under field IDs 1 to 3, with
/// an Isset flag raised by each property setter.
/// </summary>
[System.Serializable]
public class BestFriend : TBase
{
    private int _bestFriendNameCost;
    private int _leftAnimationDefaultID;
    private int _rightAnimationDefaultID;

    /// <summary>
    /// Write consults these flags, so a value left at 0 without going through the setter is not
    /// sent, while one explicitly set to 0 is.
    /// </summary>
    public Isset __isset;

    public int BestFriendNameCost
    {
        get { return _bestFriendNameCost; }
        set
        {
            __isset.bestFriendNameCost = true;
            _bestFriendNameCost = value;
        }
    }

    public int LeftAnimationDefaultID
    {
        get { return _leftAnimationDefaultID; }
        set
        {
            __isset.leftAnimationDefaultID = true;
            _leftAnimationDefaultID = value;
        }
    }

    public int RightAnimationDefaultID
    {
        get { return _rightAnimationDefaultID; }
        set
        {
            __isset.rightAnimationDefaultID = true;
            _rightAnimationDefaultID = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool bestFriendNameCost;
        public bool leftAnimationDefaultID;
        public bool rightAnimationDefaultID;
    }

    /// <summary>
    /// Read does not clear earlier state: a field absent from the stream keeps whatever value and
    /// flag the object already had.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            // Fields are matched by ID only, and a Stop type ends the struct.
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    // A field 1 of the wrong type is skipped, leaving BestFriendNameCost at its
                    // prior value and its flag as it was.
                    if (field.Type == TType.I32)
                    {
                        BestFriendNameCost = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        LeftAnimationDefaultID = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        RightAnimationDefaultID = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // IDs above 3 are skipped, so data with extra fields still decodes.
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
        oprot.WriteStructBegin(new TStruct("BestFriend"));
        // A single TField is refilled for each flagged field. The names written are lower camel
        // case, and Read never looks at them.
        TField field = new TField();
        if (__isset.bestFriendNameCost)
        {
            field.Name = "bestFriendNameCost";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(BestFriendNameCost);
            oprot.WriteFieldEnd();
        }
        if (__isset.leftAnimationDefaultID)
        {
            field.Name = "leftAnimationDefaultID";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LeftAnimationDefaultID);
            oprot.WriteFieldEnd();
        }
        if (__isset.rightAnimationDefaultID)
        {
            field.Name = "rightAnimationDefaultID";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RightAnimationDefaultID);
            oprot.WriteFieldEnd();
        }
        // The stop marker is written even when no flag is set, so an empty BestFriend is still a
        // well-formed struct for Read.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        // Prints all three values whether or not they were set, so an unset field shows as 0.
        System.Text.StringBuilder sb = new System.Text.StringBuilder("BestFriend(");
        sb.Append("BestFriendNameCost: ");
        sb.Append(BestFriendNameCost);
        sb.Append(",LeftAnimationDefaultID: ");
        sb.Append(LeftAnimationDefaultID);
        sb.Append(",RightAnimationDefaultID: ");
        sb.Append(RightAnimationDefaultID);
        sb.Append(")");
        return sb.ToString();
    }
}
