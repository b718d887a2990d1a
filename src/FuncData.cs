/*
 * One effect entry of a func group table row: which FUNC_EXEC handler runs (FuncID), on whom,
 * with which operator and parameters, and the message text shown for it.
 */
using System.Collections.Generic;
using ZenmeTec;
using Thrift.Protocol;

[System.Serializable]
public class FuncData : TBase
{
    /// <summary>
    /// Backing fields; the properties below set the matching __isset flag on every assignment.
    /// </summary>
    private int _funcID;
    private EFuncTarget _target;
    private EFuncOperator _operator;
    private List<FuncParam> _vParam;
    private int _messageID;

    /// <summary>
    /// One flag per field; Write emits only the fields whose flag is set.
    /// </summary>
    public Isset __isset;

    public int FuncID
    {
        get { return _funcID; }
        set
        {
            __isset.funcID = true;
            _funcID = value;
        }
    }

    public EFuncTarget Target
    {
        get { return _target; }
        set
        {
            __isset.target = true;
            _target = value;
        }
    }

    public EFuncOperator Operator
    {
        get { return _operator; }
        set
        {
            __isset.@operator = true;
            _operator = value;
        }
    }

    /// <summary>
    /// Assigning null still marks vParam as set; Write leaves the field out anyway, since it also
    /// checks for null.
    /// </summary>
    public List<FuncParam> VParam
    {
        get { return _vParam; }
        set
        {
            __isset.vParam = true;
            _vParam = value;
        }
    }

    public int MessageID
    {
        get { return _messageID; }
        set
        {
            __isset.messageID = true;
            _messageID = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool funcID;
        public bool target;
        public bool @operator;
        public bool vParam;
        public bool messageID;
    }

    /// <summary>
    /// Reads fields until the stop marker; each known id is taken only with its expected type, and
    /// anything else is skipped.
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
                        FuncID = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        // Enums travel as I32 and are cast without a range check, so an unknown
                        // number becomes an unnamed enum value.
                        Target = (EFuncTarget)iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        Operator = (EFuncOperator)iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.List)
                    {
                        // A new list replaces any earlier one; each element reads itself from the
                        // stream in order.
                        VParam = new List<FuncParam>();
                        TList list = iprot.ReadListBegin();
                        // The count comes from the list header read just before.
                        for (int i = 0; i < list.Count; ++i)
                        {
                            FuncParam elem = new FuncParam();
                            elem.Read(iprot);
                            VParam.Add(elem);
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        MessageID = iprot.ReadI32();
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

    /// <summary>
    /// Writes the set fields in id order 1 to 5, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("FuncData"));
        TField field = new TField();
        if (__isset.funcID)
        {
            field.Name = "funcID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FuncID);
            oprot.WriteFieldEnd();
        }
        if (__isset.target)
        {
            field.Name = "target";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)Target);
            oprot.WriteFieldEnd();
        }
        if (__isset.@operator)
        {
            field.Name = "operator";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)Operator);
            oprot.WriteFieldEnd();
        }
        // Written only when the list exists and was set; elements go out as structs, which is what
        // Read expects back for field 4.
        if (VParam != null && __isset.vParam)
        {
            field.Name = "vParam";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            // The list header carries the element type and the count that Read loops over.
            oprot.WriteListBegin(new TList(TType.Struct, VParam.Count));
            foreach (FuncParam elem in VParam)
            {
                elem.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        if (__isset.messageID)
        {
            field.Name = "messageID";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MessageID);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("FuncData(");
        sb.Append("FuncID: ");
        sb.Append(FuncID);
        sb.Append(",Target: ");
        sb.Append(Target);
        sb.Append(",Operator: ");
        sb.Append(Operator);
        sb.Append(",VParam: ");
        // Only the element count is printed, or <null> when no list is held.
        sb.Append((VParam == null ? "<null>" : VParam.Count.ToString()));
        sb.Append(",MessageID: ");
        sb.Append(MessageID);
        sb.Append(")");
        return sb.ToString();
    }
}
