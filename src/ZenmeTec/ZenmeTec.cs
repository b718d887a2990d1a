/*
 * Holds the message structures exchanged during the couples mini-games and moves each one to and
 * from a Thrift protocol stream. Every property setter records in the class's Isset struct that
 * the field was given a value. Write then emits only the flagged fields, each with its numeric
 * field ID and wire type, and closes with a stop marker. Read does the reverse: it loops over
 * incoming field headers until the stop marker, keeps fields whose ID and type match, and skips
 * the rest, so unknown or mistyped fields do not derail the stream. Nested structures, such as the
 * heart positions inside LoversTrdInit, read and write themselves through the same two methods.
 */
namespace ZenmeTec
{
	using System;
	using System.Text;
	
	/// <summary>
	/// Setup data for one mini-game round, carried as fields 1 to 4: a game type byte, a short game
	/// ID, a map from long keys to byte indexes, and a list of byte answer indexes.
	/// </summary>
	[Serializable]
	public class LoversGame : Thrift.Protocol.TBase
	{
		public LoversGame()
		{
		}
		
		private byte _gameType;
		public byte GameType
		{
			get
			{
				return _gameType;
			}
			// Assigning through the property marks the field as set, even when the value is the
			// default 0, so Write will send it. Writing _gameType directly would leave the flag
			// false and the value unsent.
			set
			{
				__isset.gameType = true;
				this._gameType = value;
			}
		}
		
		/// <summary>
		/// GameId is a 16-bit short, which matches the I16 wire type used by Read and Write, so
		/// values outside -32768..32767 cannot be carried.
		/// </summary>
		private short _gameId;
		public short GameId
		{
			get
			{
				return _gameId;
			}
			set
			{
				__isset.gameId = true;
				this._gameId = value;
			}
		}
		
		private System.Collections.Generic.Dictionary<long, byte> _aqIndexMap;
		public System.Collections.Generic.Dictionary<long, byte> AqIndexMap
		{
			get
			{
				return _aqIndexMap;
			}
			// The map and list properties keep a reference to the collection they are given.
			// Assigning null still sets the flag, but Write then omits the field because of its
			// null check.
			set
			{
				__isset.aqIndexMap = true;
				this._aqIndexMap = value;
			}
		}
		
