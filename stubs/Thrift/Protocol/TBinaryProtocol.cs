// Stand-in for the Apache Thrift 0.8 C# runtime: the binary protocol. Integers are big-endian,
// strings are a 4-byte length and UTF-8 bytes, a field is its type byte and 2-byte id, a list or
// set is its element type byte and 4-byte count, a map its key and value type bytes and count.
// Struct and field names are not on the wire.
using System;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    /// <summary>
    /// Thrift's TBinaryProtocol also takes strict-read and strict-write flags and writes versioned
    /// message headers. This stub has neither, so only struct data goes through it.
    /// </summary>
    public class TBinaryProtocol : TProtocol
    {
        private readonly byte[] buf = new byte[8];

        public TBinaryProtocol(TTransport trans)
            : base(trans)
        {
        }

        public override void WriteStructBegin(TStruct struc)
        {
        }

        public override void WriteStructEnd()
        {
        }

        public override void WriteFieldBegin(TField field)
        {
            WriteByte((byte)field.Type);
            WriteI16(field.ID);
        }

        public override void WriteFieldEnd()
        {
        }

        public override void WriteFieldStop()
        {
            WriteByte((byte)TType.Stop);
        }

        public override void WriteMapBegin(TMap map)
        {
            WriteByte((byte)map.KeyType);
            WriteByte((byte)map.ValueType);
            WriteI32(map.Count);
        }

        public override void WriteMapEnd()
        {
        }

        public override void WriteListBegin(TList list)
        {
            WriteByte((byte)list.ElementType);
            WriteI32(list.Count);
        }

        public override void WriteListEnd()
        {
        }

        public override void WriteSetBegin(TSet set)
        {
            WriteByte((byte)set.ElementType);
            WriteI32(set.Count);
        }

        public override void WriteSetEnd()
        {
        }

        public override void WriteBool(bool b)
        {
            WriteByte(b ? (byte)1 : (byte)0);
        }

        public override void WriteByte(byte b)
        {
            buf[0] = b;
            trans.Write(buf, 0, 1);
        }

        public override void WriteI16(short i16)
        {
            WriteBigEndian((ulong)(ushort)i16, 2);
        }

        public override void WriteI32(int i32)
        {
            WriteBigEndian((ulong)(uint)i32, 4);
        }

        public override void WriteI64(long i64)
        {
            WriteBigEndian((ulong)i64, 8);
        }

        public override void WriteDouble(double d)
        {
            WriteI64(BitConverter.DoubleToInt64Bits(d));
        }

        public override void WriteString(string s)
        {
            WriteBinary(Encoding.UTF8.GetBytes(s));
        }

        public override void WriteBinary(byte[] b)
        {
            WriteI32(b.Length);
            trans.Write(b, 0, b.Length);
        }

        public override TStruct ReadStructBegin()
        {
            return new TStruct();
        }

        public override void ReadStructEnd()
        {
        }

        public override TField ReadFieldBegin()
        {
            TField field = new TField();
            field.Type = (TType)ReadByte();
            if (field.Type != TType.Stop)
            {
                field.ID = ReadI16();
            }
            return field;
        }

        public override void ReadFieldEnd()
        {
        }

        public override TMap ReadMapBegin()
        {
            TType keyType = (TType)ReadByte();
            TType valueType = (TType)ReadByte();
            return new TMap(keyType, valueType, ReadSize());
        }

        public override void ReadMapEnd()
        {
        }

        public override TList ReadListBegin()
        {
            TType elementType = (TType)ReadByte();
            return new TList(elementType, ReadSize());
        }

        public override void ReadListEnd()
        {
        }

        public override TSet ReadSetBegin()
        {
            TType elementType = (TType)ReadByte();
            return new TSet(elementType, ReadSize());
        }

        public override void ReadSetEnd()
        {
        }

        public override bool ReadBool()
        {
            return ReadByte() == 1;
        }

        public override byte ReadByte()
        {
            trans.ReadAll(buf, 0, 1);
            return buf[0];
        }

        public override short ReadI16()
        {
            return (short)ReadBigEndian(2);
        }

        public override int ReadI32()
        {
            return (int)ReadBigEndian(4);
        }

        public override long ReadI64()
        {
            return (long)ReadBigEndian(8);
        }

        public override double ReadDouble()
        {
            return BitConverter.Int64BitsToDouble(ReadI64());
        }

        public override string ReadString()
        {
            return Encoding.UTF8.GetString(ReadBinary());
        }

        public override byte[] ReadBinary()
        {
            int size = ReadSize();
            byte[] b = new byte[size];
            trans.ReadAll(b, 0, size);
            return b;
        }

        private int ReadSize()
        {
            int size = ReadI32();
            if (size < 0)
            {
                throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size: " + size);
            }
            return size;
        }

        private void WriteBigEndian(ulong value, int count)
        {
            for (int i = count - 1; i >= 0; i--)
            {
                buf[i] = (byte)value;
                value >>= 8;
            }
            trans.Write(buf, 0, count);
        }

        private ulong ReadBigEndian(int count)
        {
            trans.ReadAll(buf, 0, count);
            ulong value = 0;
            for (int i = 0; i < count; i++)
            {
                value = (value << 8) | buf[i];
            }
            return value;
        }
    }
}
