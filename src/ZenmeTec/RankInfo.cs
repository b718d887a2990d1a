/*
 * Holds one leaderboard entry as a Thrift struct and moves it to and from a Thrift protocol. Each
 * property setter raises a matching flag in the nested Isset struct. Write emits only fields whose
 * flag is raised and, for reference types, whose value is non-null, so a value that was never
 * assigned is left off the wire. Read walks the incoming fields until the stop marker and assigns
 * through the same setters, so a decoded entry re-encodes with exactly the fields it arrived with.
 * Nested player and guild records are passed to their own Read and Write, and ToString gives a
 * one-line dump.
 */
using Thrift.Protocol;

namespace ZenmeTec
{
  /// <summary>
  /// The five lists are read and written independently, and no code here checks that their counts
  /// match. Callers that index them in parallel must cope with lists of different lengths.
  /// </summary>
  [System.Serializable]
  public class RankInfo : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<long> _charIdList;
    private System.Collections.Generic.List<string> _nameList;
    private System.Collections.Generic.List<byte> _sexList;
    private System.Collections.Generic.List<string> _headIconList;
    private System.Collections.Generic.List<int> _actionList;
    private long _score;
    private System.Collections.Generic.List<PlayerBaseInfo> _playerBaseInfos;
    private GuildRankInfo _guildInfo;
    /// <summary>
    /// Public field that tracks which properties have been assigned; it starts all false. Writing
    /// to it directly, or to the private fields, bypasses the setters, and Write's output follows
    /// these flags rather than the values.
    /// </summary>
    public RankInfo.Isset __isset;

    public System.Collections.Generic.List<long> CharIdList
    {
      get
      {
        return this._charIdList;
      }
      set
      {
        // Assigning null still raises the flag; Write then skips the field because it also checks
        // for null.
        this.__isset.charIdList = true;
        this._charIdList = value;
      }
    }

    public System.Collections.Generic.List<string> NameList
    {
      get
      {
        return this._nameList;
      }
      set
      {
        this.__isset.nameList = true;
        this._nameList = value;
      }
    }

    public System.Collections.Generic.List<byte> SexList
    {
      get
      {
        return this._sexList;
      }
      set
      {
        this.__isset.sexList = true;
        this._sexList = value;
      }
    }

    public System.Collections.Generic.List<string> HeadIconList
    {
      get
      {
        return this._headIconList;
      }
      set
      {
        this.__isset.headIconList = true;
        this._headIconList = value;
      }
    }

    public System.Collections.Generic.List<int> ActionList
    {
      get
      {
        return this._actionList;
      }
      set
      {
        this.__isset.actionList = true;
        this._actionList = value;
      }
    }

    public long Score
    {
      get
      {
        return this._score;
      }
      set
      {
        // Score is a value type, so the flag alone decides whether it is sent: an explicit Score =
        // 0 is written, while a 0 that was never assigned is omitted.
        this.__isset.score = true;
        this._score = value;
      }
    }

    public System.Collections.Generic.List<PlayerBaseInfo> PlayerBaseInfos
    {
      get
      {
        return this._playerBaseInfos;
      }
      set
      {
        this.__isset.playerBaseInfos = true;
        this._playerBaseInfos = value;
      }
    }

    public GuildRankInfo GuildInfo
    {
      get
      {
        return this._guildInfo;
      }
      set
      {
        this.__isset.guildInfo = true;
        this._guildInfo = value;
      }
    }

