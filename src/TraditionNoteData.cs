/*
 * Holds one list of 32-bit note values and moves it through a Thrift protocol as field 1, a list
 * of i32. Read replaces the list from the stream. Write emits it only when it is both non-null and
 * marked set, so an object whose list was never assigned writes an empty struct.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// The main Thrift object that we serialize and deserialize.
/// </summary>
[Serializable]
public class TraditionNoteData : TBase
{
	private List<int> _vNote;

	public TraditionNoteData() {
	}

	public List<int> VNote {
		get {
			return _vNote;
		}
		// Assigning marks the field set even when the value is null; the null check in Write still
		// keeps a null list out of the output.
		set {
			__isset.vNote = true;
			this._vNote = value;
		}
	}


	public Isset __isset;
	[Serializable]
	public struct Isset {
		public bool vNote;
	}

	public void Read (Thrift.Protocol.TProtocol iprot)
	{
		iprot.ReadStructBegin();
		while (true)
		{
			Thrift.Protocol.TField field = iprot.ReadFieldBegin();
			if (field.Type == Thrift.Protocol.TType.Stop) { 
				break;
			}
			switch (field.ID)
			{
				case 1:
					if (field.Type == Thrift.Protocol.TType.List) {
						{
							// A new list replaces the old one, so reading into a used object never
							// appends to earlier notes.
							VNote = new List<int>();
							Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
							for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
							{
								int _elem3 = 0;
								_elem3 = iprot.ReadI32();
								VNote.Add(_elem3);
							}
							iprot.ReadListEnd();
						}
					} else { 
						// A field 1 with a type other than list is skipped, and VNote is left as
						// it was.
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				default: 
					Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					break;
			}
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	public void Write(Thrift.Protocol.TProtocol oprot) {
		Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TraditionNoteData");
		oprot.WriteStructBegin(struc);
		Thrift.Protocol.TField field = new Thrift.Protocol.TField();
		if (VNote != null && __isset.vNote) {
			field.Name = "vNote";
			field.Type = Thrift.Protocol.TType.List;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, VNote.Count));
				foreach (int _iter4 in VNote)
				{
					oprot.WriteI32(_iter4);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	public override string ToString() {
		StringBuilder __sb = new StringBuilder("TraditionNoteData(");
		__sb.Append("VNote: ");
		__sb.Append(VNote);
		__sb.Append(")");
		return __sb.ToString();
	}

}
