/*
 * Server messages (SC...Msg, D to F) of the game protocol.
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
  /// Two I32 node indexes at ids 1 and 2. Nothing here checks that the begin index is at most the
  /// end index, so any pair, including a negative or reversed one, goes through Read and Write
  /// unchanged.
  /// </summary>
  [Serializable]
  public class SCDanceBurstMsg : TBase
  {
    /// <summary>
    /// Stays 0 until the setter or Read assigns it. ToString also prints 0 when the field never
    /// arrived, so the printed value alone cannot tell "unset" from "zero".
    /// </summary>
    private int _beginNodeIndex;
    private int _endNodeIndex;

    public int BeginNodeIndex
    {
      get { return _beginNodeIndex; }
      set { __isset.beginNodeIndex = true; _beginNodeIndex = value; }
    }

    public int EndNodeIndex
    {
      get { return _endNodeIndex; }
      set { __isset.endNodeIndex = true; _endNodeIndex = value; }
    }

    /// <summary>
    /// This is a public field of a mutable struct type, not a property. Code can therefore write
    /// msg.__isset.endNodeIndex = false in place, which leaves that field out of the next Write
    /// while its value stays stored.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool beginNodeIndex;
      public bool endNodeIndex;
    }

    /// <summary>
    /// Read fills this instance in place and never resets values or flags first. Reusing one object
    /// for two messages keeps any field the second one lacks. Example: read {1:7, 2:9}, then read
    /// {1:3}; the result is BeginNodeIndex 3 and EndNodeIndex 9, with both flags raised.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the loop before ReadFieldEnd is called, because Stop opens no
        // field. ReadStructEnd after the loop then closes the struct that ReadStructBegin opened.
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // A field with id 1 but a different wire type, such as I64, is skipped. BeginNodeIndex
            // then keeps its earlier value, and its flag stays as it was.
            if (field.Type == TType.I32)
              BeginNodeIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              EndNodeIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs once for each field that is not Stop, whether that field was read or
        // skipped. This keeps the protocol's begin/end calls paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ascending id order. On a fresh instance where no setter ran, Write emits
    /// only the struct begin, the Stop marker and the struct end.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCDanceBurstMsg"));
      // Only the flag is tested, since an int cannot be null. A field set to 0 is written; a field
      // whose flag was cleared by hand is left out even though its value remains.
      if (__isset.beginNodeIndex)
      {
        oprot.WriteFieldBegin(new TField("beginNodeIndex", TType.I32, 1));
        oprot.WriteI32(BeginNodeIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.endNodeIndex)
      {
        oprot.WriteFieldBegin(new TField("endNodeIndex", TType.I32, 2));
        oprot.WriteI32(EndNodeIndex);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reading side's field loop. Without it, Read would keep
      // treating the following bytes as field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both values are printed whether or not their flags are raised. Example: with only
    /// BeginNodeIndex = 4 set, the result is "SCDanceBurstMsg(BeginNodeIndex: 4,EndNodeIndex: 0)".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDanceBurstMsg(");
      sb.Append("BeginNodeIndex: ");
      sb.Append(BeginNodeIndex);
      sb.Append(",EndNodeIndex: ");
      sb.Append(EndNodeIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a single map at id 1, with I64 keys and byte values.
  /// </summary>
  [Serializable]
  public class SCDanceInputStatusMsg : TBase
  {
    /// <summary>
    /// Null until it is set. It can also be set to null explicitly; that raises the flag, but Write
    /// still sends nothing for it.
    /// </summary>
    private Dictionary<long, byte> _statusMap;

    public Dictionary<long, byte> StatusMap
    {
      get { return _statusMap; }
      // The setter stores the reference it is given, not a copy. Changes the caller makes to that
      // dictionary later show up in the next Write or ToString.
      set { __isset.statusMap = true; _statusMap = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool statusMap;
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
            if (field.Type == TType.Map)
            {
              // A fresh dictionary is built and assigned only after the whole map has been read.
              // If an exception is thrown part-way through the entries, StatusMap keeps its
              // previous value and flag.
              Dictionary<long, byte> _c1 = new Dictionary<long, byte>();
              TMap _h2 = iprot.ReadMapBegin();
              // The loop runs for the count declared in the map header. Each entry is a key
              // followed by its value, so reading them in any other order would misalign the
              // stream.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                long _k4;
                byte _v5;
                _k4 = iprot.ReadI64();
                _v5 = iprot.ReadByte();
                // The indexer is used instead of Add, so a key that appears twice keeps its later
                // value instead of throwing. Example: a header count of 2 with entries (10,1) and
                // (10,2) leaves one entry, 10→2, and writing it back sends a count of 1.
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              // An empty map on the wire still calls the setter. The result is an empty but
              // non-null dictionary with the flag raised.
              StatusMap = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCDanceInputStatusMsg"));
      // Null is tested before the flag is relied on. A null assigned through the setter raises the
      // flag, and this guard keeps Write from dereferencing it for Count.
      if (StatusMap != null && __isset.statusMap)
      {
        oprot.WriteFieldBegin(new TField("statusMap", TType.Map, 1));
        // The header announces I64 keys, byte values and the current count. The loop below must
        // then write exactly that many pairs, so the dictionary must not change while Write runs.
        oprot.WriteMapBegin(new TMap(TType.I64, TType.Byte, StatusMap.Count));
        // The loop walks the key collection and looks each value up again by key. Pairs go out in
        // the dictionary's enumeration order; Read stores them by key, so that order does not
        // matter to it.
        foreach (long _e1 in StatusMap.Keys)
        {
          oprot.WriteI64(_e1);
          oprot.WriteByte(StatusMap[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDanceInputStatusMsg(");
      sb.Append("StatusMap: ");
      // Append(object) calls the dictionary's own ToString, which gives its type name, not its
      // entries. A null map appends nothing, leaving "StatusMap: )".
      sb.Append(StatusMap);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Nineteen fields at ids 1 to 19: five I16 values, eleven I32 values, one nested BattleInfo
  /// struct and two lists of structs. Only the three reference-typed fields get a null check in
  /// Write.
  /// </summary>
  [Serializable]
  public class SCDanceMarkResultMsg : TBase
  {
    /// <summary>
    /// The I16 fields hold -32768 to 32767. A caller storing a wider int must cast, and an
    /// unchecked cast wraps: (short)40000 becomes -25536, which is what then goes on the wire.
    /// </summary>
    private short _appendCoupon;
    private short _appendExp;
    private int _avgGrade;
    /// <summary>
    /// The nested struct is stored by reference. Read assigns a new instance, while Write delegates
    /// to that instance's own Write.
    /// </summary>
    private BattleInfo _battleInfo;
    /// <summary>
    /// Element order follows the wire on Read and the list's order on Write. Nothing here
    /// deduplicates elements or checks them for null.
    /// </summary>
    private List<ItemPrize> _cardItemPrizes;
    private short _coupon;
    private short _cup;
    private short _exp;
    private List<DanceMarkInfo> _marks;
    private int _totalGood;
    private int _totalGreat;
    private int _totalMark;
    /// <summary>
    /// The rate fields are plain I32 values like the totals. Nothing in this class scales, bounds
    /// or derives them from the other counters.
    /// </summary>
    private int _totalMarkRate;
    private int _totalMasterPerfectRate;
    private int _totalMaxCombo;
    private int _totalMaxPerfectCombo;
    private int _totalMiss;
    private int _totalPerfect;
    private int _totalStars;

    public short AppendCoupon
    {
      get { return _appendCoupon; }
      set { __isset.appendCoupon = true; _appendCoupon = value; }
    }

    public short AppendExp
    {
      get { return _appendExp; }
      set { __isset.appendExp = true; _appendExp = value; }
    }

    public int AvgGrade
    {
      get { return _avgGrade; }
      set { __isset.avgGrade = true; _avgGrade = value; }
    }

    public BattleInfo BattleInfo
    {
      get { return _battleInfo; }
      set { __isset.battleInfo = true; _battleInfo = value; }
    }

    public List<ItemPrize> CardItemPrizes
    {
      get { return _cardItemPrizes; }
      set { __isset.cardItemPrizes = true; _cardItemPrizes = value; }
    }

    public short Coupon
    {
      get { return _coupon; }
      set { __isset.coupon = true; _coupon = value; }
    }

    public short Cup
    {
      get { return _cup; }
      set { __isset.cup = true; _cup = value; }
    }

    public short Exp
    {
      get { return _exp; }
      set { __isset.exp = true; _exp = value; }
    }

    public List<DanceMarkInfo> Marks
    {
      get { return _marks; }
      set { __isset.marks = true; _marks = value; }
    }

    public int TotalGood
    {
      get { return _totalGood; }
      set { __isset.totalGood = true; _totalGood = value; }
    }

    public int TotalGreat
    {
      get { return _totalGreat; }
      set { __isset.totalGreat = true; _totalGreat = value; }
    }

    public int TotalMark
    {
      get { return _totalMark; }
      set { __isset.totalMark = true; _totalMark = value; }
    }

    public int TotalMarkRate
    {
      get { return _totalMarkRate; }
      set { __isset.totalMarkRate = true; _totalMarkRate = value; }
    }

    public int TotalMasterPerfectRate
    {
      get { return _totalMasterPerfectRate; }
      set { __isset.totalMasterPerfectRate = true; _totalMasterPerfectRate = value; }
    }

    public int TotalMaxCombo
    {
      get { return _totalMaxCombo; }
      set { __isset.totalMaxCombo = true; _totalMaxCombo = value; }
    }

    public int TotalMaxPerfectCombo
    {
      get { return _totalMaxPerfectCombo; }
      set { __isset.totalMaxPerfectCombo = true; _totalMaxPerfectCombo = value; }
    }

    public int TotalMiss
    {
      get { return _totalMiss; }
      set { __isset.totalMiss = true; _totalMiss = value; }
    }

    public int TotalPerfect
    {
      get { return _totalPerfect; }
      set { __isset.totalPerfect = true; _totalPerfect = value; }
    }

    public int TotalStars
    {
      get { return _totalStars; }
      set { __isset.totalStars = true; _totalStars = value; }
    }

    /// <summary>
    /// One flag per property, nineteen in all. Each of Write's branches consults exactly one of
    /// them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool appendCoupon;
      public bool appendExp;
      public bool avgGrade;
      public bool battleInfo;
      public bool cardItemPrizes;
      public bool coupon;
      public bool cup;
      public bool exp;
      public bool marks;
      public bool totalGood;
      public bool totalGreat;
      public bool totalMark;
      public bool totalMarkRate;
      public bool totalMasterPerfectRate;
      public bool totalMaxCombo;
      public bool totalMaxPerfectCombo;
      public bool totalMiss;
      public bool totalPerfect;
      public bool totalStars;
    }

    /// <summary>
    /// Each case pairs one id with one expected wire type. Ids outside 1 to 19 fall to the default
    /// branch and are skipped, so a sender with extra fields can still be read.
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
            // Ids 1, 2, 6, 7 and 8 require I16. A peer that sends any of them as I32 has the value
            // skipped, not converted, so the property keeps its old value.
            if (field.Type == TType.I16)
              AppendCoupon = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              AppendExp = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              AvgGrade = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Struct)
            {
              // The new BattleInfo is assigned only after its own Read returns. An exception
              // inside the nested read leaves the earlier BattleInfo and its flag untouched.
              BattleInfo _s1 = new BattleInfo();
              _s1.Read(iprot);
              BattleInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.List)
            {
              // The element count comes from the list header read just below. A count of 0 yields
              // an empty, non-null list with the flag raised.
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each element gets its own new instance, so elements never share state even when
                // their wire content is identical.
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CardItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I16)
              Coupon = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I16)
              Cup = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I16)
              Exp = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.List)
            {
              // The same pattern as id 5, for the Marks list: elements are read into a local list,
              // which is assigned once ReadListEnd has returned.
              List<DanceMarkInfo> _c1 = new List<DanceMarkInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                DanceMarkInfo _s4 = new DanceMarkInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Marks = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              TotalGood = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              TotalGreat = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.I32)
              TotalMark = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.I32)
              TotalMarkRate = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.I32)
              TotalMasterPerfectRate = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.I32)
              TotalMaxCombo = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 16:
            if (field.Type == TType.I32)
              TotalMaxPerfectCombo = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 17:
            if (field.Type == TType.I32)
              TotalMiss = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 18:
            if (field.Type == TType.I32)
              TotalPerfect = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 19:
            if (field.Type == TType.I32)
              TotalStars = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Covers id 0, ids above 19 and any unexpected id. Skip moves past the value by its wire
          // type, including nested structs and containers.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// The order of the branches is the ascending id order. Changing a field's id would also
    /// require moving its branch and its Read case, to keep the two sides in step.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCDanceMarkResultMsg"));
      if (__isset.appendCoupon)
      {
        oprot.WriteFieldBegin(new TField("appendCoupon", TType.I16, 1));
        oprot.WriteI16(AppendCoupon);
        oprot.WriteFieldEnd();
      }
      if (__isset.appendExp)
      {
        oprot.WriteFieldBegin(new TField("appendExp", TType.I16, 2));
        oprot.WriteI16(AppendExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.avgGrade)
      {
        oprot.WriteFieldBegin(new TField("avgGrade", TType.I32, 3));
        oprot.WriteI32(AvgGrade);
        oprot.WriteFieldEnd();
      }
      // A flagged but null BattleInfo is left out. Without this check, BattleInfo.Write would be
      // called on null.
      if (BattleInfo != null && __isset.battleInfo)
      {
        oprot.WriteFieldBegin(new TField("battleInfo", TType.Struct, 4));
        BattleInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CardItemPrizes != null && __isset.cardItemPrizes)
      {
        oprot.WriteFieldBegin(new TField("cardItemPrizes", TType.List, 5));
        // The header carries the element type and the current Count. The foreach must write
        // exactly that many elements, so the list must not be changed during Write.
        oprot.WriteListBegin(new TList(TType.Struct, CardItemPrizes.Count));
        foreach (ItemPrize _e1 in CardItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.coupon)
      {
        oprot.WriteFieldBegin(new TField("coupon", TType.I16, 6));
        oprot.WriteI16(Coupon);
        oprot.WriteFieldEnd();
      }
      if (__isset.cup)
      {
        oprot.WriteFieldBegin(new TField("cup", TType.I16, 7));
        oprot.WriteI16(Cup);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp)
      {
        oprot.WriteFieldBegin(new TField("exp", TType.I16, 8));
        oprot.WriteI16(Exp);
        oprot.WriteFieldEnd();
      }
      // Same guard as for CardItemPrizes: a null Marks list is left out even when its flag is
      // raised.
      if (Marks != null && __isset.marks)
      {
        oprot.WriteFieldBegin(new TField("marks", TType.List, 9));
        oprot.WriteListBegin(new TList(TType.Struct, Marks.Count));
        foreach (DanceMarkInfo _e1 in Marks)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.totalGood)
      {
        oprot.WriteFieldBegin(new TField("totalGood", TType.I32, 10));
        oprot.WriteI32(TotalGood);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalGreat)
      {
        oprot.WriteFieldBegin(new TField("totalGreat", TType.I32, 11));
        oprot.WriteI32(TotalGreat);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalMark)
      {
        oprot.WriteFieldBegin(new TField("totalMark", TType.I32, 12));
        oprot.WriteI32(TotalMark);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalMarkRate)
      {
        oprot.WriteFieldBegin(new TField("totalMarkRate", TType.I32, 13));
        oprot.WriteI32(TotalMarkRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalMasterPerfectRate)
      {
        oprot.WriteFieldBegin(new TField("totalMasterPerfectRate", TType.I32, 14));
        oprot.WriteI32(TotalMasterPerfectRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalMaxCombo)
      {
        oprot.WriteFieldBegin(new TField("totalMaxCombo", TType.I32, 15));
        oprot.WriteI32(TotalMaxCombo);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalMaxPerfectCombo)
      {
        oprot.WriteFieldBegin(new TField("totalMaxPerfectCombo", TType.I32, 16));
        oprot.WriteI32(TotalMaxPerfectCombo);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalMiss)
      {
        oprot.WriteFieldBegin(new TField("totalMiss", TType.I32, 17));
        oprot.WriteI32(TotalMiss);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalPerfect)
      {
        oprot.WriteFieldBegin(new TField("totalPerfect", TType.I32, 18));
        oprot.WriteI32(TotalPerfect);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalStars)
      {
        oprot.WriteFieldBegin(new TField("totalStars", TType.I32, 19));
        oprot.WriteI32(TotalStars);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Every field is printed, set or not. The value types show 0 when unset, and the two lists
    /// print their type name, or nothing when null.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDanceMarkResultMsg(");
      sb.Append("AppendCoupon: ");
      sb.Append(AppendCoupon);
      sb.Append(",AppendExp: ");
      sb.Append(AppendExp);
      sb.Append(",AvgGrade: ");
      sb.Append(AvgGrade);
      sb.Append(",BattleInfo: ");
      // Only BattleInfo gets an explicit null guard, printing "<null>". When it is present, its
      // own ToString supplies the nested text.
      sb.Append(BattleInfo == null ? "<null>" : BattleInfo.ToString());
      sb.Append(",CardItemPrizes: ");
      sb.Append(CardItemPrizes);
      sb.Append(",Coupon: ");
      sb.Append(Coupon);
      sb.Append(",Cup: ");
      sb.Append(Cup);
      sb.Append(",Exp: ");
      sb.Append(Exp);
      sb.Append(",Marks: ");
      sb.Append(Marks);
      sb.Append(",TotalGood: ");
      sb.Append(TotalGood);
      sb.Append(",TotalGreat: ");
      sb.Append(TotalGreat);
      sb.Append(",TotalMark: ");
      sb.Append(TotalMark);
      sb.Append(",TotalMarkRate: ");
      sb.Append(TotalMarkRate);
      sb.Append(",TotalMasterPerfectRate: ");
      sb.Append(TotalMasterPerfectRate);
      sb.Append(",TotalMaxCombo: ");
      sb.Append(TotalMaxCombo);
      sb.Append(",TotalMaxPerfectCombo: ");
      sb.Append(TotalMaxPerfectCombo);
      sb.Append(",TotalMiss: ");
      sb.Append(TotalMiss);
      sb.Append(",TotalPerfect: ");
      sb.Append(TotalPerfect);
      sb.Append(",TotalStars: ");
      sb.Append(TotalStars);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields. Write emits an empty struct, and Read consumes and discards whatever
  /// fields arrive, so an instance carries no data beyond its type.
  /// </summary>
  [Serializable]
  public class SCDanceRoomNoticeMsg : TBase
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
          // The switch has only a default case, so every incoming field is skipped by its wire
          // type. A sender that adds fields to this message can still be read here.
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
      // Even with no fields, the Stop marker is required so that the reading side's field loop
      // ends.
      oprot.WriteStructBegin(new TStruct("SCDanceRoomNoticeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // The result is always the fixed text "SCDanceRoomNoticeMsg()".
      StringBuilder sb = new StringBuilder("SCDanceRoomNoticeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs an I64 CharId at id 1 with a one-byte Status at id 2.
  /// </summary>
  [Serializable]
  public class SCDanceStatusMsg : TBase
  {
    private long _charId;
    /// <summary>
    /// C# byte holds 0 to 255. The value is passed through ReadByte and WriteByte as stored, with
    /// no range check or mapping.
    /// </summary>
    private byte _status;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public byte Status
    {
      get { return _status; }
      set { __isset.status = true; _status = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool status;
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
            // Only the Byte wire type is accepted for id 2. A status sent as I16 or I32 is
            // skipped, leaving Status at its previous value.
            if (field.Type == TType.Byte)
              Status = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("SCDanceStatusMsg"));
      // Each field is written only if its flag is raised. Setting only Status sends id 2 alone,
      // and a reader then leaves CharId at 0 with its flag false.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.status)
      {
        oprot.WriteFieldBegin(new TField("status", TType.Byte, 2));
        oprot.WriteByte(Status);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDanceStatusMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Status: ");
      // Append(byte) prints the number in decimal, for example "Status: 3", not a character.
      sb.Append(Status);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A message without fields: Read skips everything it meets, and Write sends an empty struct.
  /// </summary>
  [Serializable]
  public class SCDelMailOkMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCDelMailOkMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDelMailOkMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I64 id at field 1. Write sends it only when its flag is raised, so 0 set through the
  /// setter is still sent.
  /// </summary>
  [Serializable]
  public class SCDelWishOkMsg : TBase
  {
    private long _wishId;

    public long WishId
    {
      get { return _wishId; }
      set { __isset.wishId = true; _wishId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool wishId;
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
            // Accepts only I64. An id sent as I32 is skipped, not widened, so WishId keeps its
            // earlier value.
            if (field.Type == TType.I64)
              WishId = iprot.ReadI64();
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
    /// A message built without calling the setter writes no field at all. The reader then sees
    /// WishId 0 with its flag false, not a flagged 0.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCDelWishOkMsg"));
      if (__isset.wishId)
      {
        oprot.WriteFieldBegin(new TField("wishId", TType.I64, 1));
        oprot.WriteI64(WishId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDelWishOkMsg(");
      sb.Append("WishId: ");
      sb.Append(WishId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one I64 CharId at id 1. Read and Write follow the same single-field pattern as
  /// SCDelWishOkMsg.
  /// </summary>
  [Serializable]
  public class SCDeleteCloseFriendNotifyMsg : TBase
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
            // Any other wire type at id 1 is skipped. CharId and its flag then stay as they were
            // before this Read.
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
      oprot.WriteStructBegin(new TStruct("SCDeleteCloseFriendNotifyMsg"));
      // The flag, not the value, decides whether the field is sent. Setting CharId to 0 still
      // sends it, and clearing the flag by hand omits it.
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
      StringBuilder sb = new StringBuilder("SCDeleteCloseFriendNotifyMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Its wire layout matches SCDeleteCloseFriendNotifyMsg, one I64 at id 1. Only the struct name
  /// passed to WriteStructBegin differs, so the caller's choice of class is what tells the two
  /// apart.
  /// </summary>
  [Serializable]
  public class SCDeleteCloseFriendResultMsg : TBase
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
            // The same type gate as in the other single-CharId messages: only an I64 at id 1 is
            // taken.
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
      oprot.WriteStructBegin(new TStruct("SCDeleteCloseFriendResultMsg"));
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
      StringBuilder sb = new StringBuilder("SCDeleteCloseFriendResultMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I64 CharId at id 1, handled like the other single-id messages in this file.
  /// </summary>
  [Serializable]
  public class SCDeleteFriendMsg : TBase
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
      // The struct name given here goes to the protocol's WriteStructBegin. Binary-style protocols
      // that omit struct names send the same bytes as the other single-CharId messages.
      oprot.WriteStructBegin(new TStruct("SCDeleteFriendMsg"));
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
      StringBuilder sb = new StringBuilder("SCDeleteFriendMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I64 InstanceId at id 1.
  /// </summary>
  [Serializable]
  public class SCDeleteItemMsg : TBase
  {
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
            // A missing field 1 leaves InstanceId at 0 with its flag false. Code receiving this
            // can check __isset.instanceId to tell that case apart from an id that really is 0.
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
      oprot.WriteStructBegin(new TStruct("SCDeleteItemMsg"));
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
      StringBuilder sb = new StringBuilder("SCDeleteItemMsg(");
      sb.Append("InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I64 CharId at id 1, with the same read, write and print behaviour as SCDeleteFriendMsg.
  /// </summary>
  [Serializable]
  public class SCDeletedByFriendMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCDeletedByFriendMsg"));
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
      StringBuilder sb = new StringBuilder("SCDeletedByFriendMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields. Write sends an empty struct, and Read discards any fields present.
  /// </summary>
  [Serializable]
  public class SCDiamondNotEnoughForPowerMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCDiamondNotEnoughForPowerMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDiamondNotEnoughForPowerMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields. Every incoming field is skipped, and ToString always gives
  /// "SCDonateOkMsg()".
  /// </summary>
  [Serializable]
  public class SCDonateOkMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCDonateOkMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDonateOkMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Five fields: a string at id 1, a list of FuncParam structs at id 2, an I32 at id 3 and two I64
  /// values at ids 4 and 5. The string and the list are the two fields that can be null.
  /// </summary>
  [Serializable]
  public class SCDonteGiftMsg : TBase
  {
    /// <summary>
    /// Holds the text from ReadString as given. An empty string read from the wire is "", not null,
    /// and its flag is still raised.
    /// </summary>
    private string _content;
    private List<FuncParam> _funcRespParamList;
    private int _itemId;
    /// <summary>
    /// RecvCharId and SendCharId share the I64 type and differ only in id, 4 and 5. Swapping their
    /// ids on one side would swap the values without any error.
    /// </summary>
    private long _recvCharId;
    private long _sendCharId;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public List<FuncParam> FuncRespParamList
    {
      get { return _funcRespParamList; }
      set { __isset.funcRespParamList = true; _funcRespParamList = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public long RecvCharId
    {
      get { return _recvCharId; }
      set { __isset.recvCharId = true; _recvCharId = value; }
    }

    public long SendCharId
    {
      get { return _sendCharId; }
      set { __isset.sendCharId = true; _sendCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool funcRespParamList;
      public bool itemId;
      public bool recvCharId;
      public bool sendCharId;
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
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              // The list is built locally and assigned after ReadListEnd, so a failure while
              // reading one FuncParam leaves FuncRespParamList unchanged.
              List<FuncParam> _c1 = new List<FuncParam>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each FuncParam element is a fresh instance filled by its own Read, in wire
                // order.
                FuncParam _s4 = new FuncParam();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              FuncRespParamList = _c1;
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
            if (field.Type == TType.I64)
              RecvCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I64)
              SendCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("SCDonteGiftMsg"));
      // Content is written only when it is non-null and its flag is raised. A flagged empty string
      // is sent as a zero-length string.
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (FuncRespParamList != null && __isset.funcRespParamList)
      {
        oprot.WriteFieldBegin(new TField("funcRespParamList", TType.List, 2));
        // The declared element count is taken from the list before the loop. Elements are written
        // one after another, each by its own Write.
        oprot.WriteListBegin(new TList(TType.Struct, FuncRespParamList.Count));
        foreach (FuncParam _e1 in FuncRespParamList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 3));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.recvCharId)
      {
        oprot.WriteFieldBegin(new TField("recvCharId", TType.I64, 4));
        oprot.WriteI64(RecvCharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.sendCharId)
      {
        oprot.WriteFieldBegin(new TField("sendCharId", TType.I64, 5));
        oprot.WriteI64(SendCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCDonteGiftMsg(");
      sb.Append("Content: ");
      // A null Content appends nothing, giving "Content: ,FuncRespParamList: ...". The list prints
      // its type name, or nothing when it is null.
      sb.Append(Content);
      sb.Append(",FuncRespParamList: ");
      sb.Append(FuncRespParamList);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",RecvCharId: ");
      sb.Append(RecvCharId);
      sb.Append(",SendCharId: ");
      sb.Append(SendCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields: Read skips every field, and Write sends an empty struct.
  /// </summary>
  [Serializable]
  public class SCEmailCheckCodeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCEmailCheckCodeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCEmailCheckCodeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two I32 values: RemainTimes at id 1 and TipId at id 2. Neither is range-checked here.
  /// </summary>
  [Serializable]
  public class SCExitClientMsg : TBase
  {
    private int _remainTimes;
    private int _tipId;

    public int RemainTimes
    {
      get { return _remainTimes; }
      set { __isset.remainTimes = true; _remainTimes = value; }
    }

    public int TipId
    {
      get { return _tipId; }
      set { __isset.tipId = true; _tipId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool remainTimes;
      public bool tipId;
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
            // Each of the two ids accepts only I32. A mismatched type is skipped, and the property
            // keeps its old value.
            if (field.Type == TType.I32)
              RemainTimes = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              TipId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCExitClientMsg"));
      if (__isset.remainTimes)
      {
        oprot.WriteFieldBegin(new TField("remainTimes", TType.I32, 1));
        oprot.WriteI32(RemainTimes);
        oprot.WriteFieldEnd();
      }
      if (__isset.tipId)
      {
        oprot.WriteFieldBegin(new TField("tipId", TType.I32, 2));
        oprot.WriteI32(TipId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both values are printed even when unset. Example: only TipId = 12 set gives
    /// "SCExitClientMsg(RemainTimes: 0,TipId: 12)".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCExitClientMsg(");
      sb.Append("RemainTimes: ");
      sb.Append(RemainTimes);
      sb.Append(",TipId: ");
      sb.Append(TipId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields. Write sends only the struct begin, the Stop marker and the struct end.
  /// </summary>
  [Serializable]
  public class SCExitInviteRoomMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCExitInviteRoomMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCExitInviteRoomMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I64 CharId at id 1.
  /// </summary>
  [Serializable]
  public class SCExitRoomMsg : TBase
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
            // If field 1 is absent or has the wrong type, CharId keeps whatever this instance held
            // before.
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
      oprot.WriteStructBegin(new TStruct("SCExitRoomMsg"));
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
      StringBuilder sb = new StringBuilder("SCExitRoomMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32 BagCount at id 1. Nothing here relates it to any earlier count or checks its sign.
  /// </summary>
  [Serializable]
  public class SCExpandBagResultMsg : TBase
  {
    private int _bagCount;

    public int BagCount
    {
      get { return _bagCount; }
      set { __isset.bagCount = true; _bagCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bagCount;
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
            // A BagCount sent with another wire type is skipped, not converted.
            if (field.Type == TType.I32)
              BagCount = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCExpandBagResultMsg"));
      if (__isset.bagCount)
      {
        oprot.WriteFieldBegin(new TField("bagCount", TType.I32, 1));
        oprot.WriteI32(BagCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCExpandBagResultMsg(");
      sb.Append("BagCount: ");
      sb.Append(BagCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32 VipDiamond at id 1.
  /// </summary>
  [Serializable]
  public class SCExpireVIPMsg : TBase
  {
    private int _vipDiamond;

    public int VipDiamond
    {
      get { return _vipDiamond; }
      set { __isset.vipDiamond = true; _vipDiamond = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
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
            if (field.Type == TType.I32)
              VipDiamond = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCExpireVIPMsg"));
      // VipDiamond is written only when its flag is raised. A flagged 0 is sent, so the reader
      // receives 0 with its flag raised.
      if (__isset.vipDiamond)
      {
        oprot.WriteFieldBegin(new TField("vipDiamond", TType.I32, 1));
        oprot.WriteI32(VipDiamond);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCExpireVIPMsg(");
      sb.Append("VipDiamond: ");
      sb.Append(VipDiamond);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields: Read skips whatever arrives, and Write sends an empty struct.
  /// </summary>
  [Serializable]
  public class SCFavoriteAvatarsInfoMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCFavoriteAvatarsInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCFavoriteAvatarsInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields. ToString always gives "SCFinishGuildTaskMsg()".
  /// </summary>
  [Serializable]
  public class SCFinishGuildTaskMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCFinishGuildTaskMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCFinishGuildTaskMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A list of I64 values at id 1, with no nested structs.
  /// </summary>
  [Serializable]
  public class SCFriendCharIdListMsg : TBase
  {
    private List<long> _charIds;

    public List<long> CharIds
    {
      get { return _charIds; }
      set { __isset.charIds = true; _charIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charIds;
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
              // Elements are primitives read directly with ReadI64, so no per-element instance is
              // created.
              List<long> _c1 = new List<long>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Values are appended in wire order, and duplicates are kept. Example: 5, 5, 8
                // gives a list of three, unlike the map in SCDanceInputStatusMsg, where a repeated
                // key collapses.
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              CharIds = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCFriendCharIdListMsg"));
      if (CharIds != null && __isset.charIds)
      {
        oprot.WriteFieldBegin(new TField("charIds", TType.List, 1));
        // The header declares I64 elements and the current Count. The foreach below must write
        // that many values, so the list must not change while Write runs.
        oprot.WriteListBegin(new TList(TType.I64, CharIds.Count));
        foreach (long _e1 in CharIds)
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
      StringBuilder sb = new StringBuilder("SCFriendCharIdListMsg(");
      sb.Append("CharIds: ");
      // A list prints its type name rather than its contents, and nothing when it is null.
      sb.Append(CharIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// An I32 PageIndex at id 1 and a list of DanceRoomInfo structs at id 2. Nothing here relates the
  /// page index to the number of rooms in the list.
  /// </summary>
  [Serializable]
  public class SCFriendDanceRoomInfosMsg : TBase
  {
    private int _pageIndex;
    private List<DanceRoomInfo> _roomInfos;

    public int PageIndex
    {
      get { return _pageIndex; }
      set { __isset.pageIndex = true; _pageIndex = value; }
    }

    public List<DanceRoomInfo> RoomInfos
    {
      get { return _roomInfos; }
      set { __isset.roomInfos = true; _roomInfos = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool pageIndex;
      public bool roomInfos;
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
              PageIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              // The list is built locally and assigned after ReadListEnd. A header count of 0
              // yields an empty list with the flag raised.
              List<DanceRoomInfo> _c1 = new List<DanceRoomInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                DanceRoomInfo _s4 = new DanceRoomInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              RoomInfos = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCFriendDanceRoomInfosMsg"));
      if (__isset.pageIndex)
      {
        oprot.WriteFieldBegin(new TField("pageIndex", TType.I32, 1));
        oprot.WriteI32(PageIndex);
        oprot.WriteFieldEnd();
      }
      // PageIndex can be sent while RoomInfos is left out, if RoomInfos is null or unflagged. A
      // reader then keeps its previous RoomInfos, or null on a fresh instance.
      if (RoomInfos != null && __isset.roomInfos)
      {
        oprot.WriteFieldBegin(new TField("roomInfos", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, RoomInfos.Count));
        foreach (DanceRoomInfo _e1 in RoomInfos)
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
      StringBuilder sb = new StringBuilder("SCFriendDanceRoomInfosMsg(");
      sb.Append("PageIndex: ");
      sb.Append(PageIndex);
      sb.Append(",RoomInfos: ");
      sb.Append(RoomInfos);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A list of BusinessCardInfo structs at id 1 and a one-byte FriendType at id 2.
  /// </summary>
  [Serializable]
  public class SCFriendListMsg : TBase
  {
    private List<BusinessCardInfo> _friendList;
    private byte _friendType;

    public List<BusinessCardInfo> FriendList
    {
      get { return _friendList; }
      set { __isset.friendList = true; _friendList = value; }
    }

    public byte FriendType
    {
      get { return _friendType; }
      set { __isset.friendType = true; _friendType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool friendList;
      public bool friendType;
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
              List<BusinessCardInfo> _c1 = new List<BusinessCardInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each element is a fresh BusinessCardInfo filled by its own Read and appended in
                // wire order.
                BusinessCardInfo _s4 = new BusinessCardInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              FriendList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Only the Byte wire type is accepted for FriendType. Any other type is skipped,
            // leaving FriendType as it was.
            if (field.Type == TType.Byte)
              FriendType = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("SCFriendListMsg"));
      // Write sends the list before FriendType because its id is lower. A null list is left out
      // even when flagged, and FriendType can still be sent alone.
      if (FriendList != null && __isset.friendList)
      {
        oprot.WriteFieldBegin(new TField("friendList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, FriendList.Count));
        foreach (BusinessCardInfo _e1 in FriendList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.friendType)
      {
        oprot.WriteFieldBegin(new TField("friendType", TType.Byte, 2));
        oprot.WriteByte(FriendType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCFriendListMsg(");
      sb.Append("FriendList: ");
      sb.Append(FriendList);
      sb.Append(",FriendType: ");
      sb.Append(FriendType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// An I64 CharId at id 1 and a Bool at id 2.
  /// </summary>
  [Serializable]
  public class SCFriendOnlineStatusMsg : TBase
  {
    private long _charId;
    /// <summary>
    /// false is both the default and a real value. Only __isset.online shows whether the field was
    /// actually received or set.
    /// </summary>
    private bool _online;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public bool Online
    {
      get { return _online; }
      set { __isset.online = true; _online = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool online;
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
            // Only the Bool wire type is accepted. A flag sent as a Byte is skipped, so Online
            // keeps its previous value.
            if (field.Type == TType.Bool)
              Online = iprot.ReadBool();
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
      oprot.WriteStructBegin(new TStruct("SCFriendOnlineStatusMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      // A flagged false is written as a Bool field. An unflagged Online is left out entirely, so
      // the reader keeps its own default of false with its flag not raised.
      if (__isset.online)
      {
        oprot.WriteFieldBegin(new TField("online", TType.Bool, 2));
        oprot.WriteBool(Online);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCFriendOnlineStatusMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Online: ");
      // Append(bool) prints "True" or "False", and prints "False" even when the field was never
      // set.
      sb.Append(Online);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
