/*
 * Base config: the offer wall (points per ten thousand).
 */
using Thrift.Protocol;

/// <summary>
/// Thrift struct with one optional i32 field, id 1, exposed as PointNumber; Read and Write use the
/// __isset flag to tell a value that was received or assigned from one that was never given.
/// </summary>
[System.Serializable]
public class ScoreWall : TBase
{
    private int _pointNumber;

    /// <summary>
    /// Flags for each field that has been assigned, through the setter or Read; Write emits only
    /// flagged fields, so an untouched PointNumber is left out of the output rather than sent as 0.
    /// </summary>
    public Isset __isset;

    public int PointNumber
    {
        get { return _pointNumber; }
        set
        {
            // The flag is set on every assignment, so even assigning 0 marks the field present and
            // Write will send it.
            __isset.pointNumber = true;
            _pointNumber = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool pointNumber;
    }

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
                    // A field with id 1 but a wire type other than i32 is skipped, leaving
                    // PointNumber and its flag as they were.
                    if (field.Type == TType.I32)
                    {
                        PointNumber = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default:
                    // Unknown field ids are skipped, so data carrying extra fields still reads.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ScoreWall"));
        TField field = new TField();
        if (__isset.pointNumber)
        {
            field.Name = "pointNumber";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PointNumber);
            oprot.WriteFieldEnd();
        }
        // The stop marker ends the struct; Read loops until it meets one.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("ScoreWall(");
        sb.Append("PointNumber: ");
        // Prints the value even when it was never set, showing 0.
        sb.Append(PointNumber);
        sb.Append(")");
        return sb.ToString();
    }
}
