/*
 * Holds ten chat display settings and converts them to and from the Thrift wire format. Each
 * property setter records in __isset that its value was assigned. Write emits only the flagged
 * fields, in ID order, and ends with a stop marker. Read walks incoming fields until that marker,
 * matching each one by ID and expected type, and assigns through the same setters, so every field
 * it reads becomes flagged. Because of this, writing a freshly read object sends back exactly the
 * fields that arrived.
 */
using System;
using System.Text;

using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class ChatOption : TBase
{
	#region Fields
	/// <summary>
	/// Backing values for the properties below. They start at zero and are only flagged for writing
	/// when assigned through their property.
	/// </summary>
	private double _nMinimalRecordTime;
	private int _nShowWhisperMsgCount;
	private int _nShowRoomMsgCount;
	private int _nShowWorldMsgCount;
	private int _nShowSysMsgCount;
	private int _nSaveContactDay;
	private double _fNoticeSpeed;
	private int _nNoticeRepeat;
	private int _nMaxShowMsgCount;
	private int _ShowSpeakerMsgCount;
	#endregion
	#region Properties

	public double nMinimalRecordTime {
		get {
			return _nMinimalRecordTime;
		}
		set {
			// The flag is set even when the assigned value is 0, so an explicit zero is still
			// written, while a never-assigned field is left out.
			__isset.nMinimalRecordTime = true;
			this._nMinimalRecordTime = value;
		}
	}

	public int nShowWhisperMsgCount {
		get {
			return _nShowWhisperMsgCount;
		}
		set {
			__isset.nShowWhisperMsgCount = true;
			this._nShowWhisperMsgCount = value;
		}
	}

	public int nShowRoomMsgCount {
		get {
			return _nShowRoomMsgCount;
		}
		set {
			__isset.nShowRoomMsgCount = true;
			this._nShowRoomMsgCount = value;
		}
	}

	public int nShowWorldMsgCount {
		get {
			return _nShowWorldMsgCount;
		}
		set {
			__isset.nShowWorldMsgCount = true;
			this._nShowWorldMsgCount = value;
		}
	}

	public int nShowSysMsgCount {
		get {
			return _nShowSysMsgCount;
		}
		set {
			__isset.nShowSysMsgCount = true;
			this._nShowSysMsgCount = value;
		}
	}

	public int nSaveContactDay {
		get {
			return _nSaveContactDay;
		}
		set {
			__isset.nSaveContactDay = true;
			this._nSaveContactDay = value;
		}
	}

	public double fNoticeSpeed {
		get {
			return _fNoticeSpeed;
		}
		set {
			__isset.fNoticeSpeed = true;
			this._fNoticeSpeed = value;
		}
	}

	public int nNoticeRepeat {
		get {
			return _nNoticeRepeat;
		}
		set {
			__isset.nNoticeRepeat = true;
			this._nNoticeRepeat = value;
		}
	}

	public int NMaxShowMsgCount {
		get {
			return _nMaxShowMsgCount;
		}
		set {
			__isset.nMaxShowMsgCount = true;
			this._nMaxShowMsgCount = value;
		}
	}

	public int ShowSpeakerMsgCount {
		get {
			return _ShowSpeakerMsgCount;
		}
		set {
			__isset.ShowSpeakerMsgCount = true;
			this._ShowSpeakerMsgCount = value;
		}
	}


	/// <summary>
	/// Per-field presence flags read by Write. All are false on a new instance, so writing it
	/// untouched produces only the stop marker. Assigning a backing field directly skips its flag,
	/// and Write would then omit that value.
	/// </summary>
	public Isset __isset;
	[Serializable]
	public struct Isset {
		public bool nMinimalRecordTime;
		public bool nShowWhisperMsgCount;
		public bool nShowRoomMsgCount;
		public bool nShowWorldMsgCount;
		public bool nShowSysMsgCount;
		public bool nSaveContactDay;
		public bool fNoticeSpeed;
		public bool nNoticeRepeat;
		public bool nMaxShowMsgCount;
		public bool ShowSpeakerMsgCount;
	}

	#endregion

	/// <summary>
	/// Leaves every value at zero and every __isset flag false.
	/// </summary>
	public ChatOption() {
	}

	/// <summary>
	/// Does not reset anything before it starts. A field missing from the message keeps its current
	/// value and flag.
	/// </summary>
	public void Read (TProtocol iprot)
	{
		TField field;
		iprot.ReadStructBegin();
		while (true)
		{
			field = iprot.ReadFieldBegin();
			// The stop marker written by Write's WriteFieldStop is the only exit from this loop.
			if (field.Type == TType.Stop) { 
				break;
			}
			// Fields are matched by ID, not name, and in whatever order they arrive.
			switch (field.ID)
			{
				case 1:
					// The wire type must also match. For example, ID 1 arriving as I32 is skipped,
					// and nMinimalRecordTime keeps its prior value and flag.
					if (field.Type == TType.Double) {
						nMinimalRecordTime = iprot.ReadDouble();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.I32) {
						nShowWhisperMsgCount = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == TType.I32) {
						nShowRoomMsgCount = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 4:
					if (field.Type == TType.I32) {
						nShowWorldMsgCount = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 5:
					if (field.Type == TType.I32) {
						nShowSysMsgCount = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 6:
					if (field.Type == TType.I32) {
						nSaveContactDay = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 7:
					if (field.Type == TType.Double) {
						fNoticeSpeed = iprot.ReadDouble();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 8:
					if (field.Type == TType.I32) {
						nNoticeRepeat = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 9:
					if (field.Type == TType.I32) {
						NMaxShowMsgCount = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 10:
					if (field.Type == TType.I32) {
						ShowSpeakerMsgCount = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// Unknown IDs are skipped by their declared type, so a message carrying extra
				// fields still parses.
				default: 
					TProtocolUtil.Skip(iprot, field.Type);
					break;
			}
			// Must run for every field, including skipped ones, to keep the protocol in step
			// before the next header is read.
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	/// <summary>
	/// Writes present fields in ascending ID order, 1 to 10, reusing one TField. Each block sets
	/// Name, Type and ID before WriteFieldBegin.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("ChatOption");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
		if (__isset.nMinimalRecordTime) {
			field.Name = "nMinimalRecordTime";
			// The type written here must match what Read expects for ID 1 (Double), or the reader
			// skips the value.
			field.Type = TType.Double;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(nMinimalRecordTime);
			oprot.WriteFieldEnd();
		}
		if (__isset.nShowWhisperMsgCount) {
			field.Name = "nShowWhisperMsgCount";
			field.Type = TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(nShowWhisperMsgCount);
			oprot.WriteFieldEnd();
		}
		if (__isset.nShowRoomMsgCount) {
			field.Name = "nShowRoomMsgCount";
			field.Type = TType.I32;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(nShowRoomMsgCount);
			oprot.WriteFieldEnd();
		}
		if (__isset.nShowWorldMsgCount) {
			field.Name = "nShowWorldMsgCount";
			field.Type = TType.I32;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(nShowWorldMsgCount);
			oprot.WriteFieldEnd();
		}
		if (__isset.nShowSysMsgCount) {
			field.Name = "nShowSysMsgCount";
			field.Type = TType.I32;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(nShowSysMsgCount);
			oprot.WriteFieldEnd();
		}
		if (__isset.nSaveContactDay) {
			field.Name = "nSaveContactDay";
			field.Type = TType.I32;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(nSaveContactDay);
			oprot.WriteFieldEnd();
		}
		if (__isset.fNoticeSpeed) {
			field.Name = "fNoticeSpeed";
			field.Type = TType.Double;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(fNoticeSpeed);
			oprot.WriteFieldEnd();
		}
		if (__isset.nNoticeRepeat) {
			field.Name = "nNoticeRepeat";
			field.Type = TType.I32;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(nNoticeRepeat);
			oprot.WriteFieldEnd();
		}
		// The wire name differs in case from the NMaxShowMsgCount property. Read ignores names and
		// matches only ID 9.
		if (__isset.nMaxShowMsgCount) {
			field.Name = "nMaxShowMsgCount";
			field.Type = TType.I32;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(NMaxShowMsgCount);
			oprot.WriteFieldEnd();
		}
		if (__isset.ShowSpeakerMsgCount) {
			field.Name = "ShowSpeakerMsgCount";
			field.Type = TType.I32;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(ShowSpeakerMsgCount);
			oprot.WriteFieldEnd();
		}
		// Required terminator. Without it, Read keeps reading headers past the end of this struct.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Prints all ten values whether or not they are flagged, so unassigned fields appear as 0 and
	/// cannot be told apart from explicit zeros. Labels are capitalised and do not exactly match
	/// property names.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("ChatOption(");
		__sb.Append("NMinimalRecordTime: ");
		__sb.Append(this.nMinimalRecordTime);
		__sb.Append(",NShowWhisperMsgCount: ");
		__sb.Append(this.nShowWhisperMsgCount);
		__sb.Append(",NShowRoomMsgCount: ");
		__sb.Append(this.nShowRoomMsgCount);
		__sb.Append(",NShowWorldMsgCount: ");
		__sb.Append(this.nShowWorldMsgCount);
		__sb.Append(",NShowSysMsgCount: ");
		__sb.Append(this.nShowSysMsgCount);
		__sb.Append(",NSaveContactDay: ");
		__sb.Append(this.nSaveContactDay);
		__sb.Append(",FNoticeSpeed: ");
		__sb.Append(this.fNoticeSpeed);
		__sb.Append(",NNoticeRepeat: ");
		__sb.Append(this.nNoticeRepeat);
		__sb.Append(",NMaxShowMsgCount: ");
		__sb.Append(this.NMaxShowMsgCount);
		__sb.Append(",ShowSpeakerMsgCount: ");
		__sb.Append(this.ShowSpeakerMsgCount);
		__sb.Append(")");
		return __sb.ToString();
	}

}
