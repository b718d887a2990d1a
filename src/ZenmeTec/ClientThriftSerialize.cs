/*
 * Turns a Thrift struct into bytes and back with the binary protocol, over a memory buffer. Used
 * for the data tables, the cached messages kept in settings and copies of structs.
 */
using System;
using Thrift.Protocol;
using Thrift.Transport;

namespace ZenmeTec
{
	public class ClientThriftSerialize
	{
		public static byte[] Serialize(TBase tBase)
		{
			TMemoryBuffer trans = new TMemoryBuffer();
			tBase.Write(new TBinaryProtocol(trans));
			return trans.GetBuffer();
		}

		public static void DeSerialize(TBase tBase, byte[] bytes)
		{
			tBase.Read(new TBinaryProtocol(new TMemoryBuffer(bytes)));
		}

		public static string SerializeToBase64String(TBase tBase)
		{
			return Convert.ToBase64String(Serialize(tBase));
		}

		public static void DeSerializeFromBase64String(TBase tBase, string str)
		{
			DeSerialize(tBase, Convert.FromBase64String(str));
		}
	}
}
