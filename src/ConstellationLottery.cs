/*
 * Base config: the constellation lottery (plate awards per constellation, key item, timings).
 */
using System.Collections.Generic;
using Thrift.Protocol;

[System.Serializable]
public class ConstellationLottery : TBase
{
    /// <summary>
    /// Seven backing fields, one per wire id 1 to 7. All are ints except the award list, which
    /// stays null until read or set.
    /// </summary>
    private int _activeNextNumber;
    private int _activePreviousNumber;
    private int _lotteryAutoStopTime;
    private int _lotteryContinuousPlayNumber;
    private int _lotteryKeyItemId;
    private List<int> _lotteryPlateConstellation_AwardID;
    private int _starNumber;

    /// <summary>
    /// The flags carry the wire field names, and each setter raises the matching one.
    /// </summary>
    public Isset __isset;

    public int ActiveNextNumber
    {
        get { return _activeNextNumber; }
        // Assigning 0 still marks the field as present, so Write emits it.
        set
        {
            __isset.activeNextNumber = true;
            _activeNextNumber = value;
        }
    }

    public int ActivePreviousNumber
    {
        get { return _activePreviousNumber; }
        set
        {
            __isset.activePreviousNumber = true;
            _activePreviousNumber = value;
        }
    }

    public int LotteryAutoStopTime
    {
        get { return _lotteryAutoStopTime; }
        set
        {
            __isset.lotteryAutoStopTime = true;
            _lotteryAutoStopTime = value;
        }
    }

    public int LotteryContinuousPlayNumber
    {
        get { return _lotteryContinuousPlayNumber; }
        set
        {
            __isset.lotteryContinuousPlayNumber = true;
            _lotteryContinuousPlayNumber = value;
        }
    }

    public int LotteryKeyItemId
    {
        get { return _lotteryKeyItemId; }
        set
        {
            __isset.lotteryKeyItemId = true;
            _lotteryKeyItemId = value;
        }
    }

    public List<int> LotteryPlateConstellation_AwardID
    {
        // The getter returns the stored list itself, so adding to it changes what Write emits
        // without touching the flag.
        get { return _lotteryPlateConstellation_AwardID; }
        set
        {
            __isset.lotteryPlateConstellation_AwardID = true;
            // The flag goes up even when null is assigned; Write still skips the field because it
            // also checks for null.
            _lotteryPlateConstellation_AwardID = value;
        }
    }

    public int StarNumber
    {
        get { return _starNumber; }
        set
        {
            __isset.starNumber = true;
            _starNumber = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool activeNextNumber;
        public bool activePreviousNumber;
        public bool lotteryAutoStopTime;
        public bool lotteryContinuousPlayNumber;
        public bool lotteryKeyItemId;
        public bool lotteryPlateConstellation_AwardID;
        public bool starNumber;
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Loops field by field until Stop. Fields may arrive in any order, and ids outside 1 to 7
        // are skipped.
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
                    // A matching id with a type other than I32 is skipped, keeping the previous
                    // value and flag.
                    if (field.Type == TType.I32)
                    {
                        ActiveNextNumber = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        ActivePreviousNumber = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        LotteryAutoStopTime = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        LotteryContinuousPlayNumber = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        LotteryKeyItemId = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 6:
                    // Field 6 must arrive as a list; any other type is skipped and the list stays
                    // as it was.
                    if (field.Type == TType.List)
                    {
                        // A fresh list replaces any earlier one, so a repeated field 6 keeps only
                        // its last occurrence.
                        LotteryPlateConstellation_AwardID = new List<int>();
                        TList list = iprot.ReadListBegin();
                        // Reads exactly the count given in the list header, each element as one
                        // i32. For example, a header count of 3 is followed by three ReadI32
                        // calls.
                        for (int i = 0; i < list.Count; ++i)
                        {
                            LotteryPlateConstellation_AwardID.Add(iprot.ReadI32());
                        }
                        // ReadListEnd has to follow the elements before the protocol can go on to
                        // the field's end and the next field.
                        iprot.ReadListEnd();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        StarNumber = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("ConstellationLottery"));
        // One TField is reused; each block overwrites its name, type and id before writing.
        TField field = new TField();
        if (__isset.activeNextNumber)
        {
            field.Name = "activeNextNumber";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ActiveNextNumber);
            oprot.WriteFieldEnd();
        }
        if (__isset.activePreviousNumber)
        {
            field.Name = "activePreviousNumber";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ActivePreviousNumber);
            oprot.WriteFieldEnd();
        }
        if (__isset.lotteryAutoStopTime)
        {
            field.Name = "lotteryAutoStopTime";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LotteryAutoStopTime);
            oprot.WriteFieldEnd();
        }
        if (__isset.lotteryContinuousPlayNumber)
        {
            field.Name = "lotteryContinuousPlayNumber";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LotteryContinuousPlayNumber);
            oprot.WriteFieldEnd();
        }
        if (__isset.lotteryKeyItemId)
        {
            field.Name = "lotteryKeyItemId";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LotteryKeyItemId);
            oprot.WriteFieldEnd();
        }
        // Written only when the list is non-null and flagged. An empty flagged list still writes a
        // header with count 0 and no elements.
        if (LotteryPlateConstellation_AwardID != null && __isset.lotteryPlateConstellation_AwardID)
        {
            field.Name = "lotteryPlateConstellation_AwardID";
            field.Type = TType.List;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            // The header declares I32 elements and the current count. For example, three award ids
            // give a header (I32, 3) followed by three WriteI32 calls.
            oprot.WriteListBegin(new TList(TType.I32, LotteryPlateConstellation_AwardID.Count));
            foreach (int elem in LotteryPlateConstellation_AwardID)
            {
                oprot.WriteI32(elem);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        if (__isset.starNumber)
        {
            field.Name = "starNumber";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(StarNumber);
            oprot.WriteFieldEnd();
        }
        // Stop ends the reader's field loop, even if no field was flagged.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("ConstellationLottery(");
        sb.Append("ActiveNextNumber: ");
        sb.Append(ActiveNextNumber);
        sb.Append(",ActivePreviousNumber: ");
        sb.Append(ActivePreviousNumber);
        sb.Append(",LotteryAutoStopTime: ");
        sb.Append(LotteryAutoStopTime);
        sb.Append(",LotteryContinuousPlayNumber: ");
        sb.Append(LotteryContinuousPlayNumber);
        sb.Append(",LotteryKeyItemId: ");
        sb.Append(LotteryKeyItemId);
        sb.Append(",LotteryPlateConstellation_AwardID: ");
        // Shows only the list's size, or <null> when it was never read or set, never the ids
        // themselves.
        sb.Append((LotteryPlateConstellation_AwardID == null ? "<null>" : LotteryPlateConstellation_AwardID.Count.ToString()));
        sb.Append(",StarNumber: ");
        sb.Append(StarNumber);
        sb.Append(")");
        return sb.ToString();
    }
}
