/*
 * Base config: solo dance speeds and the animations of winning, failing and the curtain call.
 */
using System.Collections.Generic;
using Thrift.Protocol;

/// <summary>
/// A Thrift struct of nine fields with IDs 1 to 9: eight ints and one int list at ID 3. Read
/// assigns each field through its property, which raises its Isset flag, and Write emits only
/// flagged fields, adding a null check for the list alone. The output therefore lists exactly the
/// fields that were read or later assigned. Fields absent from the input, or sent with the wrong
/// type, stay 0 or null and are left out of Write, though ToString still prints them.
/// </summary>
[System.Serializable]
public class DanceSolo : TBase
{
    private int _nDanceSoloSpeed1;
    private int _nDanceSoloSpeed2;
    private List<int> _nDefaultDanceSoloID;
    private int _danceIdleId;
    private int _danceWinId;
    private int _failDismayId;
    private int _failSlapId;
    private int _danceCurtaincallId;
    private int _curtaincallIdleId;

    /// <summary>
    /// One flag per field; for the eight ints these are the only record of presence, since 0 may
    /// also be a stored value.
    /// </summary>
    public Isset __isset;

    public int NDanceSoloSpeed1
    {
        get { return _nDanceSoloSpeed1; }
        set
        {
            // Each setter raises its flag on any assignment, including 0, so a zero assigned in
            // code is written while a default zero is not.
            __isset.nDanceSoloSpeed1 = true;
            _nDanceSoloSpeed1 = value;
        }
    }

    public int NDanceSoloSpeed2
    {
        get { return _nDanceSoloSpeed2; }
        set
        {
            __isset.nDanceSoloSpeed2 = true;
            _nDanceSoloSpeed2 = value;
        }
    }

    /// <summary>
    /// The only reference-typed field; setting it to null still raises its flag, which is why Write
    /// also tests for null.
    /// </summary>
    public List<int> NDefaultDanceSoloID
    {
        get { return _nDefaultDanceSoloID; }
        set
        {
            __isset.nDefaultDanceSoloID = true;
            _nDefaultDanceSoloID = value;
        }
    }

    public int DanceIdleId
    {
        get { return _danceIdleId; }
        set
        {
            __isset.danceIdleId = true;
            _danceIdleId = value;
        }
    }

    public int DanceWinId
    {
        get { return _danceWinId; }
        set
        {
            __isset.danceWinId = true;
            _danceWinId = value;
        }
    }

    public int FailDismayId
    {
        get { return _failDismayId; }
        set
        {
            __isset.failDismayId = true;
            _failDismayId = value;
        }
    }

    public int FailSlapId
    {
        get { return _failSlapId; }
        set
        {
            __isset.failSlapId = true;
            _failSlapId = value;
        }
    }

    public int DanceCurtaincallId
    {
        get { return _danceCurtaincallId; }
        set
        {
            __isset.danceCurtaincallId = true;
            _danceCurtaincallId = value;
        }
    }