    public void Read(Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Loops field by field until ReadFieldBegin returns a field of type 0, which is Thrift's
      // stop marker, written by WriteFieldStop at the end of Write.
      while (true)
      {
        TField tfield;
        if ((tfield = iprot.ReadFieldBegin()).Type != TType.Stop)
        {
          // Dispatches on the numeric field ID, not the name. IDs 6 to 9 are unused, so a peer
          // that sends them lands in the default branch and the value is skipped.
          switch (tfield.ID)
          {
            case 1:
              // A field whose wire type doesn't match the expected type is skipped rather than
              // failing, which leaves the property and its flag untouched.
              if (tfield.Type == TType.List)
              {
                // Assigning through the property raises the flag before any element arrives. Even
                // an empty list (count 0) therefore counts as present and is written back as an
                // empty list. If field 1 appears twice, the second occurrence replaces the first
                // list.
                this.CharIdList = new System.Collections.Generic.List<long>();
                TList tlist1 = iprot.ReadListBegin();
                // Reads exactly Count elements; for example, a header with count 3 consumes three
                // 64-bit values before ReadListEnd.
                for (int index = 0; index < tlist1.Count; ++index)
                {
                  long int64 = iprot.ReadI64();
                  this.CharIdList.Add(int64);
                }
                iprot.ReadListEnd();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 2:
              if (tfield.Type == TType.List)
              {
                this.NameList = new System.Collections.Generic.List<string>();
                TList tlist2 = iprot.ReadListBegin();
                for (int index = 0; index < tlist2.Count; ++index)
                {
                  string _string = iprot.ReadString();
                  this.NameList.Add(_string);
                }
                iprot.ReadListEnd();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 3:
              if (tfield.Type == TType.List)
              {
                this.SexList = new System.Collections.Generic.List<byte>();
                TList tlist2 = iprot.ReadListBegin();
                for (int index = 0; index < tlist2.Count; ++index)
                {
                  // Each sex entry is a single byte on the wire and is stored without
                  // interpretation.
                  byte num2 = iprot.ReadByte();
                  this.SexList.Add(num2);
                }
                iprot.ReadListEnd();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 4:
              if (tfield.Type == TType.List)
              {
                this.HeadIconList = new System.Collections.Generic.List<string>();
                TList tlist2 = iprot.ReadListBegin();
                for (int index = 0; index < tlist2.Count; ++index)
                {
                  string _string = iprot.ReadString();
                  this.HeadIconList.Add(_string);
                }
                iprot.ReadListEnd();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 5:
              if (tfield.Type == TType.List)
              {
                this.ActionList = new System.Collections.Generic.List<int>();
                TList tlist2 = iprot.ReadListBegin();
                for (int index = 0; index < tlist2.Count; ++index)
                {
                  int int32 = iprot.ReadI32();
                  this.ActionList.Add(int32);
                }
                iprot.ReadListEnd();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 10:
              if (tfield.Type == TType.I64)
              {
                // Setting through the property marks score as present, so a decoded entry keeps
                // field 10 when re-encoded, even when the value is 0.
                this.Score = iprot.ReadI64();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 11:
              if (tfield.Type == TType.List)
              {
                this.PlayerBaseInfos = new System.Collections.Generic.List<PlayerBaseInfo>();
                TList tlist2 = iprot.ReadListBegin();
                for (int index = 0; index < tlist2.Count; ++index)
                {
                  // Each element gets a fresh PlayerBaseInfo that consumes its own struct from the
                  // stream; the count in the list header alone decides how many are read.
                  PlayerBaseInfo _elem22 = new PlayerBaseInfo();
                  _elem22.Read(iprot);
                  this.PlayerBaseInfos.Add(_elem22);
                }
                iprot.ReadListEnd();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 12:
              if (tfield.Type == TType.Struct)
              {
                // A new GuildRankInfo is created and fills itself from the nested struct; any
                // previous GuildInfo is discarded.
                this.GuildInfo = new GuildRankInfo();
                this.GuildInfo.Read(iprot);
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            default:
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
          }
          // ReadFieldEnd runs after every handled or skipped field, so the protocol stays aligned
          // for the next ReadFieldBegin.
          iprot.ReadFieldEnd();
        }
        else
          break;
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot)
    {
      TStruct tstruct = new TStruct("RankInfo");
      oprot.WriteStructBegin(tstruct);
      // One TField is reused for every field; its Name, Type and ID are all overwritten before
      // each WriteFieldBegin.
      TField tfield = new TField();
      // Fields go out in ascending ID order (1 to 5, then 10, 11, 12). A list that was set and
      // later nulled is simply omitted.
      if (this.CharIdList != null && this.__isset.charIdList)
      {
        tfield.Name = "charIdList";
        tfield.Type = TType.List;
        tfield.ID = 1;
        oprot.WriteFieldBegin(tfield);
        // The list header carries the element type and count up front. Changing the list during
        // the loop makes the enumerator throw, so the list must stay unchanged until the elements
        // are written.
        TList tlist1 = new TList(TType.I64, this.CharIdList.Count);
        oprot.WriteListBegin(tlist1);
        using (System.Collections.Generic.List<long>.Enumerator enumerator = this.CharIdList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            long current = enumerator.Current;
            oprot.WriteI64(current);
          }
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (this.NameList != null && this.__isset.nameList)
      {
        tfield.Name = "nameList";
        tfield.Type = TType.List;
        tfield.ID = 2;
        oprot.WriteFieldBegin(tfield);
        TList tlist1 = new TList(TType.String, this.NameList.Count);
        oprot.WriteListBegin(tlist1);
        using (System.Collections.Generic.List<string>.Enumerator enumerator = this.NameList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            string current = enumerator.Current;
            oprot.WriteString(current);
          }
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (this.SexList != null && this.__isset.sexList)
      {
        tfield.Name = "sexList";
        tfield.Type = TType.List;
        tfield.ID = 3;
        oprot.WriteFieldBegin(tfield);
        TList tlist1 = new TList(TType.Byte, this.SexList.Count);
        oprot.WriteListBegin(tlist1);
        using (System.Collections.Generic.List<byte>.Enumerator enumerator = this.SexList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            byte current = enumerator.Current;
            oprot.WriteByte(current);
          }
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (this.HeadIconList != null && this.__isset.headIconList)
      {
        tfield.Name = "headIconList";
        tfield.Type = TType.List;
        tfield.ID = 4;
        oprot.WriteFieldBegin(tfield);
        TList tlist1 = new TList(TType.String, this.HeadIconList.Count);
        oprot.WriteListBegin(tlist1);
        using (System.Collections.Generic.List<string>.Enumerator enumerator = this.HeadIconList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            string current = enumerator.Current;
            oprot.WriteString(current);
          }
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (this.ActionList != null && this.__isset.actionList)
      {
        tfield.Name = "actionList";
        tfield.Type = TType.List;
        tfield.ID = 5;
        oprot.WriteFieldBegin(tfield);
        TList tlist1 = new TList(TType.I32, this.ActionList.Count);
        oprot.WriteListBegin(tlist1);
        using (System.Collections.Generic.List<int>.Enumerator enumerator = this.ActionList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            int current = enumerator.Current;
            oprot.WriteI32(current);
          }
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (this.__isset.score)
      {
        tfield.Name = "score";
        tfield.Type = TType.I64;
        tfield.ID = 10;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteI64(this.Score);
        oprot.WriteFieldEnd();
      }
      if (this.PlayerBaseInfos != null && this.__isset.playerBaseInfos)
      {
        tfield.Name = "playerBaseInfos";
        tfield.Type = TType.List;
        tfield.ID = 11;
        oprot.WriteFieldBegin(tfield);
        TList tlist1 = new TList(TType.Struct, this.PlayerBaseInfos.Count);
        oprot.WriteListBegin(tlist1);
        using (System.Collections.Generic.List<PlayerBaseInfo>.Enumerator enumerator = this.PlayerBaseInfos.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            PlayerBaseInfo current = enumerator.Current;
            // Elements must be non-null, because Write is called on each one directly.
            current.Write(oprot);
          }
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (this.GuildInfo != null && this.__isset.guildInfo)
      {
        tfield.Name = "guildInfo";
        tfield.Type = TType.Struct;
        tfield.ID = 12;
        oprot.WriteFieldBegin(tfield);
        this.GuildInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reading loop in Read; without it a reader would treat the
      // following bytes as another field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("RankInfo(");
      stringBuilder.Append("CharIdList: ");
      // Appending a list as an object prints the list's type name rather than its elements, and a
      // null list appends nothing. Only GuildInfo gets an explicit "<null>" placeholder.
      stringBuilder.Append((object) this.CharIdList);
      stringBuilder.Append(",NameList: ");
      stringBuilder.Append((object) this.NameList);
      stringBuilder.Append(",SexList: ");
      stringBuilder.Append((object) this.SexList);
      stringBuilder.Append(",HeadIconList: ");
      stringBuilder.Append((object) this.HeadIconList);
      stringBuilder.Append(",ActionList: ");
      stringBuilder.Append((object) this.ActionList);
      stringBuilder.Append(",Score: ");
      // Score prints even when it was never assigned, showing the default 0.
      stringBuilder.Append(this.Score);
      stringBuilder.Append(",PlayerBaseInfos: ");
      stringBuilder.Append((object) this.PlayerBaseInfos);
      stringBuilder.Append(",GuildInfo: ");
      stringBuilder.Append(this.GuildInfo == null ? (object) "<null>" : (object) this.GuildInfo.ToString());
      stringBuilder.Append(")");
      return stringBuilder.ToString();
    }

    /// <summary>
    /// One flag per property. Because it is a value-type field of RankInfo, it needs no allocation
    /// and starts with every flag false.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
      public bool charIdList;
      public bool nameList;
      public bool sexList;
      public bool headIconList;
      public bool actionList;
      public bool score;
      public bool playerBaseInfos;
      public bool guildInfo;
    }
  }
}
