/*
 * One parameter of an effect (func) or limit entry. The server sends FuncId with the serialized
 * response struct of that func in Param (FuncRespParamNN); the data tables fill NParam and FParam.
 */
using Thrift.Protocol;

namespace ZenmeTec
{
    /// <summary>
    /// Wire struct with four optional fields: funcId (id 1, I32), param (id 2, binary), nParam (id
    /// 3, I32) and fParam (id 4, double). Each setter raises the matching __isset flag, and Write
    /// looks only at those flags. A field left at its default is therefore omitted, while one
    /// explicitly set to 0 is sent. For example, new FuncParam { FuncId = 0 } writes field 1 with
    /// value 0, and an untouched instance writes just the stop marker.
    /// </summary>
    [System.Serializable]
    public class FuncParam : TBase
    {
        private int _funcId;
        private byte[] _param;
        private int _nParam;
        private double _fParam;

        /// <summary>
        /// Public struct field, so callers can clear a flag in place, as in p.__isset.nParam =
        /// false. That drops the field from the next Write while the backing value stays as it was.
        /// </summary>
        public Isset __isset;

        public int FuncId
        {
            get { return _funcId; }
            set
            {
                __isset.funcId = true;
                _funcId = value;
            }
        }

        public byte[] Param
        {
            get { return _param; }
            set
            {
                __isset.param = true;
                _param = value;
            }
        }

        public int NParam
        {
            get { return _nParam; }
            set
            {
                __isset.nParam = true;
                _nParam = value;
            }
        }

        public double FParam
        {
            get { return _fParam; }
            set
            {
                __isset.fParam = true;
                _fParam = value;
            }
        }

        [System.Serializable]
        public struct Isset
        {
            public bool funcId;
            public bool param;
            public bool nParam;
            public bool fParam;
        }

        /// <summary>
        /// Reads fields until the stop marker, in whatever order they arrive. Nothing is reset
        /// first: a field missing from the stream keeps the value and flag it already had, so
        /// reading into a reused instance can mix old and new fields.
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
                        // An id that arrives with an unexpected wire type is skipped rather than
                        // converted. For example, id 1 sent as I64 leaves FuncId and its flag
                        // untouched.
                        if (field.Type == TType.I32)
                        {
                            FuncId = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String)
                        {
                            // Binary data travels under the String wire type, and ReadBinary
                            // returns the raw bytes without any text decoding.
                            Param = iprot.ReadBinary();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.I32)
                        {
                            NParam = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.Double)
                        {
                            FParam = iprot.ReadDouble();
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
            oprot.WriteStructBegin(new TStruct("FuncParam"));
            TField field = new TField();
            if (__isset.funcId)
            {
                field.Name = "funcId";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(FuncId);
                oprot.WriteFieldEnd();
            }
            // Param needs both the flag and a non-null array. Assigning null raises the flag yet
            // writes nothing, so a reader sees the field as absent.
            if (Param != null && __isset.param)
            {
                field.Name = "param";
                field.Type = TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteBinary(Param);
                oprot.WriteFieldEnd();
            }
            if (__isset.nParam)
            {
                field.Name = "nParam";
                field.Type = TType.I32;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(NParam);
                oprot.WriteFieldEnd();
            }
            if (__isset.fParam)
            {
                field.Name = "fParam";
                field.Type = TType.Double;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(FParam);
                oprot.WriteFieldEnd();
            }
            // The stop marker ends the struct, and Read's loop exits only when it meets it.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("FuncParam(");
            sb.Append("FuncId: ");
            sb.Append(FuncId);
            sb.Append(",Param: ");
            // Param is shown by its length only, for example 16 for a 16-byte array, or <null>;
            // the bytes themselves are never printed.
            sb.Append((Param == null ? "<null>" : Param.Length.ToString()));
            sb.Append(",NParam: ");
            sb.Append(NParam);
            sb.Append(",FParam: ");
            sb.Append(FParam);
            sb.Append(")");
            return sb.ToString();
        }
    }
}