		private System.Collections.Generic.List<byte> _answerIndexList;
		public System.Collections.Generic.List<byte> AnswerIndexList
		{
			get
			{
				return _answerIndexList;
			}
			set
			{
				__isset.answerIndexList = true;
				this._answerIndexList = value;
			}
		}
		
		
		/// <summary>
		/// Per-field "has a value" flags. On a new object they are all false, so Write on an
		/// untouched instance emits only the stop marker. Read sets a flag only when the matching
		/// field arrives with the expected type.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool gameType;
			public bool gameId;
			public bool aqIndexMap;
			public bool answerIndexList;
		}

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			// Fields may arrive in any order and in any subset. The stop field is the loop's only
			// exit, so the sender must always end the struct with one.
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A field 1 carrying any type other than Byte is skipped whole, which
						// leaves GameType and its flag as they were. For example, a game type sent
						// as I32 is discarded rather than misread.
						if (field.Type == Thrift.Protocol.TType.Byte) {
							GameType = iprot.ReadByte();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I16) {
							GameId = iprot.ReadI16();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.Map) {
							{
								// Each read replaces the map with a fresh dictionary, so entries
								// from an earlier Read on the same object are not merged in.
								AqIndexMap = new System.Collections.Generic.Dictionary<long, byte>();
								// The map header tells how many key-value pairs follow. Each pair
								// is read as an I64 key followed by a Byte value.
								Thrift.Protocol.TMap _map13 = iprot.ReadMapBegin();
								for( int _i14 = 0; _i14 < _map13.Count; ++_i14)
								{
									long _key15;
									byte _val16;
									_key15 = iprot.ReadI64();
									_val16 = iprot.ReadByte();
									// Indexer assignment means a key repeated on the wire keeps
									// its last value instead of throwing. For example, pairs (7,1)
									// then (7,2) leave the single entry 7→2.
									AqIndexMap[_key15] = _val16;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// As with the map, every read starts a new list. Elements keep
								// their wire order, and duplicate values are kept.
								AnswerIndexList = new System.Collections.Generic.List<byte>();
								Thrift.Protocol.TList _list17 = iprot.ReadListBegin();
								for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
								{
									byte _elem19 = 0;
									_elem19 = iprot.ReadByte();
									AnswerIndexList.Add(_elem19);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown field IDs are skipped according to their declared type, so this
					// reader can consume messages that carry fields it does not define.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// ReadFieldEnd follows every field, including skipped ones, to keep the protocol's
				// per-field framing paired with ReadFieldBegin.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoversGame");
			oprot.WriteStructBegin(struc);
			// One TField instance is reused for every field header. Each header goes to
			// WriteFieldBegin before its name, type and ID are overwritten for the next field.
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.gameType) {
				field.Name = "gameType";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(GameType);
				oprot.WriteFieldEnd();
			}
			if (__isset.gameId) {
				field.Name = "gameId";
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(GameId);
				oprot.WriteFieldEnd();
			}
			// A collection is written only when it is both flagged and non-null. Setting
			// AqIndexMap to null therefore sends nothing for field 3, even though its flag is
			// true.
			if (AqIndexMap != null && __isset.aqIndexMap) {
				field.Name = "aqIndexMap";
				field.Type = Thrift.Protocol.TType.Map;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				{
					// Example: the map {10→1, 20→0} goes out as a header (I64 keys, Byte values,
					// count 2) followed by 10, 1, 20, 0. The pairs follow the dictionary's
					// enumeration order, which is not guaranteed to match insertion order.
					oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I64, Thrift.Protocol.TType.Byte, AqIndexMap.Count));
					foreach (long _iter20 in AqIndexMap.Keys)
					{
						oprot.WriteI64(_iter20);
						oprot.WriteByte(AqIndexMap[_iter20]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (AnswerIndexList != null && __isset.answerIndexList) {
				field.Name = "answerIndexList";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					// The list header carries the element type and count, and each byte then
					// follows in list order. An empty list still writes a header with count 0, and
					// Read turns that back into an empty, flagged list.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Byte, AnswerIndexList.Count));
					foreach (byte _iter21 in AnswerIndexList)
					{
						oprot.WriteByte(_iter21);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			// Read's loop waits for this stop marker. Without it, a reader would treat the
			// following bytes as another field header.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Prints every field whether set or not, so an unset GameType shows as 0. The map and list
		/// are appended through their own ToString, which for these collection types yields the
		/// type name rather than the elements; a null collection appends nothing.
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LoversGame(");
			__sb.Append("GameType: ");
			__sb.Append(GameType);
			__sb.Append(",GameId: ");
			__sb.Append(GameId);
			__sb.Append(",AqIndexMap: ");
			__sb.Append(AqIndexMap);
			__sb.Append(",AnswerIndexList: ");
			__sb.Append(AnswerIndexList);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Per-player input record: field 1 is a character ID (I64) and field 2 is a miss flag (Bool).
	/// </summary>
	[Serializable]
	public class LoversTeamInputInfo : Thrift.Protocol.TBase
	{
		public LoversTeamInputInfo()
		{
		}
		
		private long _charId;
		public long CharId
		{
			get
			{
				return _charId;
			}
			set
			{
				__isset.charId = true;
				this._charId = value;
			}
		}
		
		private bool _miss;
		public bool Miss
		{
			get
			{
				return _miss;
			}
			// Setting Miss to false still flags the field, so Write sends an explicit false rather
			// than omitting it.
			set
			{
				__isset.miss = true;
				this._miss = value;
			}
		}
		
		
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool charId;
			public bool miss;
		}

		/// <summary>
		/// Only fields that arrive with the expected type are filled. If field 2 is absent, Miss
		/// stays false and __isset.miss stays false, which is how "not sent" can be told apart from
		/// "sent as false".
		/// </summary>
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							CharId = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Miss = iprot.ReadBool();
						} else { 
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

		/// <summary>
		/// Fields are written in ID order, 1 then 2, but Read does not depend on that order.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoversTeamInputInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.miss) {
				field.Name = "miss";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Miss);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LoversTeamInputInfo(");
			__sb.Append("CharId: ");
			__sb.Append(CharId);
			__sb.Append(",Miss: ");
			__sb.Append(Miss);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Touch-heart request holding a single byte, Index, as field 1. If Index was never assigned,
	/// the request is written as an empty struct containing only the stop marker.
	/// </summary>
	[Serializable]
	public class LoversTouchHeartGameReq : Thrift.Protocol.TBase
	{
		public LoversTouchHeartGameReq()
		{
		}
		
		private byte _index;
		public byte Index

		{
			get
			{
				return _index;
			}
			set
			{
				__isset.index = true;
				this._index = value;
			}
		}
		
		
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool index;
		}

		/// <summary>
		/// Uses the same skip-on-mismatch loop as the other messages. An Index sent as another type
		/// leaves Index at 0 and unflagged.
		/// </summary>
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
						if (field.Type == Thrift.Protocol.TType.Byte) {
							Index = iprot.ReadByte();
						} else { 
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoversTouchHeartGameReq");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.index) {
				field.Name = "index";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(Index);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LoversTouchHeartGameReq(");
			__sb.Append("Index: ");
			__sb.Append(Index);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a touch-heart request: a byte Result as field 1 and an int Mark as field 2.
	/// </summary>
	[Serializable]
	public class LoversTouchHeartGameResp : Thrift.Protocol.TBase
	{
		public LoversTouchHeartGameResp()
		{
		}
		
		private byte _result;
		public byte Result
		{
			get
			{
				return _result;
			}
			set
			{
				__isset.result = true;
				this._result = value;
			}
		}
		
		private int _mark;
		public int Mark
		{
			get
			{
				return _mark;
			}
			set
			{
				__isset.mark = true;
				this._mark = value;
			}
		}
		
		
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool result;
			public bool mark;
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
						if (field.Type == Thrift.Protocol.TType.Byte) {
							Result = iprot.ReadByte();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// Mark is accepted only as I32. A 16-bit or 64-bit value on field 2 is
						// skipped, not converted.
						if (field.Type == Thrift.Protocol.TType.I32) {
							Mark = iprot.ReadI32();
						} else { 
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoversTouchHeartGameResp");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(Result);
				oprot.WriteFieldEnd();
			}
			// Mark is sent only when flagged, so a reply with Mark assigned 0 differs on the wire
			// from one where Mark was never set, although both read back as 0.
			if (__isset.mark) {
				field.Name = "mark";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Mark);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LoversTouchHeartGameResp(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Mark: ");
			__sb.Append(Mark);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One heart position, addressed by two byte indexes: SectionIndex (field 1) and InputIndex
	/// (field 2). It is used on its own and as the list element inside LoversTrdInit.
	/// </summary>
	[Serializable]
	public class LoversTrdHeartPos : Thrift.Protocol.TBase
	{
		public LoversTrdHeartPos()
		{
		}
		
		private byte _sectionIndex;
		public byte SectionIndex
		{
			get
			{
				return _sectionIndex;
			}
			set
			{
				__isset.sectionIndex = true;
				this._sectionIndex = value;
			}
		}
		
		private byte _inputIndex;
		public byte InputIndex
		{
			get
			{
				return _inputIndex;
			}
			set
			{
				__isset.inputIndex = true;
				this._inputIndex = value;
			}
		}
		
		
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool sectionIndex;
			public bool inputIndex;
		}

		/// <summary>
		/// When called for a list element, this Read consumes that element's fields up to its own
		/// stop marker and returns, leaving the stream positioned at the next element.
		/// </summary>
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
						if (field.Type == Thrift.Protocol.TType.Byte) {
							SectionIndex = iprot.ReadByte();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.Byte) {
							InputIndex = iprot.ReadByte();
						} else { 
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoversTrdHeartPos");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.sectionIndex) {
				field.Name = "sectionIndex";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(SectionIndex);
				oprot.WriteFieldEnd();
			}
			if (__isset.inputIndex) {
				field.Name = "inputIndex";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(InputIndex);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LoversTrdHeartPos(");
			__sb.Append("SectionIndex: ");
			__sb.Append(SectionIndex);
			__sb.Append(",InputIndex: ");
			__sb.Append(InputIndex);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Wraps a list of LoversTrdHeartPos as field 1, so all heart positions travel in one message.
	/// </summary>
	[Serializable]
	public class LoversTrdInit : Thrift.Protocol.TBase
	{
		public LoversTrdInit()
		{
		}
		
		private System.Collections.Generic.List<LoversTrdHeartPos> _heartPos;
		public System.Collections.Generic.List<LoversTrdHeartPos> HeartPos
		{
			get
			{
				return _heartPos;
			}
			set
			{
				__isset.heartPos = true;
				this._heartPos = value;
			}
		}
		
		
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool heartPos;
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
								// The header count decides how many nested structs are read. Each
								// element is a new LoversTrdHeartPos that parses itself from the
								// same stream, so the elements' bodies follow the list header back
								// to back.
								HeartPos = new System.Collections.Generic.List<LoversTrdHeartPos>();
								Thrift.Protocol.TList _list22 = iprot.ReadListBegin();
								for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
								{
									LoversTrdHeartPos _elem24 = new LoversTrdHeartPos();
									_elem24 = new LoversTrdHeartPos();
									_elem24.Read(iprot);
									HeartPos.Add(_elem24);
								}
								iprot.ReadListEnd();
							}
						} else { 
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoversTrdInit");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Follows the same null-and-flag rule as LoversGame's collections. A null element
			// inside the list throws a NullReferenceException when its Write is invoked.
			if (HeartPos != null && __isset.heartPos) {
				field.Name = "heartPos";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The list header declares Struct elements with count HeartPos.Count, and each
					// element then writes its own fields and stop marker. Two positions therefore
					// produce two nested struct bodies, each ending in its own stop marker.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, HeartPos.Count));
					foreach (LoversTrdHeartPos _iter25 in HeartPos)
					{
						_iter25.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// HeartPos is appended via the list's ToString, so the output names the list type, not the
		/// individual positions.
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LoversTrdInit(");
			__sb.Append("HeartPos: ");
			__sb.Append(HeartPos);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Score-sync record for a player, carried as fields 1 to 5: team ID (Byte), character ID
	/// (I64), key result (Byte), mark (I32) and CurrentEnery (I16).
	/// </summary>
	[Serializable]
	public class LoversTrdSyncMarkInfo : Thrift.Protocol.TBase
	{
		public LoversTrdSyncMarkInfo()
		{
		}
		
		private byte _teamId;
		public byte TeamId
		{
			get
			{
				return _teamId;
			}
			set
			{
				__isset.teamId = true;
				this._teamId = value;
			}
		}
		
		private long _charId;
		public long CharId
		{
			get
			{
				return _charId;
			}
			set
			{
				__isset.charId = true;
				this._charId = value;
			}
		}
		
		private byte _keyResult;
		public byte KeyResult
		{
			get
			{
				return _keyResult;
			}
			set
			{
				__isset.keyResult = true;
				this._keyResult = value;
			}
		}
		
		private int _mark;
		public int Mark
		{
			get
			{
				return _mark;
			}
			set
			{
				__isset.mark = true;
				this._mark = value;
			}
		}
		
		private short _currentEnery;
		public short CurrentEnery
		{
			get
			{
				return _currentEnery;
			}
			// CurrentEnery is a short to match its I16 wire type. Setting it flags field 5 even
			// when the value is 0.
			set
			{
				__isset.currentEnery = true;
				this._currentEnery = value;
			}
		}
		
		
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool teamId;
			public bool charId;
			public bool keyResult;
			public bool mark;
			public bool currentEnery;
		}

		/// <summary>
		/// The five fields are independent. A partial message, such as one with only fields 2 and
		/// 4, leaves the other three at their defaults with their flags false.
		/// </summary>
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
						if (field.Type == Thrift.Protocol.TType.Byte) {
							TeamId = iprot.ReadByte();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							CharId = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.Byte) {
							KeyResult = iprot.ReadByte();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Mark = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I16) {
							CurrentEnery = iprot.ReadI16();
						} else { 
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

		/// <summary>
		/// Fields are written in ID order, 1 to 5, and each is written only if flagged. The field
		/// names written here are the lower-case forms of the property names.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoversTrdSyncMarkInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.teamId) {
				field.Name = "teamId";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(TeamId);
				oprot.WriteFieldEnd();
			}
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.keyResult) {
				field.Name = "keyResult";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(KeyResult);
				oprot.WriteFieldEnd();
			}
			if (__isset.mark) {
				field.Name = "mark";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Mark);
				oprot.WriteFieldEnd();
			}
			if (__isset.currentEnery) {
				field.Name = "currentEnery";
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(CurrentEnery);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Every field is printed, so an unset TeamId and a TeamId set to 0 both appear as "TeamId:
		/// 0".
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LoversTrdSyncMarkInfo(");
			__sb.Append("TeamId: ");
			__sb.Append(TeamId);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(",KeyResult: ");
			__sb.Append(KeyResult);
			__sb.Append(",Mark: ");
			__sb.Append(Mark);
			__sb.Append(",CurrentEnery: ");
			__sb.Append(CurrentEnery);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Energy-sync input: a Bool SelfInput and two byte key results, SelfKeyResult and
	/// TargetKeyReuslt, carried as fields 1 to 3.
	/// </summary>
	[Serializable]
	public class LovesEnergySyncInput : Thrift.Protocol.TBase
	{
		public LovesEnergySyncInput()
		{
		}
		
		private bool _selfInput;
		public bool SelfInput
		{
			get
			{
				return _selfInput;
			}
			set
			{
				__isset.selfInput = true;
				this._selfInput = value;
			}
		}
		
		private byte _selfKeyResult;
		public byte SelfKeyResult
		{
			get
			{
				return _selfKeyResult;
			}
			set
			{
				__isset.selfKeyResult = true;
				this._selfKeyResult = value;
			}
		}
		
		private byte _targetKeyReuslt;
		public byte TargetKeyReuslt
		{
			get
			{
				return _targetKeyReuslt;
			}
			set
			{
				__isset.targetKeyReuslt = true;
				this._targetKeyReuslt = value;
			}
		}
		
		
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool selfInput;
			public bool selfKeyResult;
			public bool targetKeyReuslt;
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
						// SelfInput is taken only from a Bool field 1. Any other type leaves it
						// false and unflagged, the same state as a message that never sent it.
						if (field.Type == Thrift.Protocol.TType.Bool) {
							SelfInput = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.Byte) {
							SelfKeyResult = iprot.ReadByte();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.Byte) {
							TargetKeyReuslt = iprot.ReadByte();
						} else { 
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LovesEnergySyncInput");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.selfInput) {
				field.Name = "selfInput";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(SelfInput);
				oprot.WriteFieldEnd();
			}
			if (__isset.selfKeyResult) {
				field.Name = "selfKeyResult";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(SelfKeyResult);
				oprot.WriteFieldEnd();
			}
			// Read matches incoming fields by ID alone, so the name "targetKeyReuslt" written here
			// plays no part in parsing field 3.
			if (__isset.targetKeyReuslt) {
				field.Name = "targetKeyReuslt";
				field.Type = Thrift.Protocol.TType.Byte;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(TargetKeyReuslt);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Booleans append as True or False and bytes as decimal, for example
		/// LovesEnergySyncInput(SelfInput: True,SelfKeyResult: 2,TargetKeyReuslt: 0).
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("LovesEnergySyncInput(");
			__sb.Append("SelfInput: ");
			__sb.Append(SelfInput);
			__sb.Append(",SelfKeyResult: ");
			__sb.Append(SelfKeyResult);
			__sb.Append(",TargetKeyReuslt: ");
			__sb.Append(TargetKeyReuslt);
			__sb.Append(")");
			return __sb.ToString();
		}
	}
}