    public int CurtaincallIdleId
    {
        get { return _curtaincallIdleId; }
        set
        {
            __isset.curtaincallIdleId = true;
            _curtaincallIdleId = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool nDanceSoloSpeed1;
        public bool nDanceSoloSpeed2;
        public bool nDefaultDanceSoloID;
        public bool danceIdleId;
        public bool danceWinId;
        public bool failDismayId;
        public bool failSlapId;
        public bool danceCurtaincallId;
        public bool curtaincallIdleId;
    }

    /// <summary>
    /// Reads headers until Stop and dispatches on ID. Each case reads only when the header type
    /// matches, so the field stream stays aligned even when a type differs from what is expected.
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
                    // A field 1 sent as another type is skipped, leaving NDanceSoloSpeed1 at its
                    // previous value and its flag as it was.
                    if (field.Type == TType.I32)
                    {
                        NDanceSoloSpeed1 = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        NDanceSoloSpeed2 = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.List)
                    {
                        // A new list replaces any earlier one, so a repeated field 3 keeps only
                        // its last copy.
                        NDefaultDanceSoloID = new List<int>();
                        // The list header's count sets the loop bound; a count of 0 leaves an
                        // empty, non-null, flagged list.
                        TList list = iprot.ReadListBegin();
                        for (int i = 0; i < list.Count; ++i)
                        {
                            NDefaultDanceSoloID.Add(iprot.ReadI32());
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
                        DanceIdleId = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        // Field 5 fills DanceWinId; if it arrives as another type, such as a
                        // string, it is skipped, and Write will later omit it unless code assigns
                        // it.
                        DanceWinId = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        FailDismayId = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        FailSlapId = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 8:
                    if (field.Type == TType.I32)
                    {
                        DanceCurtaincallId = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 9:
                    if (field.Type == TType.I32)
                    {
                        CurtaincallIdleId = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default:
                    // Unknown IDs are skipped whole, so input carrying extra fields still reads
                    // IDs 1 to 9.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Closes each field before the next header is read.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ID order 1 to 9, each with its wire name, type and ID, then the
    /// Stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("DanceSolo"));
        // One TField is reused; every block sets name, type and ID before WriteFieldBegin, so no
        // earlier value leaks into a later field.
        TField field = new TField();
        if (__isset.nDanceSoloSpeed1)
        {
            field.Name = "nDanceSoloSpeed1";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NDanceSoloSpeed1);
            oprot.WriteFieldEnd();
        }
        if (__isset.nDanceSoloSpeed2)
        {
            field.Name = "nDanceSoloSpeed2";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NDanceSoloSpeed2);
            oprot.WriteFieldEnd();
        }
        // Both tests are needed: the flag alone would let a null list reach Count and throw.
        if (NDefaultDanceSoloID != null && __isset.nDefaultDanceSoloID)
        {
            field.Name = "nDefaultDanceSoloID";
            field.Type = TType.List;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            // The header gives Read the element type and count; a three-element list writes I32
            // with 3, then three ints.
            oprot.WriteListBegin(new TList(TType.I32, NDefaultDanceSoloID.Count));
            foreach (int elem in NDefaultDanceSoloID)
            {
                oprot.WriteI32(elem);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        // Fields 4 to 9 follow the same pattern as fields 1 and 2: each is written only when its
        // flag is set.
        if (__isset.danceIdleId)
        {
            field.Name = "danceIdleId";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DanceIdleId);
            oprot.WriteFieldEnd();
        }
        if (__isset.danceWinId)
        {
            field.Name = "danceWinId";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DanceWinId);
            oprot.WriteFieldEnd();
        }
        if (__isset.failDismayId)
        {
            field.Name = "failDismayId";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FailDismayId);
            oprot.WriteFieldEnd();
        }
        if (__isset.failSlapId)
        {
            field.Name = "failSlapId";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FailSlapId);
            oprot.WriteFieldEnd();
        }
        if (__isset.danceCurtaincallId)
        {
            field.Name = "danceCurtaincallId";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DanceCurtaincallId);
            oprot.WriteFieldEnd();
        }
        // A new field needs a block here and a case in Read with the same ID and type, or it is
        // skipped on read.
        if (__isset.curtaincallIdleId)
        {
            field.Name = "curtaincallIdleId";
            field.Type = TType.I32;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CurtaincallIdleId);
            oprot.WriteFieldEnd();
        }
        // The loop in Read ends at this marker.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all nine fields whether flagged or not, so an unset int shows as 0 and cannot be told
    /// apart from an explicit 0.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("DanceSolo(");
        sb.Append("NDanceSoloSpeed1: ");
        sb.Append(NDanceSoloSpeed1);
        sb.Append(",NDanceSoloSpeed2: ");
        sb.Append(NDanceSoloSpeed2);
        sb.Append(",NDefaultDanceSoloID: ");
        // Only the list's size is shown, or <null> when it was never set or was set to null.
        sb.Append((NDefaultDanceSoloID == null ? "<null>" : NDefaultDanceSoloID.Count.ToString()));
        sb.Append(",DanceIdleId: ");
        sb.Append(DanceIdleId);
        sb.Append(",DanceWinId: ");
        sb.Append(DanceWinId);
        sb.Append(",FailDismayId: ");
        sb.Append(FailDismayId);
        sb.Append(",FailSlapId: ");
        sb.Append(FailSlapId);
        sb.Append(",DanceCurtaincallId: ");
        sb.Append(DanceCurtaincallId);
        sb.Append(",CurtaincallIdleId: ");
        sb.Append(CurtaincallIdleId);
        sb.Append(")");
        return sb.ToString();
    }
}
