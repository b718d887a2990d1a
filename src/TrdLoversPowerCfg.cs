/*
 * Carries twelve integer settings and maps them, in declaration order, to Thrift field ids 1 to
 * 12, all of type i32. Every property setter records in __isset that its value was assigned, and
 * Read assigns through those setters, so after reading the flags show which fields the stream
 * held. Write emits only flagged fields: a fresh object writes an empty struct, while a field
 * explicitly set to 0 is still written. ToString ignores the flags and prints all twelve values.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// The main Thrift object that we serialize and deserialize.
/// </summary>
[Serializable]
public class TrdLoversPowerCfg : TBase
{
	/// <summary>
	/// Backing fields start at 0, so the value alone cannot tell a stored zero from a field that
	/// was never set; only __isset can.
	/// </summary>
	private int _BurstNumber;
	private int _MaxPower;
	private int _PerfectIncrease;
	private int _GreatIncrease;
	private int _GoodIncrease;
	private int _MissIncrease;
	private int _SamePerfectIncrease;
	private int _SameGreatIncrease;
	private int _SameGoodIncrease;
	private int _SameMissIncrease;
	private int _MaxBurstNumber;
	private int _MinBurstNumber;

	/// <summary>
	/// All flags start false, so nothing is written until a property is assigned or Read fills it.
	/// </summary>
	public TrdLoversPowerCfg() {
	}

	/// <summary>
	/// Getters return the stored value whether or not __isset marks it, so reading an unset field
	/// yields 0.
	/// </summary>
	public int BurstNumber {
		get {
			return _BurstNumber;
		}
		// Setters only ever set the flag to true; nothing in this class clears it.
		set {
			__isset.BurstNumber = true;
			this._BurstNumber = value;
		}
	}

	public int MaxPower {
		get {
			return _MaxPower;
		}
		set {
			__isset.MaxPower = true;
			this._MaxPower = value;
		}
	}

	/// <summary>
	/// PerfectIncrease, GreatIncrease, GoodIncrease and MissIncrease take ids 3 to 6 in that order.
	/// </summary>
	public int PerfectIncrease {
		get {
			return _PerfectIncrease;
		}
		set {
			__isset.PerfectIncrease = true;
			this._PerfectIncrease = value;
		}
	}

	public int GreatIncrease {
		get {
			return _GreatIncrease;
		}
		set {
			__isset.GreatIncrease = true;
			this._GreatIncrease = value;
		}
	}

	public int GoodIncrease {
		get {
			return _GoodIncrease;
		}
		set {
			__isset.GoodIncrease = true;
			this._GoodIncrease = value;
		}
	}

	public int MissIncrease {
		get {
			return _MissIncrease;
		}
		set {
			__isset.MissIncrease = true;
			this._MissIncrease = value;
		}
	}

	/// <summary>
	/// SamePerfectIncrease through SameMissIncrease take ids 7 to 10, directly after their
	/// counterparts without the Same prefix.
	/// </summary>
	public int SamePerfectIncrease {
		get {
			return _SamePerfectIncrease;
		}
		set {
			__isset.SamePerfectIncrease = true;
			this._SamePerfectIncrease = value;
		}
	}

	public int SameGreatIncrease {
		get {
			return _SameGreatIncrease;
		}
		set {
			__isset.SameGreatIncrease = true;
			this._SameGreatIncrease = value;
		}
	}

	public int SameGoodIncrease {
		get {
			return _SameGoodIncrease;
		}
		set {
			__isset.SameGoodIncrease = true;
			this._SameGoodIncrease = value;
		}
	}

	public int SameMissIncrease {
		get {
			return _SameMissIncrease;
		}
		set {
			__isset.SameMissIncrease = true;
			this._SameMissIncrease = value;
		}
	}

	public int MaxBurstNumber {
		get {
			return _MaxBurstNumber;
		}
		set {
			__isset.MaxBurstNumber = true;
			this._MaxBurstNumber = value;
		}
	}

	/// <summary>
	/// No check ties MinBurstNumber, MaxBurstNumber and BurstNumber together; any int is stored as
	/// given.
	/// </summary>
	public int MinBurstNumber {
		get {
			return _MinBurstNumber;
		}
		set {
			__isset.MinBurstNumber = true;
			this._MinBurstNumber = value;
		}
	}


	/// <summary>
	/// The flags are public, so callers can set or clear them directly: a flag set without a value
	/// writes 0, and a cleared flag keeps that field out of Write.
	/// </summary>
	public Isset __isset;
	/// <summary>
	/// Marking the struct serializable lets the flags travel with the object when .NET
	/// serialization copies a TrdLoversPowerCfg.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool BurstNumber;
		public bool MaxPower;
		public bool PerfectIncrease;
		public bool GreatIncrease;
		public bool GoodIncrease;
		public bool MissIncrease;
		public bool SamePerfectIncrease;
		public bool SameGreatIncrease;
		public bool SameGoodIncrease;
		public bool SameMissIncrease;
		public bool MaxBurstNumber;
		public bool MinBurstNumber;
	}

	/// <summary>
	/// Flags and values are not reset first, so reading into a used object keeps earlier values for
	/// any fields the new stream lacks.
	/// </summary>
	public void Read (Thrift.Protocol.TProtocol iprot)
	{
		iprot.ReadStructBegin();
		// Reads fields in whatever order the stream gives them, dispatching on field id, until the
		// Stop marker arrives.
		while (true)
		{
			Thrift.Protocol.TField field = iprot.ReadFieldBegin();
			if (field.Type == Thrift.Protocol.TType.Stop) { 
				break;
			}
			switch (field.ID)
			{
				case 1:
					// A field 1 whose type is not i32 is skipped, leaving BurstNumber and its flag
					// untouched; ids 2 to 12 follow the same rule.
					if (field.Type == Thrift.Protocol.TType.I32) {
						BurstNumber = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == Thrift.Protocol.TType.I32) {
						MaxPower = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == Thrift.Protocol.TType.I32) {
						PerfectIncrease = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 4:
					if (field.Type == Thrift.Protocol.TType.I32) {
						GreatIncrease = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 5:
					if (field.Type == Thrift.Protocol.TType.I32) {
						GoodIncrease = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 6:
					if (field.Type == Thrift.Protocol.TType.I32) {
						MissIncrease = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 7:
					if (field.Type == Thrift.Protocol.TType.I32) {
						SamePerfectIncrease = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 8:
					if (field.Type == Thrift.Protocol.TType.I32) {
						SameGreatIncrease = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 9:
					if (field.Type == Thrift.Protocol.TType.I32) {
						SameGoodIncrease = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 10:
					if (field.Type == Thrift.Protocol.TType.I32) {
						SameMissIncrease = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 11:
					if (field.Type == Thrift.Protocol.TType.I32) {
						MaxBurstNumber = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 12:
					if (field.Type == Thrift.Protocol.TType.I32) {
						MinBurstNumber = iprot.ReadI32();
					} else { 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// Ids outside 1 to 12 are skipped, so a stream carrying extra fields still reads.
				default: 
					Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
					break;
			}
			// Called for every field, skipped ones included, so the protocol stays in step.
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	public void Write(Thrift.Protocol.TProtocol oprot) {
		// The struct name is written for protocols that record it; Read does not check it.
		Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TrdLoversPowerCfg");
		oprot.WriteStructBegin(struc);
		// One TField is reused; each block resets its name, type and id before writing.
		Thrift.Protocol.TField field = new Thrift.Protocol.TField();
		// Fields go out in ascending id order, 1 through 12, and each block checks only its own
		// flag, because an int value has no null case.
		if (__isset.BurstNumber) {
			field.Name = "BurstNumber";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(BurstNumber);
			oprot.WriteFieldEnd();
		}
		if (__isset.MaxPower) {
			field.Name = "MaxPower";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(MaxPower);
			oprot.WriteFieldEnd();
		}
		if (__isset.PerfectIncrease) {
			field.Name = "PerfectIncrease";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(PerfectIncrease);
			oprot.WriteFieldEnd();
		}
		if (__isset.GreatIncrease) {
			field.Name = "GreatIncrease";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(GreatIncrease);
			oprot.WriteFieldEnd();
		}
		if (__isset.GoodIncrease) {
			field.Name = "GoodIncrease";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(GoodIncrease);
			oprot.WriteFieldEnd();
		}
		if (__isset.MissIncrease) {
			field.Name = "MissIncrease";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(MissIncrease);
			oprot.WriteFieldEnd();
		}
		if (__isset.SamePerfectIncrease) {
			field.Name = "SamePerfectIncrease";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SamePerfectIncrease);
			oprot.WriteFieldEnd();
		}
		if (__isset.SameGreatIncrease) {
			field.Name = "SameGreatIncrease";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SameGreatIncrease);
			oprot.WriteFieldEnd();
		}
		if (__isset.SameGoodIncrease) {
			field.Name = "SameGoodIncrease";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SameGoodIncrease);
			oprot.WriteFieldEnd();
		}
		if (__isset.SameMissIncrease) {
			field.Name = "SameMissIncrease";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SameMissIncrease);
			oprot.WriteFieldEnd();
		}
		if (__isset.MaxBurstNumber) {
			field.Name = "MaxBurstNumber";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(MaxBurstNumber);
			oprot.WriteFieldEnd();
		}
		if (__isset.MinBurstNumber) {
			field.Name = "MinBurstNumber";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(MinBurstNumber);
			oprot.WriteFieldEnd();
		}
		// This Stop marker is what ends the reading loop in Read.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Unset fields print as 0, the same as fields explicitly set to 0.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("TrdLoversPowerCfg(");
		__sb.Append("BurstNumber: ");
		__sb.Append(BurstNumber);
		__sb.Append(",MaxPower: ");
		__sb.Append(MaxPower);
		__sb.Append(",PerfectIncrease: ");
		__sb.Append(PerfectIncrease);
		__sb.Append(",GreatIncrease: ");
		__sb.Append(GreatIncrease);
		__sb.Append(",GoodIncrease: ");
		__sb.Append(GoodIncrease);
		__sb.Append(",MissIncrease: ");
		__sb.Append(MissIncrease);
		__sb.Append(",SamePerfectIncrease: ");
		__sb.Append(SamePerfectIncrease);
		__sb.Append(",SameGreatIncrease: ");
		__sb.Append(SameGreatIncrease);
		__sb.Append(",SameGoodIncrease: ");
		__sb.Append(SameGoodIncrease);
		__sb.Append(",SameMissIncrease: ");
		__sb.Append(SameMissIncrease);
		__sb.Append(",MaxBurstNumber: ");
		__sb.Append(MaxBurstNumber);
		__sb.Append(",MinBurstNumber: ");
		__sb.Append(MinBurstNumber);
		__sb.Append(")");
		return __sb.ToString();
	}

}
