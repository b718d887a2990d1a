/*
 * Base config: action power (stamina) recovery and buying.
 */
using Thrift.Protocol;

/// <summary>
/// Base-config struct with four optional i32 fields, ids 1 to 4 in property order. It follows the
/// same TBase pattern as the other structs: setters raise flags in __isset, Read assigns through
/// the setters, and Write emits only the flagged fields.
/// </summary>
[System.Serializable]
public class ActionPowerCfg : TBase
{
    /// <summary>
    /// The backing fields default to 0. Only the flags in __isset tell an unset value from an
    /// explicit 0.
    /// </summary>
    private int _buyTimesEverydayCounter;
    private int _recoveryTime;
    private int _recoveryValue;
    private int _roomModeValue;

    /// <summary>
    /// Public and mutable: clearing a flag here drops that field from the next Write without
    /// touching its stored value.
    /// </summary>
    public Isset __isset;

    public int BuyTimesEverydayCounter
    {
        get { return _buyTimesEverydayCounter; }
        // The setter always raises the flag, even when the value assigned is 0 or equals the
        // current one.
        set
        {
            __isset.buyTimesEverydayCounter = true;
            _buyTimesEverydayCounter = value;
        }
    }

    public int RecoveryTime
    {
        get { return _recoveryTime; }
        set
        {
            __isset.recoveryTime = true;
            _recoveryTime = value;
        }
    }

    public int RecoveryValue
    {
        get { return _recoveryValue; }
        set
        {
            __isset.recoveryValue = true;
            _recoveryValue = value;
        }
    }

    public int RoomModeValue
    {
        get { return _roomModeValue; }
        set
        {
            __isset.roomModeValue = true;
            _roomModeValue = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool buyTimesEverydayCounter;
        public bool recoveryTime;
        public bool recoveryValue;
        public bool roomModeValue;
    }

    /// <summary>
    /// Loops until the Stop field. Ids 1 to 4 with type I32 go through the setters, while a
    /// mismatched type or an unknown id is skipped with TProtocolUtil.Skip, so the struct still
    /// reads when the data carries fields this class lacks. Fields absent from the data keep their
    /// current values and flags, so reading into a used instance merges rather than resets.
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
                        BuyTimesEverydayCounter = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        RecoveryTime = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        RecoveryValue = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        RoomModeValue = iprot.ReadI32();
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
            // Every field, including a skipped one, is closed before the next ReadFieldBegin.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the set fields in id order 1 to 4, then the stop marker. For example, a config where
    /// only RecoveryTime was assigned writes a single field with id 2.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ActionPowerCfg"));
        TField field = new TField();
        if (__isset.buyTimesEverydayCounter)
        {
            // Wire names keep the lower-camel spelling of the flags, unlike the property names.
            // Read matches on the numeric id, not on these names.
            field.Name = "buyTimesEverydayCounter";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(BuyTimesEverydayCounter);
            oprot.WriteFieldEnd();
        }
        if (__isset.recoveryTime)
        {
            field.Name = "recoveryTime";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RecoveryTime);
            oprot.WriteFieldEnd();
        }
        if (__isset.recoveryValue)
        {
            field.Name = "recoveryValue";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RecoveryValue);
            oprot.WriteFieldEnd();
        }
        if (__isset.roomModeValue)
        {
            field.Name = "roomModeValue";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RoomModeValue);
            oprot.WriteFieldEnd();
        }
        // The stop marker ends the field list, and Read's loop depends on it to finish.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Formats all four values even when unset, so missing fields appear as 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("ActionPowerCfg(");
        sb.Append("BuyTimesEverydayCounter: ");
        sb.Append(BuyTimesEverydayCounter);
        sb.Append(",RecoveryTime: ");
        sb.Append(RecoveryTime);
        sb.Append(",RecoveryValue: ");
        sb.Append(RecoveryValue);
        sb.Append(",RoomModeValue: ");
        sb.Append(RoomModeValue);
        sb.Append(")");
        return sb.ToString();
    }
}
