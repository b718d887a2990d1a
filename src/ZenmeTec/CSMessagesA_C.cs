/*
 * Client requests (CS...Msg, A to C) of the game protocol.
 * Generated style of the Thrift compiler: every setter raises its __isset flag, Write sends only
 * the fields whose flag is raised (and whose value is not null), Read takes fields by id and wire
 * type and skips what it does not know, ToString dumps every value. Field ids follow the
 * alphabetical order of the field names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;
using Thrift.Protocol;

namespace ZenmeTec
{
  /// <summary>
  /// Request with a bool at id 1 and a long at id 2. Setting Agreed = false still raises its flag,
  /// so Write sends an explicit false instead of leaving the field out; only a property that was
  /// never assigned and never read is absent from the output.
  /// </summary>
  [Serializable]
  public class CSAcceptCloseFriendMsg : TBase
  {
    /// <summary>
    /// Backing fields start at false and 0; those defaults are what the getters and ToString return
    /// until something is assigned.
    /// </summary>
    private bool _agreed;
    private long _charId;

    public bool Agreed
    {
      get { return _agreed; }
      set { __isset.agreed = true; _agreed = value; }
    }

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    /// <summary>
    /// Public and a value type, so a caller can clear one flag, such as __isset.charId = false, to
    /// drop that field from Write while CharId keeps its value.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// The attribute is required because binary serialization of the [Serializable] class also
    /// serializes this struct-typed field.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool agreed;
      public bool charId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // A Stop header ends the loop before ReadFieldEnd, so the end call is made only for fields
        // that were actually begun.
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          // If id 1 appears twice in one stream, the second value overwrites the first through the
          // setter; nothing rejects duplicates.
          case 1:
            if (field.Type == TType.Bool)
              Agreed = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAcceptCloseFriendMsg"));
      // Agreed = true and CharId = 7 give field 1 (Bool, true), field 2 (I64, 7) and the stop;
      // with neither set, only the stop is written.
      if (__isset.agreed)
      {
        oprot.WriteFieldBegin(new TField("agreed", TType.Bool, 1));
        oprot.WriteBool(Agreed);
        oprot.WriteFieldEnd();
      }
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 2));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAcceptCloseFriendMsg(");
      sb.Append("Agreed: ");
      // An unset Agreed prints False and an unset CharId prints 0, exactly as if those defaults
      // had been assigned, so only __isset tells the two cases apart.
      sb.Append(Agreed);
      sb.Append(",CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one int, courseId, at id 1. An unset message encodes to a bare stop, so the
  /// receiver gets no course id at all rather than 0.
  /// </summary>
  [Serializable]
  public class CSAcceptGuildTaskMsg : TBase
  {
    private int _courseId;

    public int CourseId
    {
      get { return _courseId; }
      set { __isset.courseId = true; _courseId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool courseId;
    }

    /// <summary>
    /// Read fills the existing instance instead of resetting it, so a value set before the call
    /// survives when the stream does not carry its id.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // A courseId sent as I64 or any other type is skipped whole by TProtocolUtil.Skip
            // rather than narrowed into an int.
            if (field.Type == TType.I32)
              CourseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAcceptGuildTaskMsg"));
      // CourseId is a value type, so the flag alone decides; an assigned 0 is sent like any other
      // number.
      if (__isset.courseId)
      {
        oprot.WriteFieldBegin(new TField("courseId", TType.I32, 1));
        oprot.WriteI32(CourseId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAcceptGuildTaskMsg(");
      sb.Append("CourseId: ");
      // Append(int) writes decimal text, so CourseId = 12 gives CSAcceptGuildTaskMsg(CourseId:
      // 12).
      sb.Append(CourseId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same field layout as CSAcceptCloseFriendMsg, a bool agreed at id 1 and a long charId at id 2;
  /// the two classes differ only in the struct name handed to WriteStructBegin.
  /// </summary>
  [Serializable]
  public class CSAcceptLoverMsg : TBase
  {
    private bool _agreed;
    private long _charId;

    public bool Agreed
    {
      get { return _agreed; }
      set { __isset.agreed = true; _agreed = value; }
    }

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool agreed;
      public bool charId;
    }

    /// <summary>
    /// Read leaves fields it does not find untouched, so reusing one instance for two reads can mix
    /// values: a CharId from the first stream remains if the second carries only agreed.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // The bool is read with ReadBool; an integer arriving under id 1 is not turned into a
            // bool but skipped.
            if (field.Type == TType.Bool)
              Agreed = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAcceptLoverMsg"));
      // Fields go out in ascending id order; Read does not depend on that order, since it
      // dispatches each field by its id.
      if (__isset.agreed)
      {
        oprot.WriteFieldBegin(new TField("agreed", TType.Bool, 1));
        oprot.WriteBool(Agreed);
        oprot.WriteFieldEnd();
      }
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 2));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAcceptLoverMsg(");
      sb.Append("Agreed: ");
      sb.Append(Agreed);
      sb.Append(",CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32 courseId at id 1, the same field layout as CSAcceptGuildTaskMsg and
  /// CSCompleteCourseTaskMsg; the Write output of the three differs only in the TStruct name.
  /// </summary>
  [Serializable]
  public class CSActiveCourseTaskMsg : TBase
  {
    private int _courseId;

    public int CourseId
    {
      get { return _courseId; }
      set { __isset.courseId = true; _courseId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool courseId;
    }

    /// <summary>
    /// Fields this class does not know, such as an id 2 from a newer peer, go to the default branch
    /// and are skipped, which keeps the reader aligned with the rest of the stream.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // The wire-type test guards the read: reading a value of the wrong width would leave
            // the protocol mid-value and throw off every following field.
            if (field.Type == TType.I32)
              CourseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSActiveCourseTaskMsg"));
      // A negative CourseId such as -1, once assigned, is written like any other int; Write does
      // no range check.
      if (__isset.courseId)
      {
        oprot.WriteFieldBegin(new TField("courseId", TType.I32, 1));
        oprot.WriteI32(CourseId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSActiveCourseTaskMsg(");
      sb.Append("CourseId: ");
      sb.Append(CourseId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I64 guildId at id 1. A long covers the full 64-bit range, so a guild id above 2147483647
  /// passes through unchanged.
  /// </summary>
  [Serializable]
  public class CSAddApplyListMsg : TBase
  {
    private long _guildId;

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool guildId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // ReadFieldBegin yields the next field header; its Type decides between decoding, skipping
        // and leaving the loop.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // An id-1 field sent as I32 does not match and is skipped, leaving GuildId with its
            // previous value and flag.
            if (field.Type == TType.I64)
              GuildId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAddApplyListMsg"));
      // Unset, the message carries no guild id at all; a caller must assign GuildId, even to 0,
      // for field 1 to be sent.
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 1));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAddApplyListMsg(");
      sb.Append("GuildId: ");
      sb.Append(GuildId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Single I64 charId at id 1, the same field layout as CSAddFriendMsg, CSBeMyLoverMsg and
  /// CSChangeTeamMsg.
  /// </summary>
  [Serializable]
  public class CSAddCloseFriendMsg : TBase
  {
    private long _charId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // Only an I64 header is decoded here; an I32 under the same id is skipped, so a sender
            // must use the 64-bit type.
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAddCloseFriendMsg"));
      // CharId = 1001 writes field 1 as I64 1001 and then the stop; left unset, the peer receives
      // an empty struct.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAddCloseFriendMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Write and Read mirror each other: a message written with CharId set reads back with the same
  /// CharId and __isset.charId raised, and one written unset reads back with the flag false and
  /// CharId 0.
  /// </summary>
  [Serializable]
  public class CSAddFriendMsg : TBase
  {
    private long _charId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
    }

    /// <summary>
    /// Read expects the protocol to sit at the start of this struct and consumes exactly through
    /// its end marker, so the next read starts right after it.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAddFriendMsg"));
      if (__isset.charId)
      {
        // The TField carries name, wire type and id; Read matches only on the id and the type, not
        // on the name "charId".
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAddFriendMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields and no __isset member; Write emits only the struct markers and the stop, so the
  /// message carries meaning only through which type is sent.
  /// </summary>
  [Serializable]
  public class CSAgentUserLoginMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // With no cases, every id lands in the default branch, so any fields a peer adds are
        // consumed and ignored.
        switch (field.ID)
        {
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
      // Nothing here depends on instance state, so every instance encodes to the same bytes.
      oprot.WriteStructBegin(new TStruct("CSAgentUserLoginMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAgentUserLoginMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs a byte agreeType (id 1) with an I64 guildId (id 2); each is sent on its own flag, so
  /// either can go out alone.
  /// </summary>
  [Serializable]
  public class CSAgreeJoinGuildMsg : TBase
  {
    /// <summary>
    /// C# byte is unsigned, so AgreeType holds 0 to 255.
    /// </summary>
    private byte _agreeType;
    private long _guildId;

    public byte AgreeType
    {
      get { return _agreeType; }
      set { __isset.agreeType = true; _agreeType = value; }
    }

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool agreeType;
      public bool guildId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // Taken only as a Thrift Byte; an I16 or I32 under id 1 is skipped, not truncated into
            // the byte.
            if (field.Type == TType.Byte)
              AgreeType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              GuildId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAgreeJoinGuildMsg"));
      // AgreeType = 0 with its flag up is sent as 0, which the receiver sees as present, unlike an
      // unset agreeType, which is absent.
      if (__isset.agreeType)
      {
        oprot.WriteFieldBegin(new TField("agreeType", TType.Byte, 1));
        oprot.WriteByte(AgreeType);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 2));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAgreeJoinGuildMsg(");
      sb.Append("AgreeType: ");
      sb.Append(AgreeType);
      sb.Append(",GuildId: ");
      sb.Append(GuildId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One byte at id 1, exposed as the Type property.
  /// </summary>
  [Serializable]
  public class CSAllGuildRewardsMsg : TBase
  {
    private byte _type;

    public byte Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool type;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // Here field.Type is the wire type from the header and is compared with TType.Byte;
            // the bare Type assigned below is this message's byte property.
            if (field.Type == TType.Byte)
              Type = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAllGuildRewardsMsg"));
      // Type = 0 is sent once assigned; an untouched Type is not sent.
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.Byte, 1));
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAllGuildRewardsMsg(");
      sb.Append("Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I64 allowCharId at id 1; its field name differs from the charId of the friend messages,
  /// but Read matches by id, so the name plays no part in decoding.
  /// </summary>
  [Serializable]
  public class CSAllowJoinGuildMsg : TBase
  {
    private long _allowCharId;

    public long AllowCharId
    {
      get { return _allowCharId; }
      set { __isset.allowCharId = true; _allowCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool allowCharId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // A value under id 1 with any type other than I64 is skipped, leaving AllowCharId
            // unchanged.
            if (field.Type == TType.I64)
              AllowCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAllowJoinGuildMsg"));
      // With AllowCharId = 42 the output is field 1 (I64, 42) and the stop.
      if (__isset.allowCharId)
      {
        oprot.WriteFieldBegin(new TField("allowCharId", TType.I64, 1));
        oprot.WriteI64(AllowCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAllowJoinGuildMsg(");
      sb.Append("AllowCharId: ");
      sb.Append(AllowCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One string version at id 1.
  /// </summary>
  [Serializable]
  public class CSAppStoreRateMsg : TBase
  {
    private string _version;

    public string Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool version;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // The decoded string is assigned as returned by ReadString, raising the flag; Write's
            // null test has no counterpart on this side.
            if (field.Type == TType.String)
              Version = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAppStoreRateMsg"));
      // Both tests apply: Version = null raises the flag yet writes nothing, while Version = "" is
      // sent as an empty string.
      if (Version != null && __isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.String, 1));
        oprot.WriteString(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAppStoreRateMsg(");
      sb.Append("Version: ");
      // StringBuilder.Append of a null string appends nothing, so an unset Version prints as
      // "Version: " with no value and no <null> marker.
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Sends a list of 16-bit values under id 1.
  /// </summary>
  [Serializable]
  public class CSApplyUnlockMusicMsg : TBase
  {
    private List<short> _musices;

    public List<short> Musices
    {
      get { return _musices; }
      set { __isset.musices = true; _musices = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool musices;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.List)
            {
              // The list is built in a local and assigned only after ReadListEnd, so Musices
              // changes in one step; if an element read throws, the property keeps its earlier
              // value and flag.
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              // Only the header count drives the loop and each element is read as I16; a header
              // with count 3 reads exactly three shorts.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              Musices = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSApplyUnlockMusicMsg"));
      // An empty but non-null list is sent as a zero-length list, which reads back as an empty
      // list rather than null.
      if (Musices != null && __isset.musices)
      {
        oprot.WriteFieldBegin(new TField("musices", TType.List, 1));
        // The header declares I16 elements and the count at the moment of writing; changing
        // Musices while the foreach runs throws InvalidOperationException.
        oprot.WriteListBegin(new TList(TType.I16, Musices.Count));
        foreach (short _e1 in Musices)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSApplyUnlockMusicMsg(");
      sb.Append("Musices: ");
      // Append(object) calls List<short>.ToString, which returns the type name, so this prints the
      // list's type and not its values; a null list appends nothing.
      sb.Append(Musices);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One bool accept at id 1.
  /// </summary>
  [Serializable]
  public class CSAssignWeddingWitnessMsg : TBase
  {
    private bool _accept;

    public bool Accept
    {
      get { return _accept; }
      set { __isset.accept = true; _accept = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool accept;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // An accept field under any type but Bool is skipped, leaving Accept and its flag as
            // they were.
            if (field.Type == TType.Bool)
              Accept = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSAssignWeddingWitnessMsg"));
      // Accept = false with the flag up is written as an explicit false, so an assigned false
      // differs on the wire from an unset message.
      if (__isset.accept)
      {
        oprot.WriteFieldBegin(new TField("accept", TType.Bool, 1));
        oprot.WriteBool(Accept);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSAssignWeddingWitnessMsg(");
      sb.Append("Accept: ");
      sb.Append(Accept);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields; despite the similar name it shares no layout with CSChangeTeamMsg, which carries a
  /// charId.
  /// </summary>
  [Serializable]
  public class CSBattleChangeTeamMsg : TBase
  {
    /// <summary>
    /// Read still walks the stream to the stop so that whatever follows this struct starts at the
    /// right position.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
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
      // Nothing here is conditional, so every instance encodes identically.
      oprot.WriteStructBegin(new TStruct("CSBattleChangeTeamMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBattleChangeTeamMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Six byte values at ids 1 to 6, each sent on its own flag, so a caller can send any subset and
  /// the receiver sees only those fields.
  /// </summary>
  [Serializable]
  public class CSBattleDanceSyncInfoMsg : TBase
  {
    /// <summary>
    /// Every backing field is a byte, so each value lies in 0 to 255; an int needs an explicit cast
    /// to be assigned, and in an unchecked context that keeps the low 8 bits, so 300 becomes 44.
    /// </summary>
    private byte _continueCount;
    private byte _inputDataIndex;
    private byte _inputIndex;
    private byte _inputType;
    private byte _keyResult;
    private byte _partIndex;

    public byte ContinueCount
    {
      get { return _continueCount; }
      set { __isset.continueCount = true; _continueCount = value; }
    }

    public byte InputDataIndex
    {
      get { return _inputDataIndex; }
      set { __isset.inputDataIndex = true; _inputDataIndex = value; }
    }

    public byte InputIndex
    {
      get { return _inputIndex; }
      set { __isset.inputIndex = true; _inputIndex = value; }
    }

    public byte InputType
    {
      get { return _inputType; }
      set { __isset.inputType = true; _inputType = value; }
    }

    public byte KeyResult
    {
      get { return _keyResult; }
      set { __isset.keyResult = true; _keyResult = value; }
    }

    public byte PartIndex
    {
      get { return _partIndex; }
      set { __isset.partIndex = true; _partIndex = value; }
    }

    /// <summary>
    /// Six independent flags; raising one leaves the others as they are.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool continueCount;
      public bool inputDataIndex;
      public bool inputIndex;
      public bool inputType;
      public bool keyResult;
      public bool partIndex;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // Ids 1 to 6 each require TType.Byte; higher ids go to the default branch, so extra fields
        // from a peer do not disturb these six.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Byte)
              ContinueCount = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              InputDataIndex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              InputIndex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              InputType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Byte)
              KeyResult = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Byte)
              PartIndex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBattleDanceSyncInfoMsg"));
      // Fields go out in id order 1 to 6; setting only KeyResult = 2 writes field 5 (Byte, 2) and
      // the stop.
      if (__isset.continueCount)
      {
        oprot.WriteFieldBegin(new TField("continueCount", TType.Byte, 1));
        oprot.WriteByte(ContinueCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.inputDataIndex)
      {
        oprot.WriteFieldBegin(new TField("inputDataIndex", TType.Byte, 2));
        oprot.WriteByte(InputDataIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.inputIndex)
      {
        oprot.WriteFieldBegin(new TField("inputIndex", TType.Byte, 3));
        oprot.WriteByte(InputIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.inputType)
      {
        oprot.WriteFieldBegin(new TField("inputType", TType.Byte, 4));
        oprot.WriteByte(InputType);
        oprot.WriteFieldEnd();
      }
      if (__isset.keyResult)
      {
        oprot.WriteFieldBegin(new TField("keyResult", TType.Byte, 5));
        oprot.WriteByte(KeyResult);
        oprot.WriteFieldEnd();
      }
      if (__isset.partIndex)
      {
        oprot.WriteFieldBegin(new TField("partIndex", TType.Byte, 6));
        oprot.WriteByte(PartIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // All six values are printed, unset ones as 0, so this text cannot show which fields Write
      // would send.
      StringBuilder sb = new StringBuilder("CSBattleDanceSyncInfoMsg(");
      sb.Append("ContinueCount: ");
      sb.Append(ContinueCount);
      sb.Append(",InputDataIndex: ");
      sb.Append(InputDataIndex);
      sb.Append(",InputIndex: ");
      sb.Append(InputIndex);
      sb.Append(",InputType: ");
      sb.Append(InputType);
      sb.Append(",KeyResult: ");
      sb.Append(KeyResult);
      sb.Append(",PartIndex: ");
      sb.Append(PartIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Single I64 charId at id 1.
  /// </summary>
  [Serializable]
  public class CSBeMyLoverMsg : TBase
  {
    private long _charId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // Decoding goes through the setter, so a read CharId is written back by a later Write.
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBeMyLoverMsg"));
      // CharId is sent whenever its flag is up, 0 included, since a long has no null case.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBeMyLoverMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A byte index at id 1 and a VipDiamond enum at id 2, which travels as I32.
  /// </summary>
  [Serializable]
  public class CSBecomeVIPMsg : TBase
  {
    private byte _index;
    private VipDiamond _vipDiamond;

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public VipDiamond VipDiamond
    {
      get { return _vipDiamond; }
      set { __isset.vipDiamond = true; _vipDiamond = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool index;
      public bool vipDiamond;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The cast accepts any int, including one with no VipDiamond member; such a value is
            // kept as it is.
            if (field.Type == TType.I32)
              VipDiamond = (VipDiamond)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBecomeVIPMsg"));
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 1));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.vipDiamond)
      {
        oprot.WriteFieldBegin(new TField("vipDiamond", TType.I32, 2));
        // The enum is written as its underlying int, so a read followed by a write keeps even
        // values the enum does not name.
        oprot.WriteI32((int)VipDiamond);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBecomeVIPMsg(");
      sb.Append("Index: ");
      sb.Append(Index);
      sb.Append(",VipDiamond: ");
      sb.Append(VipDiamond);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields; its encoding is the struct markers and a stop, and Read discards whatever fields
  /// arrive.
  /// </summary>
  [Serializable]
  public class CSBind3rdAccountMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // Every id goes to the default branch, so nothing is stored.
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSBind3rdAccountMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBind3rdAccountMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two strings, checkCode at id 1 and email at id 2.
  /// </summary>
  [Serializable]
  public class CSBindEmailMsg : TBase
  {
    private string _checkCode;
    private string _email;

    public string CheckCode
    {
      get { return _checkCode; }
      set { __isset.checkCode = true; _checkCode = value; }
    }

    public string Email
    {
      get { return _email; }
      set { __isset.email = true; _email = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool checkCode;
      public bool email;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // A checkCode under a non-string type is skipped, leaving CheckCode unchanged.
            if (field.Type == TType.String)
              CheckCode = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Email = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBindEmailMsg"));
      // Each string is tested for null on its own, so with only Email set the output is field 2
      // alone and the stop.
      if (CheckCode != null && __isset.checkCode)
      {
        oprot.WriteFieldBegin(new TField("checkCode", TType.String, 1));
        oprot.WriteString(CheckCode);
        oprot.WriteFieldEnd();
      }
      if (Email != null && __isset.email)
      {
        oprot.WriteFieldBegin(new TField("email", TType.String, 2));
        oprot.WriteString(Email);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBindEmailMsg(");
      sb.Append("CheckCode: ");
      // Null strings print as nothing after their labels, e.g. CSBindEmailMsg(CheckCode: ,Email:
      // x).
      sb.Append(CheckCode);
      sb.Append(",Email: ");
      sb.Append(Email);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// An I64 bindCharId (id 1) and two strings, pswd (id 2) and userName (id 3).
  /// </summary>
  [Serializable]
  public class CSBindUserNameMsg : TBase
  {
    private long _bindCharId;
    private string _pswd;
    private string _userName;

    public long BindCharId
    {
      get { return _bindCharId; }
      set { __isset.bindCharId = true; _bindCharId = value; }
    }

    public string Pswd
    {
      get { return _pswd; }
      set { __isset.pswd = true; _pswd = value; }
    }

    public string UserName
    {
      get { return _userName; }
      set { __isset.userName = true; _userName = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bindCharId;
      public bool pswd;
      public bool userName;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // bindCharId is read only as I64; any other type under id 1 is skipped.
            if (field.Type == TType.I64)
              BindCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Pswd = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              UserName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBindUserNameMsg"));
      // bindCharId has no null test because a long cannot be null; it is written whenever its flag
      // is up, 0 included.
      if (__isset.bindCharId)
      {
        oprot.WriteFieldBegin(new TField("bindCharId", TType.I64, 1));
        oprot.WriteI64(BindCharId);
        oprot.WriteFieldEnd();
      }
      // A pswd or userName that is null is left out of the output even after its setter ran.
      if (Pswd != null && __isset.pswd)
      {
        oprot.WriteFieldBegin(new TField("pswd", TType.String, 2));
        oprot.WriteString(Pswd);
        oprot.WriteFieldEnd();
      }
      if (UserName != null && __isset.userName)
      {
        oprot.WriteFieldBegin(new TField("userName", TType.String, 3));
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Prints all three values as stored, strings without quotes and nulls as nothing.
      StringBuilder sb = new StringBuilder("CSBindUserNameMsg(");
      sb.Append("BindCharId: ");
      sb.Append(BindCharId);
      sb.Append(",Pswd: ");
      sb.Append(Pswd);
      sb.Append(",UserName: ");
      sb.Append(UserName);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A list of BuyItemInfo structs at id 1.
  /// </summary>
  [Serializable]
  public class CSBuyMultiItemsMsg : TBase
  {
    private List<BuyItemInfo> _items;

    public List<BuyItemInfo> Items
    {
      get { return _items; }
      set { __isset.items = true; _items = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool items;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.List)
            {
              // Decoded into a local list that replaces Items only after ReadListEnd, so a
              // partially read list is never stored.
              List<BuyItemInfo> _c1 = new List<BuyItemInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each element is a fresh BuyItemInfo filled by its own Read, which consumes that
                // element through its end marker before the next iteration.
                BuyItemInfo _s4 = new BuyItemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Items = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBuyMultiItemsMsg"));
      if (Items != null && __isset.items)
      {
        oprot.WriteFieldBegin(new TField("items", TType.List, 1));
        // Elements are written in list order by their own Write, so every entry must be non-null;
        // a null entry throws NullReferenceException at _e1.Write.
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (BuyItemInfo _e1 in Items)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBuyMultiItemsMsg(");
      sb.Append("Items: ");
      // Prints the list's type name, not its entries.
      sb.Append(Items);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// An I64 orderId at id 1 and an I32 pointItem at id 2.
  /// </summary>
  [Serializable]
  public class CSBuyPointItemMsg : TBase
  {
    private long _orderId;
    private int _pointItem;

    public long OrderId
    {
      get { return _orderId; }
      set { __isset.orderId = true; _orderId = value; }
    }

    public int PointItem
    {
      get { return _pointItem; }
      set { __isset.pointItem = true; _pointItem = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool orderId;
      public bool pointItem;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // orderId needs the 64-bit type; an I32 under id 1 is skipped rather than widened.
            if (field.Type == TType.I64)
              OrderId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              PointItem = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBuyPointItemMsg"));
      // OrderId = 5 and PointItem = 3 produce field 1 (I64, 5), field 2 (I32, 3) and the stop.
      if (__isset.orderId)
      {
        oprot.WriteFieldBegin(new TField("orderId", TType.I64, 1));
        oprot.WriteI64(OrderId);
        oprot.WriteFieldEnd();
      }
      if (__isset.pointItem)
      {
        oprot.WriteFieldBegin(new TField("pointItem", TType.I32, 2));
        oprot.WriteI32(PointItem);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBuyPointItemMsg(");
      sb.Append("OrderId: ");
      sb.Append(OrderId);
      sb.Append(",PointItem: ");
      sb.Append(PointItem);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields; Write emits only the struct markers and the stop.
  /// </summary>
  [Serializable]
  public class CSBuyPowerMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // Any field a peer sends is skipped and nothing is stored.
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSBuyPowerMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBuyPowerMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// I16 count, a nested AvatarDiyArea, I32 itemId and byte validTimeType at ids 1 to 4.
  /// </summary>
  [Serializable]
  public class CSBuySingleItemMsg : TBase
  {
    /// <summary>
    /// count is 16-bit, so it holds -32768 to 32767.
    /// </summary>
    private short _count;
    private AvatarDiyArea _diyareas;
    private int _itemId;
    private byte _validTimeType;

    public short Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public AvatarDiyArea Diyareas
    {
      get { return _diyareas; }
      set { __isset.diyareas = true; _diyareas = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public byte ValidTimeType
    {
      get { return _validTimeType; }
      set { __isset.validTimeType = true; _validTimeType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool diyareas;
      public bool itemId;
      public bool validTimeType;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I16)
              Count = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The nested struct is decoded into a new AvatarDiyArea by its own Read and assigned
            // only then, which raises the flag.
            if (field.Type == TType.Struct)
            {
              AvatarDiyArea _s1 = new AvatarDiyArea();
              _s1.Read(iprot);
              Diyareas = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              ValidTimeType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBuySingleItemMsg"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I16, 1));
        oprot.WriteI16(Count);
        oprot.WriteFieldEnd();
      }
      // Diyareas is the only reference-typed field here, so only it gets a null test; its body is
      // written by its own Write between the field markers.
      if (Diyareas != null && __isset.diyareas)
      {
        oprot.WriteFieldBegin(new TField("diyareas", TType.Struct, 2));
        Diyareas.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 3));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTimeType)
      {
        oprot.WriteFieldBegin(new TField("validTimeType", TType.Byte, 4));
        oprot.WriteByte(ValidTimeType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBuySingleItemMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",Diyareas: ");
      // A null nested struct prints as <null>, unlike a null string, which prints as nothing.
      sb.Append(Diyareas == null ? "<null>" : Diyareas.ToString());
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",ValidTimeType: ");
      sb.Append(ValidTimeType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// I32 count (id 1), byte currencyType (id 2) and I16 musicId (id 3).
  /// </summary>
  [Serializable]
  public class CSBuyUnlockMusicMsg : TBase
  {
    private int _count;
    private byte _currencyType;
    private short _musicId;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public byte CurrencyType
    {
      get { return _currencyType; }
      set { __isset.currencyType = true; _currencyType = value; }
    }

    public short MusicId
    {
      get { return _musicId; }
      set { __isset.musicId = true; _musicId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool currencyType;
      public bool musicId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // count must arrive as I32; the I16 used for count in CSBuySingleItemMsg would be
            // skipped here.
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              CurrencyType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I16)
              MusicId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSBuyUnlockMusicMsg"));
      // Count is an int here, where CSBuySingleItemMsg uses a short; the wire type follows the
      // field, I32 for this one, so the two counts are not interchangeable on the wire.
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.currencyType)
      {
        oprot.WriteFieldBegin(new TField("currencyType", TType.Byte, 2));
        oprot.WriteByte(CurrencyType);
        oprot.WriteFieldEnd();
      }
      if (__isset.musicId)
      {
        // musicId goes out as I16, the same width as the elements of CSApplyUnlockMusicMsg's list.
        oprot.WriteFieldBegin(new TField("musicId", TType.I16, 3));
        oprot.WriteI16(MusicId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSBuyUnlockMusicMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",CurrencyType: ");
      sb.Append(CurrencyType);
      sb.Append(",MusicId: ");
      sb.Append(MusicId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A list of 64-bit ids at id 1.
  /// </summary>
  [Serializable]
  public class CSChangeAvatarMsg : TBase
  {
    private List<long> _changedAvatarIds;

    public List<long> ChangedAvatarIds
    {
      get { return _changedAvatarIds; }
      set { __isset.changedAvatarIds = true; _changedAvatarIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool changedAvatarIds;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.List)
            {
              List<long> _c1 = new List<long>();
              TList _h2 = iprot.ReadListBegin();
              // With a header count of 0 the result is an empty list, and assigning it below still
              // raises the flag.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              ChangedAvatarIds = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSChangeAvatarMsg"));
      if (ChangedAvatarIds != null && __isset.changedAvatarIds)
      {
        oprot.WriteFieldBegin(new TField("changedAvatarIds", TType.List, 1));
        // For ids 11 and 12 the output is a header (I64, 2) followed by the two longs, all inside
        // field 1.
        oprot.WriteListBegin(new TList(TType.I64, ChangedAvatarIds.Count));
        foreach (long _e1 in ChangedAvatarIds)
        {
          oprot.WriteI64(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSChangeAvatarMsg(");
      sb.Append("ChangedAvatarIds: ");
      // Prints the list's type name rather than the ids.
      sb.Append(ChangedAvatarIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One string name at id 1.
  /// </summary>
  [Serializable]
  public class CSChangeCharNameMsg : TBase
  {
    private string _name;

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // A name under any type but String is skipped, leaving Name as it was.
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSChangeCharNameMsg"));
      // Name = "" is sent as an empty string; Name = null is not sent, though the setter raised
      // the flag.
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 1));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSChangeCharNameMsg(");
      sb.Append("Name: ");
      sb.Append(Name);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One string guildName at id 1, laid out like CSChangeCharNameMsg.
  /// </summary>
  [Serializable]
  public class CSChangeGuildNameMsg : TBase
  {
    private string _guildName;

    public string GuildName
    {
      get { return _guildName; }
      set { __isset.guildName = true; _guildName = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool guildName;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // A guildName under another wire type is skipped and GuildName keeps any earlier
            // value.
            if (field.Type == TType.String)
              GuildName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSChangeGuildNameMsg"));
      // Both the flag and a non-null value are needed for field 1 to be written.
      if (GuildName != null && __isset.guildName)
      {
        oprot.WriteFieldBegin(new TField("guildName", TType.String, 1));
        oprot.WriteString(GuildName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSChangeGuildNameMsg(");
      sb.Append("GuildName: ");
      sb.Append(GuildName);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Single I64 charId at id 1, unlike CSBattleChangeTeamMsg, which has no fields.
  /// </summary>
  [Serializable]
  public class CSChangeTeamMsg : TBase
  {
    private long _charId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSChangeTeamMsg"));
      // CharId = 0 is sent once assigned; only an untouched CharId is absent.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSChangeTeamMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One bool isAddiction at id 1.
  /// </summary>
  [Serializable]
  public class CSChannelAddictionMsg : TBase
  {
    private bool _isAddiction;

    public bool IsAddiction
    {
      get { return _isAddiction; }
      set { __isset.isAddiction = true; _isAddiction = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool isAddiction;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // Only a Bool header is decoded; any other type is skipped and IsAddiction keeps its
            // value.
            if (field.Type == TType.Bool)
              IsAddiction = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSChannelAddictionMsg"));
      // Written only when assigned; false is then sent explicitly.
      if (__isset.isAddiction)
      {
        oprot.WriteFieldBegin(new TField("isAddiction", TType.Bool, 1));
        oprot.WriteBool(IsAddiction);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSChannelAddictionMsg(");
      sb.Append("IsAddiction: ");
      sb.Append(IsAddiction);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Login request with 22 optional fields: 11 nested channel parameter structs, 9 strings, the
  /// ChannelCode enum and a 16-bit resourceVersion. Write emits only those that are set and
  /// non-null, so any combination can be sent.
  /// </summary>
  [Serializable]
  public class CSChannelUserLoginMsg : TBase
  {
    private Channel91LoginParam _c91Param;
    private ChannelCode _channelCode;
    private string _device;
    private string _deviceId;
    private string _deviceMode;
    private string _deviceType;
    private string _deviceVersion;
    private Channel91DJLoginParam _dj91Param;
    private ChannelDJOYLoginParam _downjoyParam;
    private string _fVal;
    private Channel3GLoginParam _g3Param;
    private string _gsId;
    private string _macId;
    private ChannelOppoLoginParam _oppoParam;
    private ChannelPPSLoginParam _ppsParam;
    /// <summary>
    /// ResourceVersion is a short, so it holds -32768 to 32767.
    /// </summary>
    private short _resourceVersion;
    private Channel360LoginParam _s360Param;
    private ChannelSougLoginParam _sougParam;
    private ChannelTbtLoginParam _tbtParam;
    private ChannelUCLoginParam _ucParam;
    private string _version;
    private ChannelZaltenoLoginParam _zaltenoParam;

    public Channel91LoginParam C91Param
    {
      get { return _c91Param; }
      set { __isset.c91Param = true; _c91Param = value; }
    }

    public ChannelCode ChannelCode
    {
      get { return _channelCode; }
      set { __isset.channelCode = true; _channelCode = value; }
    }

    public string Device
    {
      get { return _device; }
      set { __isset.device = true; _device = value; }
    }

    public string DeviceId
    {
      get { return _deviceId; }
      set { __isset.deviceId = true; _deviceId = value; }
    }

    public string DeviceMode
    {
      get { return _deviceMode; }
      set { __isset.deviceMode = true; _deviceMode = value; }
    }

    public string DeviceType
    {
      get { return _deviceType; }
      set { __isset.deviceType = true; _deviceType = value; }
    }

    public string DeviceVersion
    {
      get { return _deviceVersion; }
      set { __isset.deviceVersion = true; _deviceVersion = value; }
    }

    public Channel91DJLoginParam Dj91Param
    {
      get { return _dj91Param; }
      set { __isset.dj91Param = true; _dj91Param = value; }
    }

    public ChannelDJOYLoginParam DownjoyParam
    {
      get { return _downjoyParam; }
      set { __isset.downjoyParam = true; _downjoyParam = value; }
    }

    public string FVal
    {
      get { return _fVal; }
      set { __isset.fVal = true; _fVal = value; }
    }

    public Channel3GLoginParam G3Param
    {
      get { return _g3Param; }
      set { __isset.g3Param = true; _g3Param = value; }
    }

    public string GsId
    {
      get { return _gsId; }
      set { __isset.gsId = true; _gsId = value; }
    }

    public string MacId
    {
      get { return _macId; }
      set { __isset.macId = true; _macId = value; }
    }

    public ChannelOppoLoginParam OppoParam
    {
      get { return _oppoParam; }
      set { __isset.oppoParam = true; _oppoParam = value; }
    }

    public ChannelPPSLoginParam PpsParam
    {
      get { return _ppsParam; }
      set { __isset.ppsParam = true; _ppsParam = value; }
    }

    public short ResourceVersion
    {
      get { return _resourceVersion; }
      set { __isset.resourceVersion = true; _resourceVersion = value; }
    }

    public Channel360LoginParam S360Param
    {
      get { return _s360Param; }
      set { __isset.s360Param = true; _s360Param = value; }
    }

    public ChannelSougLoginParam SougParam
    {
      get { return _sougParam; }
      set { __isset.sougParam = true; _sougParam = value; }
    }

    public ChannelTbtLoginParam TbtParam
    {
      get { return _tbtParam; }
      set { __isset.tbtParam = true; _tbtParam = value; }
    }

    public ChannelUCLoginParam UcParam
    {
      get { return _ucParam; }
      set { __isset.ucParam = true; _ucParam = value; }
    }

    public string Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    public ChannelZaltenoLoginParam ZaltenoParam
    {
      get { return _zaltenoParam; }
      set { __isset.zaltenoParam = true; _zaltenoParam = value; }
    }

    /// <summary>
    /// One flag per field, 22 in all, in the same alphabetical order as the ids.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool c91Param;
      public bool channelCode;
      public bool device;
      public bool deviceId;
      public bool deviceMode;
      public bool deviceType;
      public bool deviceVersion;
      public bool dj91Param;
      public bool downjoyParam;
      public bool fVal;
      public bool g3Param;
      public bool gsId;
      public bool macId;
      public bool oppoParam;
      public bool ppsParam;
      public bool resourceVersion;
      public bool s360Param;
      public bool sougParam;
      public bool tbtParam;
      public bool ucParam;
      public bool version;
      public bool zaltenoParam;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // Ids 1 to 22 follow the names alphabetically, c91Param at 1 through zaltenoParam at 22;
        // Read matches on ids, so inserting a field in the middle and renumbering would change how
        // every later id is read.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct)
            {
              // Each nested parameter struct is decoded into a new instance and assigned only when
              // complete; each _s1 is scoped to its own case block, which is why the name can
              // repeat.
              Channel91LoginParam _s1 = new Channel91LoginParam();
              _s1.Read(iprot);
              C91Param = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Any int becomes a ChannelCode, whether or not the enum names it.
            if (field.Type == TType.I32)
              ChannelCode = (ChannelCode)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Device = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              DeviceId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              DeviceMode = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              DeviceType = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.String)
              DeviceVersion = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.Struct)
            {
              Channel91DJLoginParam _s1 = new Channel91DJLoginParam();
              _s1.Read(iprot);
              Dj91Param = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.Struct)
            {
              ChannelDJOYLoginParam _s1 = new ChannelDJOYLoginParam();
              _s1.Read(iprot);
              DownjoyParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.String)
              FVal = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.Struct)
            {
              Channel3GLoginParam _s1 = new Channel3GLoginParam();
              _s1.Read(iprot);
              G3Param = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.String)
              GsId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.String)
              MacId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.Struct)
            {
              ChannelOppoLoginParam _s1 = new ChannelOppoLoginParam();
              _s1.Read(iprot);
              OppoParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.Struct)
            {
              ChannelPPSLoginParam _s1 = new ChannelPPSLoginParam();
              _s1.Read(iprot);
              PpsParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 16:
            // resourceVersion is accepted only as I16; the same number sent as I32 is skipped.
            if (field.Type == TType.I16)
              ResourceVersion = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 17:
            if (field.Type == TType.Struct)
            {
              Channel360LoginParam _s1 = new Channel360LoginParam();
              _s1.Read(iprot);
              S360Param = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 18:
            if (field.Type == TType.Struct)
            {
              ChannelSougLoginParam _s1 = new ChannelSougLoginParam();
              _s1.Read(iprot);
              SougParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 19:
            if (field.Type == TType.Struct)
            {
              ChannelTbtLoginParam _s1 = new ChannelTbtLoginParam();
              _s1.Read(iprot);
              TbtParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 20:
            if (field.Type == TType.Struct)
            {
              ChannelUCLoginParam _s1 = new ChannelUCLoginParam();
              _s1.Read(iprot);
              UcParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 21:
            if (field.Type == TType.String)
              Version = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 22:
            if (field.Type == TType.Struct)
            {
              ChannelZaltenoLoginParam _s1 = new ChannelZaltenoLoginParam();
              _s1.Read(iprot);
              ZaltenoParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSChannelUserLoginMsg"));
      // Struct fields write their own body between the field markers; a null struct is left out
      // even if its flag is up.
      if (C91Param != null && __isset.c91Param)
      {
        oprot.WriteFieldBegin(new TField("c91Param", TType.Struct, 1));
        C91Param.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // ChannelCode is written as its int whenever flagged; an unset ChannelCode is not sent even
      // though the property returns the enum's zero value.
      if (__isset.channelCode)
      {
        oprot.WriteFieldBegin(new TField("channelCode", TType.I32, 2));
        oprot.WriteI32((int)ChannelCode);
        oprot.WriteFieldEnd();
      }
      if (Device != null && __isset.device)
      {
        oprot.WriteFieldBegin(new TField("device", TType.String, 3));
        oprot.WriteString(Device);
        oprot.WriteFieldEnd();
      }
      if (DeviceId != null && __isset.deviceId)
      {
        oprot.WriteFieldBegin(new TField("deviceId", TType.String, 4));
        oprot.WriteString(DeviceId);
        oprot.WriteFieldEnd();
      }
      if (DeviceMode != null && __isset.deviceMode)
      {
        oprot.WriteFieldBegin(new TField("deviceMode", TType.String, 5));
        oprot.WriteString(DeviceMode);
        oprot.WriteFieldEnd();
      }
      if (DeviceType != null && __isset.deviceType)
      {
        oprot.WriteFieldBegin(new TField("deviceType", TType.String, 6));
        oprot.WriteString(DeviceType);
        oprot.WriteFieldEnd();
      }
      if (DeviceVersion != null && __isset.deviceVersion)
      {
        oprot.WriteFieldBegin(new TField("deviceVersion", TType.String, 7));
        oprot.WriteString(DeviceVersion);
        oprot.WriteFieldEnd();
      }
      if (Dj91Param != null && __isset.dj91Param)
      {
        oprot.WriteFieldBegin(new TField("dj91Param", TType.Struct, 8));
        Dj91Param.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (DownjoyParam != null && __isset.downjoyParam)
      {
        oprot.WriteFieldBegin(new TField("downjoyParam", TType.Struct, 9));
        DownjoyParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (FVal != null && __isset.fVal)
      {
        oprot.WriteFieldBegin(new TField("fVal", TType.String, 10));
        oprot.WriteString(FVal);
        oprot.WriteFieldEnd();
      }
      if (G3Param != null && __isset.g3Param)
      {
        oprot.WriteFieldBegin(new TField("g3Param", TType.Struct, 11));
        G3Param.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // If GsId is the only field set, the output is field 12 alone followed by the stop.
      if (GsId != null && __isset.gsId)
      {
        oprot.WriteFieldBegin(new TField("gsId", TType.String, 12));
        oprot.WriteString(GsId);
        oprot.WriteFieldEnd();
      }
      if (MacId != null && __isset.macId)
      {
        oprot.WriteFieldBegin(new TField("macId", TType.String, 13));
        oprot.WriteString(MacId);
        oprot.WriteFieldEnd();
      }
      if (OppoParam != null && __isset.oppoParam)
      {
        oprot.WriteFieldBegin(new TField("oppoParam", TType.Struct, 14));
        OppoParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PpsParam != null && __isset.ppsParam)
      {
        oprot.WriteFieldBegin(new TField("ppsParam", TType.Struct, 15));
        PpsParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // resourceVersion has no null test; an assigned 0 is sent.
      if (__isset.resourceVersion)
      {
        oprot.WriteFieldBegin(new TField("resourceVersion", TType.I16, 16));
        oprot.WriteI16(ResourceVersion);
        oprot.WriteFieldEnd();
      }
      if (S360Param != null && __isset.s360Param)
      {
        oprot.WriteFieldBegin(new TField("s360Param", TType.Struct, 17));
        S360Param.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (SougParam != null && __isset.sougParam)
      {
        oprot.WriteFieldBegin(new TField("sougParam", TType.Struct, 18));
        SougParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (TbtParam != null && __isset.tbtParam)
      {
        oprot.WriteFieldBegin(new TField("tbtParam", TType.Struct, 19));
        TbtParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (UcParam != null && __isset.ucParam)
      {
        oprot.WriteFieldBegin(new TField("ucParam", TType.Struct, 20));
        UcParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Version != null && __isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.String, 21));
        oprot.WriteString(Version);
        oprot.WriteFieldEnd();
      }
      if (ZaltenoParam != null && __isset.zaltenoParam)
      {
        oprot.WriteFieldBegin(new TField("zaltenoParam", TType.Struct, 22));
        ZaltenoParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Absent nested structs show <null>, while absent strings print nothing after their labels.
      StringBuilder sb = new StringBuilder("CSChannelUserLoginMsg(");
      sb.Append("C91Param: ");
      sb.Append(C91Param == null ? "<null>" : C91Param.ToString());
      sb.Append(",ChannelCode: ");
      sb.Append(ChannelCode);
      sb.Append(",Device: ");
      sb.Append(Device);
      sb.Append(",DeviceId: ");
      sb.Append(DeviceId);
      sb.Append(",DeviceMode: ");
      sb.Append(DeviceMode);
      sb.Append(",DeviceType: ");
      sb.Append(DeviceType);
      sb.Append(",DeviceVersion: ");
      sb.Append(DeviceVersion);
      sb.Append(",Dj91Param: ");
      sb.Append(Dj91Param == null ? "<null>" : Dj91Param.ToString());
      sb.Append(",DownjoyParam: ");
      sb.Append(DownjoyParam == null ? "<null>" : DownjoyParam.ToString());
      sb.Append(",FVal: ");
      sb.Append(FVal);
      sb.Append(",G3Param: ");
      sb.Append(G3Param == null ? "<null>" : G3Param.ToString());
      sb.Append(",GsId: ");
      sb.Append(GsId);
      sb.Append(",MacId: ");
      sb.Append(MacId);
      sb.Append(",OppoParam: ");
      sb.Append(OppoParam == null ? "<null>" : OppoParam.ToString());
      sb.Append(",PpsParam: ");
      sb.Append(PpsParam == null ? "<null>" : PpsParam.ToString());
      sb.Append(",ResourceVersion: ");
      sb.Append(ResourceVersion);
      sb.Append(",S360Param: ");
      sb.Append(S360Param == null ? "<null>" : S360Param.ToString());
      sb.Append(",SougParam: ");
      sb.Append(SougParam == null ? "<null>" : SougParam.ToString());
      sb.Append(",TbtParam: ");
      sb.Append(TbtParam == null ? "<null>" : TbtParam.ToString());
      sb.Append(",UcParam: ");
      sb.Append(UcParam == null ? "<null>" : UcParam.ToString());
      sb.Append(",Version: ");
      sb.Append(Version);
      sb.Append(",ZaltenoParam: ");
      sb.Append(ZaltenoParam == null ? "<null>" : ZaltenoParam.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One ChapterOperType enum at id 1, sent as I32.
  /// </summary>
  [Serializable]
  public class CSChapterOperInfoMsg : TBase
  {
    private ChapterOperType _operType;

    public ChapterOperType OperType
    {
      get { return _operType; }
      set { __isset.operType = true; _operType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool operType;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // The cast keeps any int, so a value the enum does not define survives a read and a
            // later write unchanged.
            if (field.Type == TType.I32)
              OperType = (ChapterOperType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSChapterOperInfoMsg"));
      // An unset OperType is not sent, though the getter returns the enum's zero value.
      if (__isset.operType)
      {
        oprot.WriteFieldBegin(new TField("operType", TType.I32, 1));
        oprot.WriteI32((int)OperType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSChapterOperInfoMsg(");
      sb.Append("OperType: ");
      sb.Append(OperType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields; only the message type sets it apart.
  /// </summary>
  [Serializable]
  public class CSCharAndPopularityRewardsMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // Every incoming field is skipped.
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSCharAndPopularityRewardsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSCharAndPopularityRewardsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A string content (id 1), a byte scope (id 2) and a string soundNameKey (id 3).
  /// </summary>
  [Serializable]
  public class CSChatMsg : TBase
  {
    private string _content;
    private byte _scope;
    private string _soundNameKey;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public byte Scope
    {
      get { return _scope; }
      set { __isset.scope = true; _scope = value; }
    }

    public string SoundNameKey
    {
      get { return _soundNameKey; }
      set { __isset.soundNameKey = true; _soundNameKey = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool scope;
      public bool soundNameKey;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // content must arrive as String; any other type under id 1 is skipped.
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Scope = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              SoundNameKey = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSChatMsg"));
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      // Scope, a byte, needs only its flag; Content and SoundNameKey must also be non-null.
      if (__isset.scope)
      {
        oprot.WriteFieldBegin(new TField("scope", TType.Byte, 2));
        oprot.WriteByte(Scope);
        oprot.WriteFieldEnd();
      }
      // With Content and Scope set and SoundNameKey null, fields 1 and 2 are written and then the
      // stop.
      if (SoundNameKey != null && __isset.soundNameKey)
      {
        oprot.WriteFieldBegin(new TField("soundNameKey", TType.String, 3));
        oprot.WriteString(SoundNameKey);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSChatMsg(");
      sb.Append("Content: ");
      sb.Append(Content);
      sb.Append(",Scope: ");
      sb.Append(Scope);
      sb.Append(",SoundNameKey: ");
      sb.Append(SoundNameKey);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields: a request identified by its type alone.
  /// </summary>
  [Serializable]
  public class CSCheckClientUpdateMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // Whatever fields arrive are skipped.
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSCheckClientUpdateMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSCheckClientUpdateMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields; every instance encodes to the same bytes.
  /// </summary>
  [Serializable]
  public class CSClickDiyButtonMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSClickDiyButtonMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSClickDiyButtonMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields and no flag struct; nothing needs to be set before Write.
  /// </summary>
  [Serializable]
  public class CSClickUpLoadHeadButtonMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSClickUpLoadHeadButtonMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSClickUpLoadHeadButtonMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields; Read consumes any incoming fields and keeps none.
  /// </summary>
  [Serializable]
  public class CSClickUpLoadPicButtonMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSClickUpLoadPicButtonMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSClickUpLoadPicButtonMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields; the encoding never varies, so a new instance and a reused one give the same bytes.
  /// </summary>
  [Serializable]
  public class CSClientPingMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSClientPingMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSClientPingMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// I64 charId (id 1), I32 pageSize (id 2) and I32 startIndex (id 3).
  /// </summary>
  [Serializable]
  public class CSCloseFriendsListMsg : TBase
  {
    private long _charId;
    private int _pageSize;
    private int _startIndex;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int PageSize
    {
      get { return _pageSize; }
      set { __isset.pageSize = true; _pageSize = value; }
    }

    public int StartIndex
    {
      get { return _startIndex; }
      set { __isset.startIndex = true; _startIndex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool pageSize;
      public bool startIndex;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // pageSize and startIndex share the I32 wire type, so only their ids keep them apart;
            // exchanging the ids would still decode but swap the two values.
            if (field.Type == TType.I32)
              PageSize = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              StartIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSCloseFriendsListMsg"));
      // StartIndex = 20 and PageSize = 10 with CharId unset produce field 2 (I32, 10), field 3
      // (I32, 20) and the stop; charId is then absent, not 0.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.pageSize)
      {
        oprot.WriteFieldBegin(new TField("pageSize", TType.I32, 2));
        oprot.WriteI32(PageSize);
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex)
      {
        oprot.WriteFieldBegin(new TField("startIndex", TType.I32, 3));
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSCloseFriendsListMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",PageSize: ");
      sb.Append(PageSize);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Single I32 courseId at id 1.
  /// </summary>
  [Serializable]
  public class CSCompleteCourseTaskMsg : TBase
  {
    private int _courseId;

    public int CourseId
    {
      get { return _courseId; }
      set { __isset.courseId = true; _courseId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool courseId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // Only an I32 header is decoded; anything else under id 1 is skipped.
            if (field.Type == TType.I32)
              CourseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSCompleteCourseTaskMsg"));
      // CourseId = 0 is still written once its flag is up.
      if (__isset.courseId)
      {
        oprot.WriteFieldBegin(new TField("courseId", TType.I32, 1));
        oprot.WriteI32(CourseId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSCompleteCourseTaskMsg(");
      sb.Append("CourseId: ");
      sb.Append(CourseId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields.
  /// </summary>
  [Serializable]
  public class CSComposeActivityVesionMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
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
      // Write emits the struct markers and a stop only.
      oprot.WriteStructBegin(new TStruct("CSComposeActivityVesionMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSComposeActivityVesionMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Five fields of mixed width: byte constellationId, I32 itemIndex, byte sex, I16 star and I64
  /// targetCharId.
  /// </summary>
  [Serializable]
  public class CSConstellationSwapItemMsg : TBase
  {
    private byte _constellationId;
    private int _itemIndex;
    private byte _sex;
    private short _star;
    private long _targetCharId;

    public byte ConstellationId
    {
      get { return _constellationId; }
      set { __isset.constellationId = true; _constellationId = value; }
    }

    public int ItemIndex
    {
      get { return _itemIndex; }
      set { __isset.itemIndex = true; _itemIndex = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public short Star
    {
      get { return _star; }
      set { __isset.star = true; _star = value; }
    }

    public long TargetCharId
    {
      get { return _targetCharId; }
      set { __isset.targetCharId = true; _targetCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool constellationId;
      public bool itemIndex;
      public bool sex;
      public bool star;
      public bool targetCharId;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // Each id is tied to one wire type, 1 Byte, 2 I32, 3 Byte, 4 I16, 5 I64; a mismatch
            // skips the value.
            if (field.Type == TType.Byte)
              ConstellationId = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ItemIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              Star = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I64)
              TargetCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSConstellationSwapItemMsg"));
      if (__isset.constellationId)
      {
        oprot.WriteFieldBegin(new TField("constellationId", TType.Byte, 1));
        oprot.WriteByte(ConstellationId);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemIndex)
      {
        oprot.WriteFieldBegin(new TField("itemIndex", TType.I32, 2));
        oprot.WriteI32(ItemIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 3));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      // Star is a short: 300 fits, while 40000 must be cast first and in an unchecked context
      // wraps to -25536.
      if (__isset.star)
      {
        oprot.WriteFieldBegin(new TField("star", TType.I16, 4));
        oprot.WriteI16(Star);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetCharId)
      {
        oprot.WriteFieldBegin(new TField("targetCharId", TType.I64, 5));
        oprot.WriteI64(TargetCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSConstellationSwapItemMsg(");
      sb.Append("ConstellationId: ");
      sb.Append(ConstellationId);
      sb.Append(",ItemIndex: ");
      sb.Append(ItemIndex);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",Star: ");
      sb.Append(Star);
      sb.Append(",TargetCharId: ");
      sb.Append(TargetCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields.
  /// </summary>
  [Serializable]
  public class CSConversionTackingMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // Every incoming field is skipped.
        switch (field.ID)
        {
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
      oprot.WriteStructBegin(new TStruct("CSConversionTackingMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSConversionTackingMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Eight fields: a RoomChannel enum, byte lvl, byte mode, I16 musicId, string password, a
  /// CreateRoomType enum, string title and bool watch.
  /// </summary>
  [Serializable]
  public class CSCreateDanceRoomMsg : TBase
  {
    private RoomChannel _channel;
    private byte _lvl;
    private byte _mode;
    private short _musicId;
    private string _password;
    private CreateRoomType _roomType;
    private string _title;
    private bool _watch;

    public RoomChannel Channel
    {
      get { return _channel; }
      set { __isset.channel = true; _channel = value; }
    }

    public byte Lvl
    {
      get { return _lvl; }
      set { __isset.lvl = true; _lvl = value; }
    }

    public byte Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public short MusicId
    {
      get { return _musicId; }
      set { __isset.musicId = true; _musicId = value; }
    }

    public string Password
    {
      get { return _password; }
      set { __isset.password = true; _password = value; }
    }

    public CreateRoomType RoomType
    {
      get { return _roomType; }
      set { __isset.roomType = true; _roomType = value; }
    }

    public string Title
    {
      get { return _title; }
      set { __isset.title = true; _title = value; }
    }

    public bool Watch
    {
      get { return _watch; }
      set { __isset.watch = true; _watch = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool channel;
      public bool lvl;
      public bool mode;
      public bool musicId;
      public bool password;
      public bool roomType;
      public bool title;
      public bool watch;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // Both enums travel as I32 and are cast back with no range check.
            if (field.Type == TType.I32)
              Channel = (RoomChannel)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Lvl = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Mode = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              MusicId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Password = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              RoomType = (CreateRoomType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.String)
              Title = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.Bool)
              Watch = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSCreateDanceRoomMsg"));
      if (__isset.channel)
      {
        oprot.WriteFieldBegin(new TField("channel", TType.I32, 1));
        oprot.WriteI32((int)Channel);
        oprot.WriteFieldEnd();
      }
      if (__isset.lvl)
      {
        oprot.WriteFieldBegin(new TField("lvl", TType.Byte, 2));
        oprot.WriteByte(Lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.Byte, 3));
        oprot.WriteByte(Mode);
        oprot.WriteFieldEnd();
      }
      if (__isset.musicId)
      {
        oprot.WriteFieldBegin(new TField("musicId", TType.I16, 4));
        oprot.WriteI16(MusicId);
        oprot.WriteFieldEnd();
      }
      // Password and Title are the only fields with a null test; a null password is left out
      // entirely.
      if (Password != null && __isset.password)
      {
        oprot.WriteFieldBegin(new TField("password", TType.String, 5));
        oprot.WriteString(Password);
        oprot.WriteFieldEnd();
      }
      if (__isset.roomType)
      {
        oprot.WriteFieldBegin(new TField("roomType", TType.I32, 6));
        oprot.WriteI32((int)RoomType);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title)
      {
        oprot.WriteFieldBegin(new TField("title", TType.String, 7));
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      // Watch = false, once assigned, is still written as an explicit false.
      if (__isset.watch)
      {
        oprot.WriteFieldBegin(new TField("watch", TType.Bool, 8));
        oprot.WriteBool(Watch);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSCreateDanceRoomMsg(");
      sb.Append("Channel: ");
      sb.Append(Channel);
      sb.Append(",Lvl: ");
      sb.Append(Lvl);
      sb.Append(",Mode: ");
      sb.Append(Mode);
      sb.Append(",MusicId: ");
      sb.Append(MusicId);
      sb.Append(",Password: ");
      sb.Append(Password);
      sb.Append(",RoomType: ");
      sb.Append(RoomType);
      sb.Append(",Title: ");
      sb.Append(Title);
      sb.Append(",Watch: ");
      sb.Append(Watch);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Strings headIconId (id 1) and name (id 3) alternate with bytes modelId (id 2) and sex (id 4),
  /// because ids follow the alphabetical order of the names.
  /// </summary>
  [Serializable]
  public class CSCreateNewCharMsg : TBase
  {
    private string _headIconId;
    private byte _modelId;
    private string _name;
    private byte _sex;

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public byte ModelId
    {
      get { return _modelId; }
      set { __isset.modelId = true; _modelId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool headIconId;
      public bool modelId;
      public bool name;
      public bool sex;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // HeadIconId is a string; a numeric wire type under id 1 is skipped.
            if (field.Type == TType.String)
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              ModelId = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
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
      oprot.WriteStructBegin(new TStruct("CSCreateNewCharMsg"));
      // HeadIconId = "3", ModelId = 1, Name = "A" and Sex = 0 write all four fields in id order,
      // Sex as 0 since its flag is up.
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 1));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (__isset.modelId)
      {
        oprot.WriteFieldBegin(new TField("modelId", TType.Byte, 2));
        oprot.WriteByte(ModelId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 3));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 4));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Null strings print nothing after their labels; the bytes print as numbers.
      StringBuilder sb = new StringBuilder("CSCreateNewCharMsg(");
      sb.Append("HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",ModelId: ");
      sb.Append(ModelId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
