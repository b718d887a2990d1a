/*
 * Client requests (CS...Msg, S to Z) of the game protocol.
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
  /// Request with one nested BusinessCardInfo record under field id 1. That record is read and
  /// written by its own Read and Write, so its wire layout is set by that type and not here.
  /// </summary>
  [Serializable]
  public class CSSaveBusinessCardInfoMsg : TBase
  {
    /// <summary>
    /// Backing store for Info. It stays null until the setter or Read assigns it, and nothing in
    /// this class creates a default instance.
    /// </summary>
    private BusinessCardInfo _info;

    public BusinessCardInfo Info
    {
      get { return _info; }
      // Setting Info to null still raises the flag. Write then leaves the field out anyway,
      // because it also tests the value for null.
      set { __isset.info = true; _info = value; }
    }

    /// <summary>
    /// This is a public mutable struct field. A caller can clear one flag directly, for example
    /// msg.__isset.info = false, to drop a value from the next Write without touching the value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool info;
    }

    /// <summary>
    /// Fields already set on this instance are kept unless the stream carries them again. Reading
    /// into a reused instance can therefore mix old values with new ones.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. The loop ends only on a Stop field, so a stream
        // without one keeps reading until the protocol itself fails.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // A field 1 with any wire type other than Struct is skipped whole, so Info and its
            // flag stay as they were before the call.
            if (field.Type == TType.Struct)
            {
              // A fresh instance is built for each occurrence. If id 1 appears twice, the second
              // record replaces the first instead of merging into it.
              BusinessCardInfo _s1 = new BusinessCardInfo();
              _s1.Read(iprot);
              // Assigning through the property rather than the backing field raises __isset.info.
              // A message that was read therefore writes the same field back out.
              Info = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each ReadFieldEnd and ReadStructEnd pairs with its Begin call. Keeping the pairs matched
        // keeps stateful protocols in step, above all across nested structs.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSSaveBusinessCardInfoMsg"));
      // The null test keeps Info.Write from being called on a null reference when the flag is
      // raised but the value was set to null.
      if (Info != null && __isset.info)
      {
        oprot.WriteFieldBegin(new TField("info", TType.Struct, 1));
        Info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the receiver's field loop. It is written even when no field is, so a
      // message with nothing set is still a valid, empty struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSaveBusinessCardInfoMsg(");
      sb.Append("Info: ");
      // An unset Info and a null one both print as "<null>", so this dump cannot tell them apart;
      // only __isset.info can.
      sb.Append(Info == null ? "<null>" : Info.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields at all: the message type alone is the whole content.
  /// </summary>
  [Serializable]
  public class CSSaveFavoriteAvatarsMsg : TBase
  {
    /// <summary>
    /// Every field in the stream falls into the default branch, whatever its id, so this consumes
    /// and discards the body of any struct sent under this type.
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
      // Output is only the struct frame and the Stop marker. How many bytes that takes depends on
      // the protocol object passed in.
      oprot.WriteStructBegin(new TStruct("CSSaveFavoriteAvatarsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Prints the bare name with empty parentheses, "CSSaveFavoriteAvatarsMsg()".
      StringBuilder sb = new StringBuilder("CSSaveFavoriteAvatarsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with two strings and a 64-bit character id at ids 1 to 3. Write tests every flag on
  /// its own, so any subset of the three can be sent, including none.
  /// </summary>
  [Serializable]
  public class CSSaveMoodWordsMsg : TBase
  {
    /// <summary>
    /// Null until set. A null value with its flag raised is still left out by Write.
    /// </summary>
    private string _soundId;
    private string _textWords;
    /// <summary>
    /// A value-type field that starts at 0. Whether 0 goes on the wire depends only on the flag,
    /// never on the value.
    /// </summary>
    private long _toCharId;

    public string SoundId
    {
      get { return _soundId; }
      set { __isset.soundId = true; _soundId = value; }
    }

    public string TextWords
    {
      get { return _textWords; }
      set { __isset.textWords = true; _textWords = value; }
    }

    public long ToCharId
    {
      get { return _toCharId; }
      // Setting 0 still raises the flag. An explicit ToCharId = 0 is therefore sent, while a
      // ToCharId that was never set is not.
      set { __isset.toCharId = true; _toCharId = value; }
    }

    /// <summary>
    /// Every flag starts false in a new instance, so nothing is written until a setter runs or Read
    /// assigns a field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool soundId;
      public bool textWords;
      public bool toCharId;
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
            // A field at id 1 with a wire type other than String is skipped, and SoundId keeps
            // whatever value and flag it had before.
            if (field.Type == TType.String)
              SoundId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              TextWords = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // Id 3 accepts only I64. An I32 sent there is skipped, not widened, so both ends must
            // agree on the 64-bit type.
            if (field.Type == TType.I64)
              ToCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSSaveMoodWordsMsg"));
      // Strings need both tests. An empty string passes them and is written as a zero-length
      // value, unlike null, which is left out.
      if (SoundId != null && __isset.soundId)
      {
        oprot.WriteFieldBegin(new TField("soundId", TType.String, 1));
        oprot.WriteString(SoundId);
        oprot.WriteFieldEnd();
      }
      if (TextWords != null && __isset.textWords)
      {
        oprot.WriteFieldBegin(new TField("textWords", TType.String, 2));
        oprot.WriteString(TextWords);
        oprot.WriteFieldEnd();
      }
      // A long has no null state, so the flag alone decides whether id 3 is written.
      if (__isset.toCharId)
      {
        oprot.WriteFieldBegin(new TField("toCharId", TType.I64, 3));
        oprot.WriteI64(ToCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSaveMoodWordsMsg(");
      sb.Append("SoundId: ");
      // StringBuilder.Append with a null string adds nothing, so an unset string shows as an empty
      // slot, for example "SoundId: ,TextWords: hi,ToCharId: 0".
      sb.Append(SoundId);
      sb.Append(",TextWords: ");
      sb.Append(TextWords);
      sb.Append(",ToCharId: ");
      sb.Append(ToCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request pairing a 32-bit pose id (id 1) with a 64-bit character id (id 2). Both are value
  /// types, so Write tests only their flags.
  /// </summary>
  [Serializable]
  public class CSSavePoseMsg : TBase
  {
    /// <summary>
    /// Starts at 0. Only the flag shows whether 0 is a real value or merely the default.
    /// </summary>
    private int _poseId;
    private long _toCharId;

    public int PoseId
    {
      get { return _poseId; }
      set { __isset.poseId = true; _poseId = value; }
    }

    public long ToCharId
    {
      get { return _toCharId; }
      set { __isset.toCharId = true; _toCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool poseId;
      public bool toCharId;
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
            // Only I32 is accepted at id 1. Any other wire type is skipped, and PoseId and its
            // flag stay unchanged.
            if (field.Type == TType.I32)
              PoseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              ToCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSSavePoseMsg"));
      // An unset PoseId is left out. The receiver then keeps its own PoseId at 0 with the flag
      // false, which differs from an explicit 0 only in that flag.
      if (__isset.poseId)
      {
        oprot.WriteFieldBegin(new TField("poseId", TType.I32, 1));
        oprot.WriteI32(PoseId);
        oprot.WriteFieldEnd();
      }
      if (__isset.toCharId)
      {
        oprot.WriteFieldBegin(new TField("toCharId", TType.I64, 2));
        oprot.WriteI64(ToCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSavePoseMsg(");
      sb.Append("PoseId: ");
      // Unset numeric fields print as their default 0, so the text cannot tell unset from zero;
      // check __isset for that.
      sb.Append(PoseId);
      sb.Append(",ToCharId: ");
      sb.Append(ToCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with a relationship string at id 1 and a 64-bit character id at id 2. Each field can
  /// be sent without the other.
  /// </summary>
  [Serializable]
  public class CSSaveRelationshipMsg : TBase
  {
    /// <summary>
    /// Null until set. An empty string is a real value here and gets written.
    /// </summary>
    private string _relationship;
    private long _toCharId;

    public string Relationship
    {
      get { return _relationship; }
      set { __isset.relationship = true; _relationship = value; }
    }

    public long ToCharId
    {
      get { return _toCharId; }
      set { __isset.toCharId = true; _toCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool relationship;
      public bool toCharId;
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
            // A String at id 1 fills Relationship and raises its flag. Any other type at that id
            // is skipped, and the old value is kept.
            if (field.Type == TType.String)
              Relationship = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              ToCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSSaveRelationshipMsg"));
      // Relationship is written only if it is both flagged and non-null. The id 2 block below
      // tests the flag alone.
      if (Relationship != null && __isset.relationship)
      {
        oprot.WriteFieldBegin(new TField("relationship", TType.String, 1));
        oprot.WriteString(Relationship);
        oprot.WriteFieldEnd();
      }
      if (__isset.toCharId)
      {
        oprot.WriteFieldBegin(new TField("toCharId", TType.I64, 2));
        oprot.WriteI64(ToCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSaveRelationshipMsg(");
      sb.Append("Relationship: ");
      // A null Relationship appends nothing, so the dump then reads "Relationship: ,ToCharId: …".
      sb.Append(Relationship);
      sb.Append(",ToCharId: ");
      sb.Append(ToCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields: Read discards whatever body arrives, and Write sends only the frame
  /// and the Stop marker.
  /// </summary>
  [Serializable]
  public class CSSaveSMSInviteCodeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSSaveSMSInviteCodeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSaveSMSInviteCodeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries no fields. Any field sent with it is skipped by Read, and Write never emits one.
  /// </summary>
  [Serializable]
  public class CSSaveTagIdMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSSaveTagIdMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSaveTagIdMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one string at id 1. When GuildName is null or unset the message goes out with no
  /// fields at all.
  /// </summary>
  [Serializable]
  public class CSSearchGuildListMsg : TBase
  {
    /// <summary>
    /// Null until set. Read assigns it only when id 1 arrives as a String.
    /// </summary>
    private string _guildName;

    public string GuildName
    {
      get { return _guildName; }
      // The flag is raised even for null, but Write still leaves out a null GuildName.
      set { __isset.guildName = true; _guildName = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool guildName;
    }

    /// <summary>
    /// Any id other than 1, and id 1 with a non-String type, is skipped. Such input leaves
    /// GuildName as it was.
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
      oprot.WriteStructBegin(new TStruct("CSSearchGuildListMsg"));
      // Both tests must pass. An empty GuildName is written as a zero-length string, which the
      // receiver reads back as empty, not null.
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
      StringBuilder sb = new StringBuilder("CSSearchGuildListMsg(");
      sb.Append("GuildName: ");
      // A null GuildName adds nothing, so the output is "CSSearchGuildListMsg(GuildName: )".
      sb.Append(GuildName);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with a name string at id 1 and a one-byte relation value at id 2.
  /// </summary>
  [Serializable]
  public class CSSearchPlayerMsg : TBase
  {
    private string _name;
    /// <summary>
    /// A byte holds 0 to 255 and starts at 0. Whether 0 is sent depends only on __isset.relation.
    /// </summary>
    private byte _relation;

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public byte Relation
    {
      get { return _relation; }
      // Any byte value raises the flag, including 0.
      set { __isset.relation = true; _relation = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
      public bool relation;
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
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Only the Byte wire type is accepted at id 2. An I32 sent there is skipped, so larger
            // values cannot reach Relation through Read.
            if (field.Type == TType.Byte)
              Relation = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSSearchPlayerMsg"));
      // Name needs both a raised flag and a non-null value. Relation below needs only its flag.
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 1));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      // Writes one byte at id 2 whenever the flag is up, whatever the value.
      if (__isset.relation)
      {
        oprot.WriteFieldBegin(new TField("relation", TType.Byte, 2));
        oprot.WriteByte(Relation);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSearchPlayerMsg(");
      sb.Append("Name: ");
      sb.Append(Name);
      sb.Append(",Relation: ");
      // A byte is appended as its decimal number, for example "Relation: 3".
      sb.Append(Relation);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 64-bit character id at id 1.
  /// </summary>
  [Serializable]
  public class CSSelectCharMsg : TBase
  {
    /// <summary>
    /// Starts at 0. Without the flag, Write sends an empty struct, and the receiver's SelectCharId
    /// stays 0 with its flag false.
    /// </summary>
    private long _selectCharId;

    public long SelectCharId
    {
      get { return _selectCharId; }
      set { __isset.selectCharId = true; _selectCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool selectCharId;
    }

    /// <summary>
    /// Id 1 is taken only as I64. Every other field and type is skipped, so a stream holding only
    /// unknown ids leaves the instance as it was.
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
            // A repeated id 1 overwrites the earlier value, so the last occurrence wins.
            if (field.Type == TType.I64)
              SelectCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSSelectCharMsg"));
      // The flag alone gates the write, because a long cannot be null.
      if (__isset.selectCharId)
      {
        oprot.WriteFieldBegin(new TField("selectCharId", TType.I64, 1));
        oprot.WriteI64(SelectCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSelectCharMsg(");
      sb.Append("SelectCharId: ");
      // Prints the number in decimal, and 0 when it was never set.
      sb.Append(SelectCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 64-bit instance id at id 1.
  /// </summary>
  [Serializable]
  public class CSSellItemMsg : TBase
  {
    /// <summary>
    /// Starts at 0 and is sent only when its flag is raised.
    /// </summary>
    private long _instanceId;

    public long InstanceId
    {
      get { return _instanceId; }
      set { __isset.instanceId = true; _instanceId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool instanceId;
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
            // An I64 at id 1 sets InstanceId through the property, which raises the flag. A
            // mismatched type is skipped.
            if (field.Type == TType.I64)
              InstanceId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSSellItemMsg"));
      // Omitted when unset, so the receiver cannot tell a missing id from one it never read unless
      // it checks its own flag.
      if (__isset.instanceId)
      {
        oprot.WriteFieldBegin(new TField("instanceId", TType.I64, 1));
        oprot.WriteI64(InstanceId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSellItemMsg(");
      sb.Append("InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with three strings at ids 1 to 3 in name order: content, email, mobile.
  /// </summary>
  [Serializable]
  public class CSSendFeedBackMsg : TBase
  {
    /// <summary>
    /// Each of the three strings is null until set, and each is written only when flagged and
    /// non-null.
    /// </summary>
    private string _content;
    private string _email;
    private string _mobile;

    /// <summary>
    /// As with the others, setting null raises the flag without making the field writable.
    /// </summary>
    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public string Email
    {
      get { return _email; }
      set { __isset.email = true; _email = value; }
    }

    public string Mobile
    {
      get { return _mobile; }
      set { __isset.mobile = true; _mobile = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool email;
      public bool mobile;
    }

    /// <summary>
    /// Each string id accepts only the String wire type. A wrong type at one id is skipped without
    /// affecting the other two.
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
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Email = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              Mobile = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSSendFeedBackMsg"));
      // Content, Email and Mobile are each tested on their own, so for example Email alone can be
      // sent with the other two left out.
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      // Written at id 2 only when Email is flagged and non-null.
      if (Email != null && __isset.email)
      {
        oprot.WriteFieldBegin(new TField("email", TType.String, 2));
        oprot.WriteString(Email);
        oprot.WriteFieldEnd();
      }
      // Written at id 3 only when Mobile is flagged and non-null.
      if (Mobile != null && __isset.mobile)
      {
        oprot.WriteFieldBegin(new TField("mobile", TType.String, 3));
        oprot.WriteString(Mobile);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSendFeedBackMsg(");
      sb.Append("Content: ");
      // A null string adds nothing, so a message with only Content set prints as "Content:
      // x,Email: ,Mobile: ".
      sb.Append(Content);
      sb.Append(",Email: ");
      sb.Append(Email);
      sb.Append(",Mobile: ");
      sb.Append(Mobile);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields; its body, if any, is skipped on read.
  /// </summary>
  [Serializable]
  public class CSSendSMSValidateCodeMsg : TBase
  {
    /// <summary>
    /// Reads fields until Stop and drops each one through the default branch, leaving nothing on
    /// the instance.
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
      // Sends only the frame and Stop. No state on the instance affects the output.
      oprot.WriteStructBegin(new TStruct("CSSendSMSValidateCodeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSendSMSValidateCodeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with a 64-bit character id at id 1 and a string key at id 2.
  /// </summary>
  [Serializable]
  public class CSSendVoiceMailMsg : TBase
  {
    /// <summary>
    /// Starts at 0 and is sent only when flagged.
    /// </summary>
    private long _charId;
    private string _voiceKey;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public string VoiceKey
    {
      get { return _voiceKey; }
      set { __isset.voiceKey = true; _voiceKey = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool voiceKey;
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
            // Only I64 is taken at id 1. Any other type there is skipped, and CharId stays
            // unchanged.
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Only String is taken at id 2. VoiceKey and its flag change only when one arrives.
            if (field.Type == TType.String)
              VoiceKey = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSSendVoiceMailMsg"));
      // CharId is gated on its flag alone, while VoiceKey below also needs a non-null value.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      // A flagged VoiceKey set to null is left out, and the message then carries only CharId.
      if (VoiceKey != null && __isset.voiceKey)
      {
        oprot.WriteFieldBegin(new TField("voiceKey", TType.String, 2));
        oprot.WriteString(VoiceKey);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSendVoiceMailMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",VoiceKey: ");
      sb.Append(VoiceKey);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Read skips everything up to Stop.
  /// </summary>
  [Serializable]
  public class CSServerPointLimitMsg : TBase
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
      // Writes only the struct frame and the Stop marker.
      oprot.WriteStructBegin(new TStruct("CSServerPointLimitMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSServerPointLimitMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with five fields of four wire types: byte mode (1), string pswd (2), I16 song id (3),
  /// byte song level (4) and I32 stage id (5). Any subset may be sent.
  /// </summary>
  [Serializable]
  public class CSSetRoomMusicMsg : TBase
  {
    /// <summary>
    /// Mode holds 0 to 255 and defaults to 0. Only its flag decides whether it is sent.
    /// </summary>
    private byte _mode;
    /// <summary>
    /// The only reference-type field here, and so the only one Write also tests for null.
    /// </summary>
    private string _pswd;
    /// <summary>
    /// A 16-bit value from -32768 to 32767. Read accepts it only as I16.
    /// </summary>
    private short _songId;
    /// <summary>
    /// One byte, 0 to 255, sent at id 4 whenever flagged.
    /// </summary>
    private byte _songLvl;
    /// <summary>
    /// A 32-bit value sent at id 5 whenever flagged.
    /// </summary>
    private int _stageId;

    public byte Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public string Pswd
    {
      get { return _pswd; }
      set { __isset.pswd = true; _pswd = value; }
    }

    public short SongId
    {
      get { return _songId; }
      set { __isset.songId = true; _songId = value; }
    }

    public byte SongLvl
    {
      get { return _songLvl; }
      set { __isset.songLvl = true; _songLvl = value; }
    }

    public int StageId
    {
      get { return _stageId; }
      set { __isset.stageId = true; _stageId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool mode;
      public bool pswd;
      public bool songId;
      public bool songLvl;
      public bool stageId;
    }

    /// <summary>
    /// The five ids are matched one by one. An id outside 1 to 5, or a known id with the wrong
    /// type, is skipped, and the other fields still fill normally.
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
            // Ids 1 and 4 both take Byte, so a sender that swaps their ids swaps the values with
            // no error.
            if (field.Type == TType.Byte)
              Mode = iprot.ReadByte();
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
            // SongId accepts I16 only. An I32 at id 3 is skipped rather than narrowed.
            if (field.Type == TType.I16)
              SongId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            // Same rule as Mode: only the Byte type at id 4 is accepted.
            if (field.Type == TType.Byte)
              SongLvl = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            // StageId accepts I32 only. Any other type at id 5 is skipped.
            if (field.Type == TType.I32)
              StageId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSSetRoomMusicMsg"));
      // Fields go out in ascending id order. The reader does not depend on that order, because it
      // dispatches on each id as it arrives.
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.Byte, 1));
        oprot.WriteByte(Mode);
        oprot.WriteFieldEnd();
      }
      // Pswd is the one field here with a null test. The other four depend on their flags alone.
      if (Pswd != null && __isset.pswd)
      {
        oprot.WriteFieldBegin(new TField("pswd", TType.String, 2));
        oprot.WriteString(Pswd);
        oprot.WriteFieldEnd();
      }
      // A flagged SongId of 0 is sent as 0, and a SongId that was never set is not sent.
      if (__isset.songId)
      {
        oprot.WriteFieldBegin(new TField("songId", TType.I16, 3));
        oprot.WriteI16(SongId);
        oprot.WriteFieldEnd();
      }
      if (__isset.songLvl)
      {
        oprot.WriteFieldBegin(new TField("songLvl", TType.Byte, 4));
        oprot.WriteByte(SongLvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.stageId)
      {
        oprot.WriteFieldBegin(new TField("stageId", TType.I32, 5));
        oprot.WriteI32(StageId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSetRoomMusicMsg(");
      sb.Append("Mode: ");
      // Values print in field order with their defaults when unset. The Pswd slot is empty when
      // the password is null.
      sb.Append(Mode);
      sb.Append(",Pswd: ");
      sb.Append(Pswd);
      sb.Append(",SongId: ");
      sb.Append(SongId);
      sb.Append(",SongLvl: ");
      sb.Append(SongLvl);
      sb.Append(",StageId: ");
      sb.Append(StageId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one map at id 1 from byte keys to I32 values.
  /// </summary>
  [Serializable]
  public class CSSetVipDecalMsg : TBase
  {
    /// <summary>
    /// Null until set. Read always builds a new dictionary, so one that was assigned earlier is
    /// replaced, never merged into.
    /// </summary>
    private Dictionary<byte, int> _decalIds;

    public Dictionary<byte, int> DecalIds
    {
      get { return _decalIds; }
      // The setter stores the caller's dictionary reference itself. Later changes to that
      // dictionary show up in the next Write.
      set { __isset.decalIds = true; _decalIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool decalIds;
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
            // Only the outer Map type is tested here. A field 1 of any other type is skipped
            // whole, including a list.
            if (field.Type == TType.Map)
            {
              // A map with a zero count still yields an empty, non-null dictionary, and its flag
              // is raised. A later Write then sends an empty map rather than leaving the field
              // out.
              Dictionary<byte, int> _c1 = new Dictionary<byte, int>();
              // Only the count from the map header is used. Each entry is then read as a byte key
              // followed by an I32 value.
              TMap _h2 = iprot.ReadMapBegin();
              // Loops exactly the header's count. With a count of 3, three key-value pairs are
              // consumed, whatever follows them.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                byte _k4;
                int _v5;
                // Key before value: the order must match Write, which sends the byte first and the
                // I32 second.
                _k4 = iprot.ReadByte();
                _v5 = iprot.ReadI32();
                // The indexer overwrites on a repeated key. Entries (3,10) then (3,20) leave
                // {3:20}, so the dictionary can hold fewer entries than the header's count.
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              // Assigned only after ReadMapEnd, so the property never holds a half-filled map.
              DecalIds = _c1;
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
      oprot.WriteStructBegin(new TStruct("CSSetVipDecalMsg"));
      // An empty dictionary passes both tests and is written with a count of 0. A null one is left
      // out.
      if (DecalIds != null && __isset.decalIds)
      {
        oprot.WriteFieldBegin(new TField("decalIds", TType.Map, 1));
        // The count comes from Dictionary.Count, so it always matches the number of pairs the loop
        // below writes.
        oprot.WriteMapBegin(new TMap(TType.Byte, TType.I32, DecalIds.Count));
        // Dictionary enumeration order is not specified, so the receiver must not rely on the
        // order of entries. The dictionary must not change during Write, because modifying it
        // inside the foreach throws InvalidOperationException.
        foreach (byte _e1 in DecalIds.Keys)
        {
          oprot.WriteByte(_e1);
          // Each value is looked up by the key being enumerated, so every pair is written as byte
          // then I32.
          oprot.WriteI32(DecalIds[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSetVipDecalMsg(");
      sb.Append("DecalIds: ");
      // Append(object) calls the dictionary's inherited ToString, which gives its type name rather
      // than its entries. A null map appends nothing.
      sb.Append(DecalIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 16-bit switch value at id 1.
  /// </summary>
  [Serializable]
  public class CSSettingsMsg : TBase
  {
    /// <summary>
    /// A short holds -32768 to 32767 and starts at 0. Only the flag shows whether 0 was set.
    /// </summary>
    private short _charSwitch;

    public short CharSwitch
    {
      get { return _charSwitch; }
      set { __isset.charSwitch = true; _charSwitch = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charSwitch;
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
            // Only I16 is accepted at id 1. Any other type is skipped, and CharSwitch keeps its
            // earlier value.
            if (field.Type == TType.I16)
              CharSwitch = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("CSSettingsMsg"));
      // Writes the short whenever flagged, including negative values, which pass through
      // unchanged.
      if (__isset.charSwitch)
      {
        oprot.WriteFieldBegin(new TField("charSwitch", TType.I16, 1));
        oprot.WriteI16(CharSwitch);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSettingsMsg(");
      sb.Append("CharSwitch: ");
      // Prints the signed decimal value, for example "CharSwitch: -1".
      sb.Append(CharSwitch);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 32-bit course id at id 1.
  /// </summary>
  [Serializable]
  public class CSShelveCourseTaskMsg : TBase
  {
    /// <summary>
    /// Starts at 0 and is sent only when flagged.
    /// </summary>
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
            // I32 only. An I64 at id 1 is skipped and not narrowed.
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
      oprot.WriteStructBegin(new TStruct("CSShelveCourseTaskMsg"));
      // An unset CourseId yields an empty struct on the wire.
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
      StringBuilder sb = new StringBuilder("CSShelveCourseTaskMsg(");
      sb.Append("CourseId: ");
      sb.Append(CourseId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with up to three fields: a name string (1), a 64-bit character id (2) and a 16-bit
  /// value (3). Each can be sent or left out on its own.
  /// </summary>
  [Serializable]
  public class CSShowBusinessCardInfoMsg : TBase
  {
    /// <summary>
    /// Null until set. It is the only field of the three that Write also tests for null.
    /// </summary>
    private string _findPlayName;
    private long _friendCharId;
    /// <summary>
    /// A short from -32768 to 32767, starting at 0.
    /// </summary>
    private short _tid;

    public string FindPlayName
    {
      get { return _findPlayName; }
      set { __isset.findPlayName = true; _findPlayName = value; }
    }

    public long FriendCharId
    {
      get { return _friendCharId; }
      set { __isset.friendCharId = true; _friendCharId = value; }
    }

    public short Tid
    {
      get { return _tid; }
      set { __isset.tid = true; _tid = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool findPlayName;
      public bool friendCharId;
      public bool tid;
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
            // Only String is accepted at id 1. Any other type is skipped, and FindPlayName is left
            // as it was.
            if (field.Type == TType.String)
              FindPlayName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Only I64 is accepted at id 2.
            if (field.Type == TType.I64)
              FriendCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // Only I16 is accepted at id 3. An I32 at that id is skipped.
            if (field.Type == TType.I16)
              Tid = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("CSShowBusinessCardInfoMsg"));
      // Sent only when FindPlayName is flagged and non-null. An empty name is still sent.
      if (FindPlayName != null && __isset.findPlayName)
      {
        oprot.WriteFieldBegin(new TField("findPlayName", TType.String, 1));
        oprot.WriteString(FindPlayName);
        oprot.WriteFieldEnd();
      }
      // The two numeric fields below depend only on their flags, so a flagged 0 is sent.
      if (__isset.friendCharId)
      {
        oprot.WriteFieldBegin(new TField("friendCharId", TType.I64, 2));
        oprot.WriteI64(FriendCharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.tid)
      {
        oprot.WriteFieldBegin(new TField("tid", TType.I16, 3));
        oprot.WriteI16(Tid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSShowBusinessCardInfoMsg(");
      sb.Append("FindPlayName: ");
      // A null name adds nothing, so the output may read "FindPlayName: ,FriendCharId: 42,Tid: 0".
      sb.Append(FindPlayName);
      sb.Append(",FriendCharId: ");
      sb.Append(FriendCharId);
      sb.Append(",Tid: ");
      sb.Append(Tid);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Every field read with it is discarded.
  /// </summary>
  [Serializable]
  public class CSShowFinishMsg : TBase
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
      // Writes only the frame and the Stop marker.
      oprot.WriteStructBegin(new TStruct("CSShowFinishMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSShowFinishMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 64-bit mail id at id 1.
  /// </summary>
  [Serializable]
  public class CSShowMailInfoMsg : TBase
  {
    /// <summary>
    /// Starts at 0 and is sent only when its flag is raised.
    /// </summary>
    private long _mailId;

    public long MailId
    {
      get { return _mailId; }
      set { __isset.mailId = true; _mailId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool mailId;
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
            // Takes the value only as I64. When id 1 repeats, the last one read wins.
            if (field.Type == TType.I64)
              MailId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSShowMailInfoMsg"));
      // Left out when unset, and the struct then holds only the Stop marker.
      if (__isset.mailId)
      {
        oprot.WriteFieldBegin(new TField("mailId", TType.I64, 1));
        oprot.WriteI64(MailId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSShowMailInfoMsg(");
      sb.Append("MailId: ");
      sb.Append(MailId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Read skips all input up to Stop, and Write emits none.
  /// </summary>
  [Serializable]
  public class CSSignInAwardsMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSSignInAwardsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSignInAwardsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one byte-sized day index at id 1.
  /// </summary>
  [Serializable]
  public class CSSignInMsg : TBase
  {
    /// <summary>
    /// Holds 0 to 255 and starts at 0, so an unset index and day 0 differ only in the flag.
    /// </summary>
    private byte _dayIndex;

    public byte DayIndex
    {
      get { return _dayIndex; }
      set { __isset.dayIndex = true; _dayIndex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool dayIndex;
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
            // Only the Byte type is accepted. A wider integer at id 1 is skipped, so indexes above
            // 255 cannot arrive here.
            if (field.Type == TType.Byte)
              DayIndex = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSSignInMsg"));
      // Sends one byte at id 1 whenever flagged.
      if (__isset.dayIndex)
      {
        oprot.WriteFieldBegin(new TField("dayIndex", TType.Byte, 1));
        oprot.WriteByte(DayIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSignInMsg(");
      sb.Append("DayIndex: ");
      sb.Append(DayIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one byte-sized seat id at id 1.
  /// </summary>
  [Serializable]
  public class CSSitDownMsg : TBase
  {
    /// <summary>
    /// Range 0 to 255, starting at 0. Whether 0 is sent depends on the flag alone.
    /// </summary>
    private byte _seatId;

    public byte SeatId
    {
      get { return _seatId; }
      set { __isset.seatId = true; _seatId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool seatId;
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
            // Byte only. Any other type at id 1 is skipped, and SeatId keeps its prior value.
            if (field.Type == TType.Byte)
              SeatId = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSSitDownMsg"));
      // An unset SeatId is left out, so the receiver keeps 0 with its flag false.
      if (__isset.seatId)
      {
        oprot.WriteFieldBegin(new TField("seatId", TType.Byte, 1));
        oprot.WriteByte(SeatId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSitDownMsg(");
      sb.Append("SeatId: ");
      sb.Append(SeatId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with a 32-bit item id at id 1 and a byte count at id 2.
  /// </summary>
  [Serializable]
  public class CSSlotDoDrawMsg : TBase
  {
    private int _itemId;
    /// <summary>
    /// One byte, so the count ranges from 0 to 255 and starts at 0.
    /// </summary>
    private byte _times;

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public byte Times
    {
      get { return _times; }
      set { __isset.times = true; _times = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemId;
      public bool times;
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
            // I32 only at id 1. An I64 there is skipped.
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Byte only at id 2. An I32 sent there is skipped, and Times is left unchanged.
            if (field.Type == TType.Byte)
              Times = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSSlotDoDrawMsg"));
      // The two fields are gated separately, so Times can be sent without ItemId and the other way
      // round.
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 1));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      // Writes the byte whenever flagged, including a 0 count.
      if (__isset.times)
      {
        oprot.WriteFieldBegin(new TField("times", TType.Byte, 2));
        oprot.WriteByte(Times);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSlotDoDrawMsg(");
      sb.Append("ItemId: ");
      sb.Append(ItemId);
      sb.Append(",Times: ");
      sb.Append(Times);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Its body is skipped on read.
  /// </summary>
  [Serializable]
  public class CSSlotPrizePoolMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSSlotPrizePoolMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSlotPrizePoolMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Read drops whatever the stream holds up to Stop.
  /// </summary>
  [Serializable]
  public class CSSohaOrderSuccessMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSSohaOrderSuccessMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSohaOrderSuccessMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 64-bit character id at id 1.
  /// </summary>
  [Serializable]
  public class CSSpecialDaysMsg : TBase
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
            // I64 only. Any other type at id 1 is skipped without changing CharId or its flag.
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
      oprot.WriteStructBegin(new TStruct("CSSpecialDaysMsg"));
      // Written only when flagged. A CharId of 0 that was set explicitly is still sent.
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
      StringBuilder sb = new StringBuilder("CSSpecialDaysMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Write sends only the frame and Stop.
  /// </summary>
  [Serializable]
  public class CSStandUpMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSStandUpMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSStandUpMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Read consumes and discards any fields sent with it.
  /// </summary>
  [Serializable]
  public class CSSyncCourseTaskProcessMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSSyncCourseTaskProcessMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSyncCourseTaskProcessMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with a 16-bit duration (id 1) and four nested input records (ids 2 to 5). Each record
  /// is read and written by its own type, and any combination of the five can be sent.
  /// </summary>
  [Serializable]
  public class CSSyncDanceInfoMsg : TBase
  {
    /// <summary>
    /// A short, so the duration ranges from -32768 to 32767. It is sent whenever flagged.
    /// </summary>
    private short _duringTime;
    /// <summary>
    /// The four record fields are each null until set, and each is written only when flagged and
    /// non-null.
    /// </summary>
    private DynamicInput _dynamicInput;
    private LoversDynInput _loversDynInput;
    private LoversTrdInput _loversTrdInput;
    private TraditionalInput _traditionalInput;

    public short DuringTime
    {
      get { return _duringTime; }
      set { __isset.duringTime = true; _duringTime = value; }
    }

    public DynamicInput DynamicInput
    {
      get { return _dynamicInput; }
      set { __isset.dynamicInput = true; _dynamicInput = value; }
    }

    public LoversDynInput LoversDynInput
    {
      get { return _loversDynInput; }
      set { __isset.loversDynInput = true; _loversDynInput = value; }
    }

    public LoversTrdInput LoversTrdInput
    {
      get { return _loversTrdInput; }
      set { __isset.loversTrdInput = true; _loversTrdInput = value; }
    }

    public TraditionalInput TraditionalInput
    {
      get { return _traditionalInput; }
      set { __isset.traditionalInput = true; _traditionalInput = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool duringTime;
      public bool dynamicInput;
      public bool loversDynInput;
      public bool loversTrdInput;
      public bool traditionalInput;
    }

    /// <summary>
    /// Each nested record is read into a new instance. A record that appears twice replaces the
    /// earlier one instead of merging with it.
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
            // I16 only at id 1. Any other type is skipped.
            if (field.Type == TType.I16)
              DuringTime = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The braces around each branch give every _s1 its own scope. That scope is what lets
            // the same local name be declared in several case sections of one switch.
            if (field.Type == TType.Struct)
            {
              // A fresh DynamicInput is filled by its own Read, which consumes everything up to
              // that record's Stop marker.
              DynamicInput _s1 = new DynamicInput();
              _s1.Read(iprot);
              // The property assignment raises __isset.dynamicInput, so Write sends the record
              // back out.
              DynamicInput = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // Same pattern for id 3: Struct only, with a new instance read in full before it is
            // assigned.
            if (field.Type == TType.Struct)
            {
              LoversDynInput _s1 = new LoversDynInput();
              _s1.Read(iprot);
              LoversDynInput = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            // Id 4 follows the same pattern. A non-Struct type there is skipped whole.
            if (field.Type == TType.Struct)
            {
              LoversTrdInput _s1 = new LoversTrdInput();
              _s1.Read(iprot);
              LoversTrdInput = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            // Id 5 follows the same pattern as the other three records.
            if (field.Type == TType.Struct)
            {
              TraditionalInput _s1 = new TraditionalInput();
              _s1.Read(iprot);
              TraditionalInput = _s1;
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
      oprot.WriteStructBegin(new TStruct("CSSyncDanceInfoMsg"));
      // DuringTime needs only its flag. The four records below each also need a non-null value.
      if (__isset.duringTime)
      {
        oprot.WriteFieldBegin(new TField("duringTime", TType.I16, 1));
        oprot.WriteI16(DuringTime);
        oprot.WriteFieldEnd();
      }
      // Each record writes its own struct frame and Stop marker inside this field, between
      // WriteFieldBegin and WriteFieldEnd.
      if (DynamicInput != null && __isset.dynamicInput)
      {
        oprot.WriteFieldBegin(new TField("dynamicInput", TType.Struct, 2));
        DynamicInput.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LoversDynInput != null && __isset.loversDynInput)
      {
        oprot.WriteFieldBegin(new TField("loversDynInput", TType.Struct, 3));
        LoversDynInput.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LoversTrdInput != null && __isset.loversTrdInput)
      {
        oprot.WriteFieldBegin(new TField("loversTrdInput", TType.Struct, 4));
        LoversTrdInput.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The last record at id 5. Leaving all four records out sends only DuringTime, if it is
      // flagged.
      if (TraditionalInput != null && __isset.traditionalInput)
      {
        oprot.WriteFieldBegin(new TField("traditionalInput", TType.Struct, 5));
        TraditionalInput.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSSyncDanceInfoMsg(");
      sb.Append("DuringTime: ");
      sb.Append(DuringTime);
      sb.Append(",DynamicInput: ");
      // A null record shows as "<null>", and a set one shows its own ToString, nested inside this
      // message's parentheses.
      sb.Append(DynamicInput == null ? "<null>" : DynamicInput.ToString());
      sb.Append(",LoversDynInput: ");
      sb.Append(LoversDynInput == null ? "<null>" : LoversDynInput.ToString());
      sb.Append(",LoversTrdInput: ");
      sb.Append(LoversTrdInput == null ? "<null>" : LoversTrdInput.ToString());
      sb.Append(",TraditionalInput: ");
      sb.Append(TraditionalInput == null ? "<null>" : TraditionalInput.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Read skips everything it is given.
  /// </summary>
  [Serializable]
  public class CSTakeCharAndPopularityRewardsMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSTakeCharAndPopularityRewardsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSTakeCharAndPopularityRewardsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one byte-sized type code at id 1.
  /// </summary>
  [Serializable]
  public class CSTakeGuildRewardMsg : TBase
  {
    /// <summary>
    /// Range 0 to 255, starting at 0. Only the flag tells a set 0 from an unset value.
    /// </summary>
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
            // Byte only. A wider integer at id 1 is skipped.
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
      oprot.WriteStructBegin(new TStruct("CSTakeGuildRewardMsg"));
      // Sends one byte whenever flagged.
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
      StringBuilder sb = new StringBuilder("CSTakeGuildRewardMsg(");
      sb.Append("Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. The name written by Write is the class name exactly as spelled.
  /// </summary>
  [Serializable]
  public class CSTakePowerRewradMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSTakePowerRewradMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSTakePowerRewradMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 32-bit ring id at id 1.
  /// </summary>
  [Serializable]
  public class CSTakeRingMsg : TBase
  {
    private int _ringId;

    public int RingId
    {
      get { return _ringId; }
      set { __isset.ringId = true; _ringId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool ringId;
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
            // I32 only. Any other wire type at id 1 is skipped, and RingId stays as it was.
            if (field.Type == TType.I32)
              RingId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSTakeRingMsg"));
      // Left out when unset, and the struct then holds only Stop.
      if (__isset.ringId)
      {
        oprot.WriteFieldBegin(new TField("ringId", TType.I32, 1));
        oprot.WriteI32(RingId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSTakeRingMsg(");
      sb.Append("RingId: ");
      sb.Append(RingId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Read and Write carry nothing beyond the frame.
  /// </summary>
  [Serializable]
  public class CSTakeSlotPrizeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSTakeSlotPrizeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSTakeSlotPrizeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with two strings. Pswd comes first at id 1 and UserName second at id 2, in name order.
  /// </summary>
  [Serializable]
  public class CSTempUserBindMsg : TBase
  {
    /// <summary>
    /// Both strings are null until set. Each is sent only when flagged and non-null, so either can
    /// be sent alone.
    /// </summary>
    private string _pswd;
    private string _userName;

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
            // Id 1 maps to Pswd and id 2 to UserName. A sender that swaps them swaps the values,
            // because both use the String type and nothing else tells them apart.
            if (field.Type == TType.String)
              Pswd = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
      oprot.WriteStructBegin(new TStruct("CSTempUserBindMsg"));
      // Both tests must pass. An empty Pswd is sent as an empty string.
      if (Pswd != null && __isset.pswd)
      {
        oprot.WriteFieldBegin(new TField("pswd", TType.String, 1));
        oprot.WriteString(Pswd);
        oprot.WriteFieldEnd();
      }
      // The same null and flag tests apply to UserName at id 2.
      if (UserName != null && __isset.userName)
      {
        oprot.WriteFieldBegin(new TField("userName", TType.String, 2));
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSTempUserBindMsg(");
      sb.Append("Pswd: ");
      // Both strings are written into the text as they are. A null one adds nothing.
      sb.Append(Pswd);
      sb.Append(",UserName: ");
      sb.Append(UserName);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with a 64-bit character id at id 1 and a 32-bit position value at id 2.
  /// </summary>
  [Serializable]
  public class CSTouchFriendMsg : TBase
  {
    /// <summary>
    /// Starts at 0 and is sent only when flagged.
    /// </summary>
    private long _charid;
    /// <summary>
    /// A 32-bit value starting at 0. Negative values pass through Write and Read unchanged.
    /// </summary>
    private int _touchPosition;

    public long Charid
    {
      get { return _charid; }
      set { __isset.charid = true; _charid = value; }
    }

    public int TouchPosition
    {
      get { return _touchPosition; }
      set { __isset.touchPosition = true; _touchPosition = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charid;
      public bool touchPosition;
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
            // Only I64 is accepted at id 1.
            if (field.Type == TType.I64)
              Charid = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Only I32 is accepted at id 2. An I64 at that id is skipped, not narrowed.
            if (field.Type == TType.I32)
              TouchPosition = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSTouchFriendMsg"));
      // Each of the two fields is gated on its own flag.
      if (__isset.charid)
      {
        oprot.WriteFieldBegin(new TField("charid", TType.I64, 1));
        oprot.WriteI64(Charid);
        oprot.WriteFieldEnd();
      }
      if (__isset.touchPosition)
      {
        oprot.WriteFieldBegin(new TField("touchPosition", TType.I32, 2));
        oprot.WriteI32(TouchPosition);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSTouchFriendMsg(");
      sb.Append("Charid: ");
      sb.Append(Charid);
      sb.Append(",TouchPosition: ");
      sb.Append(TouchPosition);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 64-bit character id at id 1.
  /// </summary>
  [Serializable]
  public class CSTouchRecordsMsg : TBase
  {
    private long _charid;

    public long Charid
    {
      get { return _charid; }
      set { __isset.charid = true; _charid = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charid;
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
            // I64 only. A repeated id 1 leaves the last value read.
            if (field.Type == TType.I64)
              Charid = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSTouchRecordsMsg"));
      // Written only when flagged, whatever the value.
      if (__isset.charid)
      {
        oprot.WriteFieldBegin(new TField("charid", TType.I64, 1));
        oprot.WriteI64(Charid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSTouchRecordsMsg(");
      sb.Append("Charid: ");
      sb.Append(Charid);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 64-bit character id at id 1.
  /// </summary>
  [Serializable]
  public class CSTransferDegreeMsg : TBase
  {
    private long _transferCharId;

    public long TransferCharId
    {
      get { return _transferCharId; }
      set { __isset.transferCharId = true; _transferCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool transferCharId;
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
            // I64 only. Any other type at id 1 is skipped, so TransferCharId keeps its earlier
            // value and flag.
            if (field.Type == TType.I64)
              TransferCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSTransferDegreeMsg"));
      // An unset TransferCharId yields an empty struct, and the receiver's value stays 0 with its
      // flag false.
      if (__isset.transferCharId)
      {
        oprot.WriteFieldBegin(new TField("transferCharId", TType.I64, 1));
        oprot.WriteI64(TransferCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSTransferDegreeMsg(");
      sb.Append("TransferCharId: ");
      sb.Append(TransferCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with two doubles and a string. In id order the location string (2) sits between
  /// latitude (1) and longitude (3).
  /// </summary>
  [Serializable]
  public class CSUpdateGeoInfoMsg : TBase
  {
    /// <summary>
    /// Both coordinates are doubles that start at 0.0. Each is sent whenever flagged, so an
    /// explicit 0.0 is sent and an unset one is not.
    /// </summary>
    private double _latitude;
    private string _location;
    private double _longitude;

    public double Latitude
    {
      get { return _latitude; }
      set { __isset.latitude = true; _latitude = value; }
    }

    public string Location
    {
      get { return _location; }
      set { __isset.location = true; _location = value; }
    }

    public double Longitude
    {
      get { return _longitude; }
      set { __isset.longitude = true; _longitude = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool latitude;
      public bool location;
      public bool longitude;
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
            // Double only at id 1. An integer type there is skipped rather than converted.
            if (field.Type == TType.Double)
              Latitude = iprot.ReadDouble();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // String only at id 2. Location stays null if no String arrives there.
            if (field.Type == TType.String)
              Location = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // Double only at id 3. Latitude and Longitude share a type, so only their ids keep
            // them apart.
            if (field.Type == TType.Double)
              Longitude = iprot.ReadDouble();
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
      oprot.WriteStructBegin(new TStruct("CSUpdateGeoInfoMsg"));
      // The doubles need only their flags. NaN or infinity, if set, are written like any other
      // value.
      if (__isset.latitude)
      {
        oprot.WriteFieldBegin(new TField("latitude", TType.Double, 1));
        oprot.WriteDouble(Latitude);
        oprot.WriteFieldEnd();
      }
      // Location is sent only when flagged and non-null.
      if (Location != null && __isset.location)
      {
        oprot.WriteFieldBegin(new TField("location", TType.String, 2));
        oprot.WriteString(Location);
        oprot.WriteFieldEnd();
      }
      if (__isset.longitude)
      {
        oprot.WriteFieldBegin(new TField("longitude", TType.Double, 3));
        oprot.WriteDouble(Longitude);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSUpdateGeoInfoMsg(");
      sb.Append("Latitude: ");
      // StringBuilder.Append(double) formats with the current culture, so the decimal separator
      // may be a comma, as in "Latitude: 31,5", depending on the machine.
      sb.Append(Latitude);
      sb.Append(",Location: ");
      sb.Append(Location);
      sb.Append(",Longitude: ");
      sb.Append(Longitude);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Any body is skipped on read.
  /// </summary>
  [Serializable]
  public class CSUpdateMusicRankMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSUpdateMusicRankMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSUpdateMusicRankMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one code string at id 1.
  /// </summary>
  [Serializable]
  public class CSUseActiveCodeMsg : TBase
  {
    private string _code;

    public string Code
    {
      get { return _code; }
      set { __isset.code = true; _code = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool code;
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
            // String only at id 1. When it repeats, the last one read wins.
            if (field.Type == TType.String)
              Code = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSUseActiveCodeMsg"));
      // Sent only when Code is flagged and non-null. An empty code is sent as an empty string.
      if (Code != null && __isset.code)
      {
        oprot.WriteFieldBegin(new TField("code", TType.String, 1));
        oprot.WriteString(Code);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSUseActiveCodeMsg(");
      sb.Append("Code: ");
      sb.Append(Code);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 32-bit item id at id 1.
  /// </summary>
  [Serializable]
  public class CSUseItemConditionMsg : TBase
  {
    private int _itemId;

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemId;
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
            // I32 only. Any other type at id 1 is skipped, and ItemId stays as before.
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSUseItemConditionMsg"));
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 1));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSUseItemConditionMsg(");
      sb.Append("ItemId: ");
      sb.Append(ItemId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with a 32-bit count (1), a 64-bit instance id (2) and a list of 64-bit character ids
  /// (3).
  /// </summary>
  [Serializable]
  public class CSUseItemMsg : TBase
  {
    /// <summary>
    /// Starts at 0. Only the flag decides whether a 0 count is sent.
    /// </summary>
    private int _count;
    private long _instanceId;
    /// <summary>
    /// Null until set. Read always builds a new list and does not append to one already held.
    /// </summary>
    private List<long> _targetCharIds;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public long InstanceId
    {
      get { return _instanceId; }
      set { __isset.instanceId = true; _instanceId = value; }
    }

    public List<long> TargetCharIds
    {
      get { return _targetCharIds; }
      // The setter stores the caller's list reference itself. Later changes to that list show up
      // in the next Write.
      set { __isset.targetCharIds = true; _targetCharIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool instanceId;
      public bool targetCharIds;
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
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              InstanceId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // Only the outer List type is tested here. A Set or Map at id 3 is skipped whole.
            if (field.Type == TType.List)
            {
              // A list header with a count of 0 still yields an empty, non-null list and raises
              // the flag. A later Write then sends an empty list rather than leaving it out.
              List<long> _c1 = new List<long>();
              // The loop below reads exactly the number of elements the header gives, each one as
              // an I64.
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Order is kept and repeats are kept, so [5, 5, 7] reads back as three elements in
                // that order.
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              // Assigned only after ReadListEnd, so the property never holds a partly read list.
              TargetCharIds = _c1;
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
      oprot.WriteStructBegin(new TStruct("CSUseItemMsg"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId)
      {
        oprot.WriteFieldBegin(new TField("instanceId", TType.I64, 2));
        oprot.WriteI64(InstanceId);
        oprot.WriteFieldEnd();
      }
      // An empty list passes both tests and is sent with a count of 0. A null list is left out.
      if (TargetCharIds != null && __isset.targetCharIds)
      {
        oprot.WriteFieldBegin(new TField("targetCharIds", TType.List, 3));
        // The count comes from List.Count, so it always matches the number of elements the loop
        // writes.
        oprot.WriteListBegin(new TList(TType.I64, TargetCharIds.Count));
        // Elements go out in list order. Changing the list while this loop runs throws
        // InvalidOperationException.
        foreach (long _e1 in TargetCharIds)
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
      StringBuilder sb = new StringBuilder("CSUseItemMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(",TargetCharIds: ");
      // Append(object) calls the list's inherited ToString, which gives its type name and not its
      // elements. A null list appends nothing.
      sb.Append(TargetCharIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Read discards every field, and Write sends only the frame.
  /// </summary>
  [Serializable]
  public class CSUseSMSInviteCodeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSUseSMSInviteCodeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSUseSMSInviteCodeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with thirteen fields in name order: ten strings, a bool at id 11, a 16-bit value at id
  /// 12, and a last string at id 13. Each field is sent or left out on its own flag, and the
  /// strings also on a null test.
  /// </summary>
  [Serializable]
  public class CSUserPasswdMsg : TBase
  {
    private string _device;
    private string _deviceId;
    private string _deviceMode;
    private string _deviceType;
    private string _deviceVersion;
    private string _fVal;
    private string _gsId;
    private string _macId;
    private string _name;
    private string _passwd;
    /// <summary>
    /// Starts false. A flagged false is sent as false, while an unset Reconnect is left out.
    /// </summary>
    private bool _reconnect;
    /// <summary>
    /// A short, so the value ranges from -32768 to 32767. It is sent whenever flagged.
    /// </summary>
    private short _resourceVersion;
    private string _version;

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

    public string FVal
    {
      get { return _fVal; }
      set { __isset.fVal = true; _fVal = value; }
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

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public string Passwd
    {
      get { return _passwd; }
      set { __isset.passwd = true; _passwd = value; }
    }

    public bool Reconnect
    {
      get { return _reconnect; }
      // Any bool assigned raises the flag, so setting false makes Write send the field.
      set { __isset.reconnect = true; _reconnect = value; }
    }

    public short ResourceVersion
    {
      get { return _resourceVersion; }
      set { __isset.resourceVersion = true; _resourceVersion = value; }
    }

    public string Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    /// <summary>
    /// Thirteen flags, all false in a new instance. Only setters and Read raise them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool device;
      public bool deviceId;
      public bool deviceMode;
      public bool deviceType;
      public bool deviceVersion;
      public bool fVal;
      public bool gsId;
      public bool macId;
      public bool name;
      public bool passwd;
      public bool reconnect;
      public bool resourceVersion;
      public bool version;
    }

    /// <summary>
    /// Ids 1 to 10 and 13 must arrive as String, id 11 as Bool and id 12 as I16. A wrong type at
    /// any id is skipped without disturbing the other fields.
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
            if (field.Type == TType.String)
              Device = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              DeviceId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              DeviceMode = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              DeviceType = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              DeviceVersion = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              FVal = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.String)
              GsId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.String)
              MacId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.String)
              Passwd = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            // Bool only at id 11. An integer 0 or 1 sent there is skipped, not treated as a bool.
            if (field.Type == TType.Bool)
              Reconnect = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            // I16 only at id 12. An I32 at that id is skipped.
            if (field.Type == TType.I16)
              ResourceVersion = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            // Id 13 is a String even though id 12 holds a number, so the two must not be mixed up
            // by the sender.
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
      oprot.WriteStructBegin(new TStruct("CSUserPasswdMsg"));
      // The ten strings before id 11 each need a raised flag and a non-null value. An empty string
      // passes and is sent.
      if (Device != null && __isset.device)
      {
        oprot.WriteFieldBegin(new TField("device", TType.String, 1));
        oprot.WriteString(Device);
        oprot.WriteFieldEnd();
      }
      if (DeviceId != null && __isset.deviceId)
      {
        oprot.WriteFieldBegin(new TField("deviceId", TType.String, 2));
        oprot.WriteString(DeviceId);
        oprot.WriteFieldEnd();
      }
      if (DeviceMode != null && __isset.deviceMode)
      {
        oprot.WriteFieldBegin(new TField("deviceMode", TType.String, 3));
        oprot.WriteString(DeviceMode);
        oprot.WriteFieldEnd();
      }
      if (DeviceType != null && __isset.deviceType)
      {
        oprot.WriteFieldBegin(new TField("deviceType", TType.String, 4));
        oprot.WriteString(DeviceType);
        oprot.WriteFieldEnd();
      }
      if (DeviceVersion != null && __isset.deviceVersion)
      {
        oprot.WriteFieldBegin(new TField("deviceVersion", TType.String, 5));
        oprot.WriteString(DeviceVersion);
        oprot.WriteFieldEnd();
      }
      if (FVal != null && __isset.fVal)
      {
        oprot.WriteFieldBegin(new TField("fVal", TType.String, 6));
        oprot.WriteString(FVal);
        oprot.WriteFieldEnd();
      }
      if (GsId != null && __isset.gsId)
      {
        oprot.WriteFieldBegin(new TField("gsId", TType.String, 7));
        oprot.WriteString(GsId);
        oprot.WriteFieldEnd();
      }
      if (MacId != null && __isset.macId)
      {
        oprot.WriteFieldBegin(new TField("macId", TType.String, 8));
        oprot.WriteString(MacId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 9));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Passwd != null && __isset.passwd)
      {
        oprot.WriteFieldBegin(new TField("passwd", TType.String, 10));
        oprot.WriteString(Passwd);
        oprot.WriteFieldEnd();
      }
      // The bool needs only its flag, so a flagged false goes on the wire.
      if (__isset.reconnect)
      {
        oprot.WriteFieldBegin(new TField("reconnect", TType.Bool, 11));
        oprot.WriteBool(Reconnect);
        oprot.WriteFieldEnd();
      }
      // Sent whenever flagged, including 0 or a negative value.
      if (__isset.resourceVersion)
      {
        oprot.WriteFieldBegin(new TField("resourceVersion", TType.I16, 12));
        oprot.WriteI16(ResourceVersion);
        oprot.WriteFieldEnd();
      }
      // The last field, id 13, follows the same null and flag rule as the other strings.
      if (Version != null && __isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.String, 13));
        oprot.WriteString(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSUserPasswdMsg(");
      sb.Append("Device: ");
      sb.Append(Device);
      sb.Append(",DeviceId: ");
      sb.Append(DeviceId);
      sb.Append(",DeviceMode: ");
      sb.Append(DeviceMode);
      sb.Append(",DeviceType: ");
      sb.Append(DeviceType);
      sb.Append(",DeviceVersion: ");
      sb.Append(DeviceVersion);
      sb.Append(",FVal: ");
      sb.Append(FVal);
      sb.Append(",GsId: ");
      sb.Append(GsId);
      sb.Append(",MacId: ");
      sb.Append(MacId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Passwd: ");
      sb.Append(Passwd);
      sb.Append(",Reconnect: ");
      // Append(bool) gives "True" or "False", and an unset Reconnect shows as "False".
      sb.Append(Reconnect);
      sb.Append(",ResourceVersion: ");
      sb.Append(ResourceVersion);
      sb.Append(",Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one byte-sized id at id 1.
  /// </summary>
  [Serializable]
  public class CSVipGetLevelPrizeMsg : TBase
  {
    private byte _id;

    public byte Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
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
            // Byte only. An I32 at id 1 is skipped, so a sender must use the Byte type for this
            // class, unlike CSVipGetPrizeInfoMsg, whose Id is an I32.
            if (field.Type == TType.Byte)
              Id = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSVipGetLevelPrizeMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.Byte, 1));
        oprot.WriteByte(Id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSVipGetLevelPrizeMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 32-bit id at id 1. Another class here has an Id of the same name that is a
  /// byte, so the wire type must match each class.
  /// </summary>
  [Serializable]
  public class CSVipGetPrizeInfoMsg : TBase
  {
    private int _id;

    public int Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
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
            // I32 only. A Byte at id 1 is skipped, and Id stays as it was.
            if (field.Type == TType.I32)
              Id = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSVipGetPrizeInfoMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I32, 1));
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSVipGetPrizeInfoMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Read skips all input up to Stop.
  /// </summary>
  [Serializable]
  public class CSVipGetRedPrizeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSVipGetRedPrizeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSVipGetRedPrizeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one byte-sized id at id 1, laid out the same as CSVipGetLevelPrizeMsg.
  /// </summary>
  [Serializable]
  public class CSVipLevelPrizeMsg : TBase
  {
    private byte _id;

    public byte Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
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
            // Byte only at id 1. Values range from 0 to 255.
            if (field.Type == TType.Byte)
              Id = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSVipLevelPrizeMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.Byte, 1));
        oprot.WriteByte(Id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSVipLevelPrizeMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Write sends only the frame and Stop.
  /// </summary>
  [Serializable]
  public class CSVipQueryActivityTaskMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSVipQueryActivityTaskMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSVipQueryActivityTaskMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with one 32-bit id at id 1, accepted only as I32.
  /// </summary>
  [Serializable]
  public class CSVipQueryPrizeInfoMsg : TBase
  {
    private int _id;

    public int Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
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
            if (field.Type == TType.I32)
              Id = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSVipQueryPrizeInfoMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I32, 1));
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSVipQueryPrizeInfoMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. Any body sent with it is discarded on read.
  /// </summary>
  [Serializable]
  public class CSVipQueryRedPrizeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSVipQueryRedPrizeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSVipQueryRedPrizeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with two 16-bit amounts, GuestDiamond at id 1 and WitnessDiamond at id 2.
  /// </summary>
  [Serializable]
  public class CSWeddingThankMsg : TBase
  {
    /// <summary>
    /// Both are shorts from -32768 to 32767 and start at 0. Each is sent whenever flagged, with no
    /// check on sign.
    /// </summary>
    private short _guestDiamond;
    private short _witnessDiamond;

    public short GuestDiamond
    {
      get { return _guestDiamond; }
      set { __isset.guestDiamond = true; _guestDiamond = value; }
    }

    public short WitnessDiamond
    {
      get { return _witnessDiamond; }
      set { __isset.witnessDiamond = true; _witnessDiamond = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool guestDiamond;
      public bool witnessDiamond;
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
            // I16 only at id 1. An I32 there is skipped rather than narrowed.
            if (field.Type == TType.I16)
              GuestDiamond = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // I16 only at id 2. Both ids share a type, so only the id keeps the two amounts apart.
            if (field.Type == TType.I16)
              WitnessDiamond = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("CSWeddingThankMsg"));
      // Each amount is gated on its own flag, so a flagged 0 is sent.
      if (__isset.guestDiamond)
      {
        oprot.WriteFieldBegin(new TField("guestDiamond", TType.I16, 1));
        oprot.WriteI16(GuestDiamond);
        oprot.WriteFieldEnd();
      }
      if (__isset.witnessDiamond)
      {
        oprot.WriteFieldBegin(new TField("witnessDiamond", TType.I16, 2));
        oprot.WriteI16(WitnessDiamond);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSWeddingThankMsg(");
      sb.Append("GuestDiamond: ");
      // Prints both signed values, with 0 for any amount never set.
      sb.Append(GuestDiamond);
      sb.Append(",WitnessDiamond: ");
      sb.Append(WitnessDiamond);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with three strings and a 64-bit id: content (1), sound key (2), target character id
  /// (3) and target name (4).
  /// </summary>
  [Serializable]
  public class CSWhisperMsg : TBase
  {
    /// <summary>
    /// The three strings are each null until set, and each is written only when flagged and
    /// non-null.
    /// </summary>
    private string _content;
    private string _soundNameKey;
    /// <summary>
    /// Starts at 0 and is sent whenever flagged, independently of TargetName.
    /// </summary>
    private long _targetCharId;
    private string _targetName;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public string SoundNameKey
    {
      get { return _soundNameKey; }
      set { __isset.soundNameKey = true; _soundNameKey = value; }
    }

    public long TargetCharId
    {
      get { return _targetCharId; }
      set { __isset.targetCharId = true; _targetCharId = value; }
    }

    public string TargetName
    {
      get { return _targetName; }
      set { __isset.targetName = true; _targetName = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool soundNameKey;
      public bool targetCharId;
      public bool targetName;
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
            // Ids 1, 2 and 4 accept only String, and id 3 only I64. A wrong type at one id leaves
            // that field as it was.
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              SoundNameKey = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // I64 only at id 3. An I32 there is skipped.
            if (field.Type == TType.I64)
              TargetCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              TargetName = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSWhisperMsg"));
      // Content, SoundNameKey and TargetName each need their flag and a non-null value, so any of
      // them can be left out on its own.
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (SoundNameKey != null && __isset.soundNameKey)
      {
        oprot.WriteFieldBegin(new TField("soundNameKey", TType.String, 2));
        oprot.WriteString(SoundNameKey);
        oprot.WriteFieldEnd();
      }
      // TargetCharId needs only its flag. It can be sent alongside TargetName, instead of it, or
      // not at all.
      if (__isset.targetCharId)
      {
        oprot.WriteFieldBegin(new TField("targetCharId", TType.I64, 3));
        oprot.WriteI64(TargetCharId);
        oprot.WriteFieldEnd();
      }
      // The last field, id 4, is sent only when flagged and non-null.
      if (TargetName != null && __isset.targetName)
      {
        oprot.WriteFieldBegin(new TField("targetName", TType.String, 4));
        oprot.WriteString(TargetName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSWhisperMsg(");
      sb.Append("Content: ");
      // Null strings add nothing, so a message with only Content set prints as "Content:
      // hi,SoundNameKey: ,TargetCharId: 0,TargetName: ".
      sb.Append(Content);
      sb.Append(",SoundNameKey: ");
      sb.Append(SoundNameKey);
      sb.Append(",TargetCharId: ");
      sb.Append(TargetCharId);
      sb.Append(",TargetName: ");
      sb.Append(TargetName);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Request with no fields. It is the last message in this set.
  /// </summary>
  [Serializable]
  public class CSYearsOfMarriedMsg : TBase
  {
    /// <summary>
    /// Every field read is skipped, so the instance is never changed by reading.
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
      // Writes only the struct frame and the Stop marker.
      oprot.WriteStructBegin(new TStruct("CSYearsOfMarriedMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSYearsOfMarriedMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }
}
