/*
 * Server messages (SC...Msg, R to R) of the game protocol.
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
  /// Defines the server-to-client message bodies, each a struct that moves between typed properties
  /// and a Thrift TProtocol stream. Read loops over field headers until the Stop marker and routes
  /// each field by id to a property setter, so every field that arrives with the expected type also
  /// raises its __isset flag. Write goes the other way: it emits a struct header, then the flagged
  /// fields in ascending id order, then Stop. The __isset struct is the only state shared between a
  /// class's setters and its Write, so properties must be assigned through the setters, or filled
  /// by Read, before Write will send them. Nested structs and list elements are handed to their own
  /// Read and Write on the same protocol, in stream order, and four classes have no fields and only
  /// frame an empty struct.
  /// </summary>
  [Serializable]
  public class SCRandomCharacterMsg : TBase
  {
    /// <summary>
    /// Holds the decoded list, which stays null until Read meets field 1 as a list or a caller
    /// assigns CharInfos.
    /// </summary>
    private List<BusinessCardInfo> _charInfos;

    public List<BusinessCardInfo> CharInfos
    {
      get { return _charInfos; }
      // Raising the flag here is what makes Write send the list; assigning null also raises it,
      // but Write still skips a null list.
      set { __isset.charInfos = true; _charInfos = value; }
    }

    /// <summary>
    /// A public field rather than a property, so the setters' __isset.x = true changes this struct
    /// in place; if a property getter returned it, the assignment would act on a copy and not
    /// compile. A new instance starts with every flag false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charInfos;
    }

    /// <summary>
    /// Consumes exactly one struct from iprot and leaves the stream just past its Stop and end
    /// markers, so the caller can read what follows. Fields may arrive in any order, and a repeated
    /// id overwrites the earlier value.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop is the only exit from the loop, so the number of fields is never known in advance.
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // The type check covers a sender that uses id 1 for another type: that field is
            // skipped whole, and CharInfos and its flag keep their previous state.
            if (field.Type == TType.List)
            {
              List<BusinessCardInfo> _c1 = new List<BusinessCardInfo>();
              // The header gives the element count, and the loop relies on each
              // BusinessCardInfo.Read leaving the stream at the start of the next element.
              TList _h2 = iprot.ReadListBegin();
              // With a count of zero the loop body never runs, and an empty, non-null list is
              // assigned with its flag raised, so Write sends it back as a zero-length list rather
              // than leaving it out.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BusinessCardInfo _s4 = new BusinessCardInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              // The list is assigned only after ReadListEnd, so if an element read throws midway,
              // the property still holds what it had before Read started.
              CharInfos = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Unknown ids are skipped together with their whole value, nested structs and lists
          // included. The skipped data is not kept, so a later Write will not send it.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes the field header read at the top of the loop, whether its value was read or
        // skipped.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes one complete struct: the header, the list field if it is flagged and non-null, then
    /// Stop, which the Read loop above needs in order to end.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCRandomCharacterMsg"));
      // Both conditions are needed: the flag alone would call Count on a null list, and the null
      // check alone would send a list that was never set.
      if (CharInfos != null && __isset.charInfos)
      {
        oprot.WriteFieldBegin(new TField("charInfos", TType.List, 1));
        // The element count goes into the header before any element, so the list must not change
        // while this loop runs. Element type Struct tells a reader how to skip the elements
        // without knowing BusinessCardInfo.
        oprot.WriteListBegin(new TList(TType.Struct, CharInfos.Count));
        foreach (BusinessCardInfo _e1 in CharInfos)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the property values for logging and does not look at the flags.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCRandomCharacterMsg(");
      sb.Append("CharInfos: ");
      // A null list adds nothing after the label, because StringBuilder.Append(object) treats null
      // as empty.
      sb.Append(CharInfos);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a list of RankInfo plus seven scalar or struct fields, with ids 1 to 8.
  /// </summary>
  [Serializable]
  public class SCRankListMsg : TBase
  {
    /// <summary>
    /// Value-type backing fields start at 0 and have no way to mark a value as absent; only the
    /// matching __isset flag records whether a value was set or read.
    /// </summary>
    private int _endRank;
    private RankMusicQueryParam _muiscQueryParam;
    private int _rankCount;
    private List<RankInfo> _rankInfoList;
    private short _rankType;
    private int _selfRank;
    private long _selfScore;
    private int _startRank;

    public int EndRank
    {
      get { return _endRank; }
      set { __isset.endRank = true; _endRank = value; }
    }

    public RankMusicQueryParam MuiscQueryParam
    {
      get { return _muiscQueryParam; }
      set { __isset.muiscQueryParam = true; _muiscQueryParam = value; }
    }

    public int RankCount
    {
      get { return _rankCount; }
      set { __isset.rankCount = true; _rankCount = value; }
    }

    public List<RankInfo> RankInfoList
    {
      get { return _rankInfoList; }
      set { __isset.rankInfoList = true; _rankInfoList = value; }
    }

    public short RankType
    {
      get { return _rankType; }
      set { __isset.rankType = true; _rankType = value; }
    }

    public int SelfRank
    {
      get { return _selfRank; }
      set { __isset.selfRank = true; _selfRank = value; }
    }

    public long SelfScore
    {
      get { return _selfScore; }
      set { __isset.selfScore = true; _selfScore = value; }
    }

    public int StartRank
    {
      get { return _startRank; }
      set { __isset.startRank = true; _startRank = value; }
    }

    /// <summary>
    /// One flag per field. Write checks them one by one, so a partly filled message sends only what
    /// was assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool endRank;
      public bool muiscQueryParam;
      public bool rankCount;
      public bool rankInfoList;
      public bool rankType;
      public bool selfRank;
      public bool selfScore;
      public bool startRank;
    }

    /// <summary>
    /// Each case checks the wire type before reading, because reading an I32 where an I64 or a
    /// struct was sent could leave the stream misaligned for every later field.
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
            if (field.Type == TType.I32)
              EndRank = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // A fresh RankMusicQueryParam is filled by its own Read and only then assigned, so an
            // earlier value is replaced, not merged into.
            if (field.Type == TType.Struct)
            {
              RankMusicQueryParam _s1 = new RankMusicQueryParam();
              _s1.Read(iprot);
              MuiscQueryParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              RankCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.List)
            {
              List<RankInfo> _c1 = new List<RankInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                RankInfo _s4 = new RankInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              RankInfoList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            // RankType is 16-bit on the wire. A field sent as I32 under id 5 fails this check and
            // is skipped, leaving RankType and its flag as they were.
            if (field.Type == TType.I16)
              RankType = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              SelfRank = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            // SelfScore is the only 64-bit field in this struct and must arrive as I64.
            if (field.Type == TType.I64)
              SelfScore = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              StartRank = iprot.ReadI32();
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

    /// <summary>
    /// Fields go out in id order 1 to 8. Example: with only SelfRank = 3 and SelfScore = 1200
    /// assigned, the output is the struct header, field 6 as I32 3, field 7 as I64 1200, and Stop;
    /// EndRank and the rest are left out even though their getters return 0.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCRankListMsg"));
      // A scalar field needs only its flag, so a 0 assigned on purpose is still sent: the flag
      // decides, not the value.
      if (__isset.endRank)
      {
        oprot.WriteFieldBegin(new TField("endRank", TType.I32, 1));
        oprot.WriteI32(EndRank);
        oprot.WriteFieldEnd();
      }
      if (MuiscQueryParam != null && __isset.muiscQueryParam)
      {
        oprot.WriteFieldBegin(new TField("muiscQueryParam", TType.Struct, 2));
        MuiscQueryParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.rankCount)
      {
        oprot.WriteFieldBegin(new TField("rankCount", TType.I32, 3));
        oprot.WriteI32(RankCount);
        oprot.WriteFieldEnd();
      }
      // An empty RankInfoList still passes this test and is written as a list header with count 0.
      if (RankInfoList != null && __isset.rankInfoList)
      {
        oprot.WriteFieldBegin(new TField("rankInfoList", TType.List, 4));
        oprot.WriteListBegin(new TList(TType.Struct, RankInfoList.Count));
        foreach (RankInfo _e1 in RankInfoList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.rankType)
      {
        oprot.WriteFieldBegin(new TField("rankType", TType.I16, 5));
        oprot.WriteI16(RankType);
        oprot.WriteFieldEnd();
      }
      if (__isset.selfRank)
      {
        oprot.WriteFieldBegin(new TField("selfRank", TType.I32, 6));
        oprot.WriteI32(SelfRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.selfScore)
      {
        oprot.WriteFieldBegin(new TField("selfScore", TType.I64, 7));
        oprot.WriteI64(SelfScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.startRank)
      {
        oprot.WriteFieldBegin(new TField("startRank", TType.I32, 8));
        oprot.WriteI32(StartRank);
        oprot.WriteFieldEnd();
      }
      // Stop is written even when no flag is set, so an all-unset message is just a header and
      // Stop, which Read decodes as every field absent.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unset scalars print as 0, so this text cannot tell an unset EndRank from one set to 0; only
    /// __isset can.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCRankListMsg(");
      sb.Append("EndRank: ");
      sb.Append(EndRank);
      sb.Append(",MuiscQueryParam: ");
      // Only this struct field gets an explicit <null>; a null RankInfoList adds nothing after its
      // label.
      sb.Append(MuiscQueryParam == null ? "<null>" : MuiscQueryParam.ToString());
      sb.Append(",RankCount: ");
      sb.Append(RankCount);
      sb.Append(",RankInfoList: ");
      sb.Append(RankInfoList);
      sb.Append(",RankType: ");
      sb.Append(RankType);
      sb.Append(",SelfRank: ");
      sb.Append(SelfRank);
      sb.Append(",SelfScore: ");
      sb.Append(SelfScore);
      sb.Append(",StartRank: ");
      sb.Append(StartRank);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs an integer State with a string TranscationId, under ids 1 and 2.
  /// </summary>
  [Serializable]
  public class SCRechargeResultMsg : TBase
  {
    private int _state;
    private string _transcationId;

    public int State
    {
      get { return _state; }
      set { __isset.state = true; _state = value; }
    }

    public string TranscationId
    {
      get { return _transcationId; }
      set { __isset.transcationId = true; _transcationId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool state;
      public bool transcationId;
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
              State = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Strings travel as the String wire type; any other type under id 2 is skipped, and
            // TranscationId keeps its earlier value.
            if (field.Type == TType.String)
              TranscationId = iprot.ReadString();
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

    /// <summary>
    /// State is sent whenever it is flagged. TranscationId must also be non-null, so setting it to
    /// null drops field 2 from the output while its flag stays raised.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCRechargeResultMsg"));
      if (__isset.state)
      {
        oprot.WriteFieldBegin(new TField("state", TType.I32, 1));
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (TranscationId != null && __isset.transcationId)
      {
        oprot.WriteFieldBegin(new TField("transcationId", TType.String, 2));
        oprot.WriteString(TranscationId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCRechargeResultMsg(");
      sb.Append("State: ");
      sb.Append(State);
      sb.Append(",TranscationId: ");
      sb.Append(TranscationId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields: Read discards whatever the sender put in the struct, and Write emits an empty
  /// one.
  /// </summary>
  [Serializable]
  public class SCRechargeSuccOrderListMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // A switch with only a default sends every field id to Skip, so any content is consumed
        // and dropped.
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

    /// <summary>
    /// The output is only the struct frame and Stop; nothing in the instance affects it.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCRechargeSuccOrderListMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCRechargeSuccOrderListMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Wraps a single list of Mail structs under id 1.
  /// </summary>
  [Serializable]
  public class SCReciveMailMsg : TBase
  {
    private List<Mail> _mails;

    public List<Mail> Mails
    {
      get { return _mails; }
      set { __isset.mails = true; _mails = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool mails;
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
            // Follows the same list pattern as CharInfos: a fresh list is built and assigned after
            // ReadListEnd, replacing any list already in Mails rather than adding to it.
            if (field.Type == TType.List)
            {
              List<Mail> _c1 = new List<Mail>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                Mail _s4 = new Mail();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Mails = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCReciveMailMsg"));
      // Each Mail writes itself in list order, so a reader using the Read above gets the elements
      // in the same order.
      if (Mails != null && __isset.mails)
      {
        oprot.WriteFieldBegin(new TField("mails", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Mails.Count));
        foreach (Mail _e1 in Mails)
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
      StringBuilder sb = new StringBuilder("SCReciveMailMsg(");
      sb.Append("Mails: ");
      sb.Append(Mails);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Reports an int OldCourseId and a bool Result, under ids 1 and 2.
  /// </summary>
  [Serializable]
  public class SCRefreshDailyCourseTaskResultMsg : TBase
  {
    private int _oldCourseId;
    private bool _result;

    public int OldCourseId
    {
      get { return _oldCourseId; }
      set { __isset.oldCourseId = true; _oldCourseId = value; }
    }

    /// <summary>
    /// A false read from the stream is flagged like any other value, so a received false is written
    /// back, not dropped.
    /// </summary>
    public bool Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool oldCourseId;
      public bool result;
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
              OldCourseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Bool is its own wire type; a 0 or 1 sent as an integer does not match and is
            // skipped.
            if (field.Type == TType.Bool)
              Result = iprot.ReadBool();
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
      oprot.WriteStructBegin(new TStruct("SCRefreshDailyCourseTaskResultMsg"));
      if (__isset.oldCourseId)
      {
        oprot.WriteFieldBegin(new TField("oldCourseId", TType.I32, 1));
        oprot.WriteI32(OldCourseId);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Bool, 2));
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCRefreshDailyCourseTaskResultMsg(");
      sb.Append("OldCourseId: ");
      sb.Append(OldCourseId);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one 64-bit NewLeaderCharId under id 1.
  /// </summary>
  [Serializable]
  public class SCReplaceLeaderMsg : TBase
  {
    private long _newLeaderCharId;

    public long NewLeaderCharId
    {
      get { return _newLeaderCharId; }
      set { __isset.newLeaderCharId = true; _newLeaderCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool newLeaderCharId;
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
            // Read as I64 to keep the full long range; an I32 under id 1 is skipped, not widened.
            if (field.Type == TType.I64)
              NewLeaderCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("SCReplaceLeaderMsg"));
      // With the flag unset, the message goes out as an empty struct, and the Read above on a new
      // instance then yields NewLeaderCharId 0 with its flag false.
      if (__isset.newLeaderCharId)
      {
        oprot.WriteFieldBegin(new TField("newLeaderCharId", TType.I64, 1));
        oprot.WriteI64(NewLeaderCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCReplaceLeaderMsg(");
      sb.Append("NewLeaderCharId: ");
      sb.Append(NewLeaderCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a list of ConstellationLotteryItem under id 1.
  /// </summary>
  [Serializable]
  public class SCReqConstellationLotteryMsg : TBase
  {
    private List<ConstellationLotteryItem> _itemList;

    public List<ConstellationLotteryItem> ItemList
    {
      get { return _itemList; }
      set { __isset.itemList = true; _itemList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemList;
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
              List<ConstellationLotteryItem> _c1 = new List<ConstellationLotteryItem>();
              TList _h2 = iprot.ReadListBegin();
              // Elements are appended in stream order, so index i of ItemList is the i-th element
              // sent.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ConstellationLotteryItem _s4 = new ConstellationLotteryItem();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCReqConstellationLotteryMsg"));
      // A null ItemList, whether never set or set to null, writes no field 1 at all.
      if (ItemList != null && __isset.itemList)
      {
        oprot.WriteFieldBegin(new TField("itemList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemList.Count));
        foreach (ConstellationLotteryItem _e1 in ItemList)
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
      StringBuilder sb = new StringBuilder("SCReqConstellationLotteryMsg(");
      sb.Append("ItemList: ");
      sb.Append(ItemList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Another message without fields, so all of its instances look the same on the wire.
  /// </summary>
  [Serializable]
  public class SCRestartDanceMsg : TBase
  {
    /// <summary>
    /// Reads up to Stop so the stream ends up past this struct even if the sender included fields.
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
      oprot.WriteStructBegin(new TStruct("SCRestartDanceMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCRestartDanceMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields, like SCRestartDanceMsg: Read skips any content and Write sends an empty struct.
  /// </summary>
  [Serializable]
  public class SCReturnDanceRoomMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCReturnDanceRoomMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCReturnDanceRoomMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs an int ActionId with a long CharId, under ids 1 and 2.
  /// </summary>
  [Serializable]
  public class SCRoomActionMsg : TBase
  {
    private int _actionId;
    private long _charId;

    public int ActionId
    {
      get { return _actionId; }
      set { __isset.actionId = true; _actionId = value; }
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
      public bool actionId;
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
            if (field.Type == TType.I32)
              ActionId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCRoomActionMsg"));
      if (__isset.actionId)
      {
        oprot.WriteFieldBegin(new TField("actionId", TType.I32, 1));
        oprot.WriteI32(ActionId);
        oprot.WriteFieldEnd();
      }
      // Each flag is checked on its own, so CharId can be sent alone; the Read above on a new
      // instance then leaves ActionId at 0 with its flag false.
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
      StringBuilder sb = new StringBuilder("SCRoomActionMsg(");
      sb.Append("ActionId: ");
      sb.Append(ActionId);
      sb.Append(",CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields; Write always produces the same empty struct.
  /// </summary>
  [Serializable]
  public class SCRoomCountDownProcessMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCRoomCountDownProcessMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCRoomCountDownProcessMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a long CharId and an int Process under ids 1 and 2. Ids belong to each struct: CharId
  /// is id 1 here but id 2 in SCRoomActionMsg, so one struct's ids say nothing about another's.
  /// </summary>
  [Serializable]
  public class SCRoomLoadMusicProcessMsg : TBase
  {
    private long _charId;
    private int _process;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int Process
    {
      get { return _process; }
      set { __isset.process = true; _process = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool process;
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
            // A mismatched type leaves CharId unread and leaves both it and its flag as they were.
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Process = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCRoomLoadMusicProcessMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      // A Process of 0 is still sent when it is flagged.
      if (__isset.process)
      {
        oprot.WriteFieldBegin(new TField("process", TType.I32, 2));
        oprot.WriteI32(Process);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Values print in id order, the same order Write uses.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCRoomLoadMusicProcessMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Process: ");
      sb.Append(Process);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
