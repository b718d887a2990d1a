/*
 * Holds one prize-draw record as a Thrift struct, plus a wrapper for the whole table, and groups
 * its reward pools by rarity for random picks. Every property setter raises a flag in __isset.
 * Read assigns through those setters, and Write emits only flagged fields, so a value round-trips
 * only when it was set through its property. After loading, FillPoolMap must run once to group the
 * male and female pools by Rare and to build the sorted list of rarity values. RandomLotteryGift
 * then picks a VRate entry weighted by ShowRate, uses its position as an index into that sorted
 * list, and picks a uniform member of the matching gender's group.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Each field has a numbered wire ID that Read and Write agree on; the two Hashtables and the index
/// list further down are never serialized and are filled only by FillPoolMap.
/// </summary>
[Serializable]
public class LotteryData : TBase
{
  /// <summary>
  /// Backing fields for the properties below; assigning one of these directly skips its __isset
  /// flag, so Write would then leave that value out.
  /// </summary>
  private int _ID;
  private int _ItemID;
  private string _Sprite1;
  private int _CounterID;
  private int _TimeMin;
  private int _TimeMax;
  private List<LotteryPool> _vLotteryPoolMale;
  private int _SpecialAwardFlag;
  private int _SpecialMax;
  private List<LotteryPool> _vLotteryPoolFemale;
  private int _TimeMid;
  private List<double> _Param;
  private string _Sprite2;
  private List<LotteryRate> _vRate;
  private int _AwardAvatar;
  private int _AwardInfo;
  private string _ButtonSprite;
  private int _SelectedPartical;
  private int _CostFreeIB;
  private int _FreeIBMessageID;
  private int _CostIB;
  private int _IBMessageID;
  private string _SpritAtlas;
	private string _ButtonSpritAtlas;

  /// <summary>
  /// Maps a Rare value to the List&lt;LotteryPool&gt; of female pools with that value; keys are
  /// boxed ints, so lookups match by value.
  /// </summary>
  private Hashtable mapLotteryPoolFemale = new Hashtable();
  /// <summary>
  /// Same grouping as above, for the male pools.
  /// </summary>
  private Hashtable mapLotteryPoolMale = new Hashtable();
  /// <summary>
  /// Distinct Rare values from the male pools only, sorted ascending by FillPoolMap; positions in
  /// this list are the rarity indexes used by GetPoolByRareIndex, GetRareLevel and
  /// RandomLotteryGift.
  /// </summary>
  private List<int> m_RareIndexList = new List<int>();


  /// <summary>
  /// Every setter in this class records the assignment in __isset before storing the value, and
  /// that flag is what lets Write include the field; the getters only return the stored value.
  /// </summary>
  public int ID
  {
    get
    {
      return _ID;
    }
    set
    {
      __isset.ID = true;
      this._ID = value;
    }
  }

  public int ItemID
  {
    get
    {
      return _ItemID;
    }
    set
    {
      __isset.ItemID = true;
      this._ItemID = value;
    }
  }

  public string Sprite1
  {
    get
    {
      return _Sprite1;
    }
    set
    {
      __isset.Sprite1 = true;
      this._Sprite1 = value;
    }
  }

  public int CounterID
  {
    get
    {
      return _CounterID;
    }
    set
    {
      __isset.CounterID = true;
      this._CounterID = value;
    }
  }

  public int TimeMin
  {
    get
    {
      return _TimeMin;
    }
    set
    {
      __isset.TimeMin = true;
      this._TimeMin = value;
    }
  }

  public int TimeMax
  {
    get
    {
      return _TimeMax;
    }
    set
    {
      __isset.TimeMax = true;
      this._TimeMax = value;
    }
  }

  /// <summary>
  /// Replacing this list after FillPoolMap has run does not rebuild the rarity groups, which still
  /// hold the old pools.
  /// </summary>
  public List<LotteryPool> VLotteryPoolMale
  {
    get
    {
      return _vLotteryPoolMale;
    }
    set
    {
      __isset.vLotteryPoolMale = true;
      this._vLotteryPoolMale = value;
    }
  }

  public int SpecialAwardFlag
  {
    get
    {
      return _SpecialAwardFlag;
    }
    set
    {
      __isset.SpecialAwardFlag = true;
      this._SpecialAwardFlag = value;
    }
  }

  public int SpecialMax
  {
    get
    {
      return _SpecialMax;
    }
    set
    {
      __isset.SpecialMax = true;
      this._SpecialMax = value;
    }
  }

  /// <summary>
  /// As with the male list, a new value here is not reflected in the grouped map until FillPoolMap
  /// runs again.
  /// </summary>
  public List<LotteryPool> VLotteryPoolFemale
  {
    get
    {
      return _vLotteryPoolFemale;
    }
    set
    {
      __isset.vLotteryPoolFemale = true;
      this._vLotteryPoolFemale = value;
    }
  }

  public int TimeMid
  {
    get
    {
      return _TimeMid;
    }
    set
    {
      __isset.TimeMid = true;
      this._TimeMid = value;
    }
  }

  public List<double> Param
  {
    get
    {
      return _Param;
    }
    set
    {
      __isset.Param = true;
      this._Param = value;
    }
  }

  public string Sprite2
  {
    get
    {
      return _Sprite2;
    }
    set
    {
      __isset.Sprite2 = true;
      this._Sprite2 = value;
    }
  }

  /// <summary>
  /// Order matters: RandomLotteryGift pairs entry i with the i-th smallest male Rare value, so
  /// entries have to follow ascending rarity order.
  /// </summary>
  public List<LotteryRate> VRate
  {
    get
    {
      return _vRate;
    }
    set
    {
      __isset.vRate = true;
      this._vRate = value;
    }
  }

  public int AwardAvatar
  {
    get
    {
      return _AwardAvatar;
    }
    set
    {
      __isset.AwardAvatar = true;
      this._AwardAvatar = value;
    }
  }

  public int AwardInfo
  {
    get
    {
      return _AwardInfo;
    }
    set
    {
      __isset.AwardInfo = true;
      this._AwardInfo = value;
    }
  }


  public string ButtonSprite
  {
    get
    {
      return _ButtonSprite;
    }
    set
    {
      __isset.ButtonSprite = true;
      this._ButtonSprite = value;
    }
  }


  public int SelectedPartical
  {
    get
    {
      return _SelectedPartical;
    }
    set
    {
      __isset.SelectedPartical = true;
      this._SelectedPartical = value;
    }
  }


  public int CostFreeIB
  {
    get
    {
      return _CostFreeIB;
    }
    set
    {
      __isset.CostFreeIB = true;
      this._CostFreeIB = value;
    }
  }


  public int FreeIBMessageID
  {
    get
    {
      return _FreeIBMessageID;
    }
    set
    {
      __isset.FreeIBMessageID = true;
      this._FreeIBMessageID = value;
    }
  }


  public int CostIB
  {
    get
    {
      return _CostIB;
    }
    set
    {
      __isset.CostIB = true;
      this._CostIB = value;
    }
  }


  public int IBMessageID
  {
    get
    {
      return _IBMessageID;
    }
    set
    {
      __isset.IBMessageID = true;
      this._IBMessageID = value;
    }
  }


  public string SpritAtlas
  {
    get
    {
      return _SpritAtlas;
    }
    set
    {
      __isset.SpritAtlas = true;
      this._SpritAtlas = value;
    }
  }

	
  public string ButtonSpritAtlas
	{
		get
		{
			return _ButtonSpritAtlas;
		}
		set
		{
			__isset.ButtonSpritAtlas = true;
			this._ButtonSpritAtlas = value;
		}
	}

	

  /// <summary>
  /// One flag per serialized field, all false on a new object; the shown setters only ever set a
  /// flag to true.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool ID;
    public bool ItemID;
    public bool Sprite1;
    public bool CounterID;
    public bool TimeMin;
    public bool TimeMax;
    public bool vLotteryPoolMale;
    public bool SpecialAwardFlag;
    public bool SpecialMax;
    public bool vLotteryPoolFemale;
    public bool TimeMid;
    public bool Param;
    public bool Sprite2;
    public bool vRate;
    public bool AwardAvatar;
    public bool AwardInfo;
		public bool ButtonSprite;
		public bool SelectedPartical;
		public bool CostFreeIB;
		public bool FreeIBMessageID;
		public bool CostIB;
		public bool IBMessageID;
		public bool SpritAtlas;
    public bool ButtonSpritAtlas;
	}

  /// <summary>
  /// Public, so outside code can read or change which fields Write will emit.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// Reads fields in any order until the Stop marker. A known ID with the expected wire type is
  /// stored through its property, which also sets its flag. A wrong type, or an ID with no case
  /// here such as 13, 14 or 16, is skipped, and the old value stays.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop marks the end of this struct's fields, so anything after it belongs to the enclosing
      // data.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            ID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            ItemID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Sprite1 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            CounterID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            TimeMin = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            TimeMax = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              // A fresh list replaces any earlier one, so a repeated field 7 keeps only the last
              // list read.
              VLotteryPoolMale = new List<LotteryPool>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                LotteryPool _elem2;
                _elem2 = new LotteryPool();
                // Each element is read by LotteryPool.Read from the same protocol before the next
                // element starts.
                _elem2.Read(iprot);
                VLotteryPoolMale.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            SpecialAwardFlag = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            SpecialMax = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              // A fresh list is created here too, replacing any female pools read earlier.
              VLotteryPoolFemale = new List<LotteryPool>();
              TList _list3 = iprot.ReadListBegin();
              for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
              {
                LotteryPool _elem5;
                _elem5 = new LotteryPool();
                _elem5.Read(iprot);
                VLotteryPoolFemale.Add(_elem5);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            TimeMid = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.List) {
            {
              // The element count comes from the list header, and each entry is read as a double.
              Param = new List<double>();
              TList _list6 = iprot.ReadListBegin();
              for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
              {
                double _elem8;
                _elem8 = 0;
                _elem8 = iprot.ReadDouble();
                Param.Add(_elem8);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.String) {
            Sprite2 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.List) {
            {
              // The rate entries keep their wire order, which is the order RandomLotteryGift
              // walks.
              VRate = new List<LotteryRate>();
              TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                LotteryRate _elem11;
                _elem11 = new LotteryRate();
                _elem11.Read(iprot);
                VRate.Add(_elem11);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            AwardAvatar = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            AwardInfo = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
		    case 20:
          if (field.Type == TType.String) {
            ButtonSprite = iprot.ReadString();
          }
          else
          {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
			  case 21:
          if (field.Type == TType.I32) {
            SelectedPartical = iprot.ReadI32();
          }
          else
          {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
			  case 22:
          if (field.Type == TType.I32) {
            CostFreeIB = iprot.ReadI32();
          }
          else
          {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
			  case 23:
          if (field.Type == TType.I32) {
            FreeIBMessageID = iprot.ReadI32();
          }
          else
          {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
			  case 24:
          if (field.Type == TType.I32) {
            CostIB = iprot.ReadI32();
          }
          else
          {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
			  case 25:
          if (field.Type == TType.I32) {
            IBMessageID = iprot.ReadI32();
          }
          else
          {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
			  case 26:
          if (field.Type == TType.String) {
            SpritAtlas = iprot.ReadString();
          }
          else
          {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;  
			  case 27:
          if (field.Type == TType.String)
          {
            ButtonSpritAtlas = iprot.ReadString();
          }
          else
          {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
					
			
        // Skipping by wire type consumes the whole unknown value, nested lists included, so the
        // next header lines up.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field, skipped or stored, is closed before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ascending ID order and ends with a Stop marker so Read knows where
  /// the struct ends. One TField is reused, and each block overwrites its name, type and ID before
  /// use.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("LotteryData");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.ID) {
      field.Name = "ID";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ID);
      oprot.WriteFieldEnd();
    }
    if (__isset.ItemID) {
      field.Name = "ItemID";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ItemID);
      oprot.WriteFieldEnd();
    }
    // Reference fields need both a set flag and a non-null value; a flagged null is left out
    // instead of being written.
    if (Sprite1 != null && __isset.Sprite1) {
      field.Name = "Sprite1";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Sprite1);
      oprot.WriteFieldEnd();
    }
    if (__isset.CounterID) {
      field.Name = "CounterID";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CounterID);
      oprot.WriteFieldEnd();
    }
    if (__isset.TimeMin) {
      field.Name = "TimeMin";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TimeMin);
      oprot.WriteFieldEnd();
    }
    if (__isset.TimeMax) {
      field.Name = "TimeMax";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TimeMax);
      oprot.WriteFieldEnd();
    }
    if (VLotteryPoolMale != null && __isset.vLotteryPoolMale) {
      field.Name = "vLotteryPoolMale";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count, which the reader uses to know how
        // many LotteryPool structs follow.
        oprot.WriteListBegin(new TList(TType.Struct, VLotteryPoolMale.Count));
        foreach (LotteryPool _iter12 in VLotteryPoolMale)
        {
          _iter12.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.SpecialAwardFlag) {
      field.Name = "SpecialAwardFlag";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SpecialAwardFlag);
      oprot.WriteFieldEnd();
    }
    if (__isset.SpecialMax) {
      field.Name = "SpecialMax";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SpecialMax);
      oprot.WriteFieldEnd();
    }
    if (VLotteryPoolFemale != null && __isset.vLotteryPoolFemale) {
      field.Name = "vLotteryPoolFemale";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, VLotteryPoolFemale.Count));
        foreach (LotteryPool _iter13 in VLotteryPoolFemale)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.TimeMid) {
      field.Name = "TimeMid";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TimeMid);
      oprot.WriteFieldEnd();
    }
    if (Param != null && __isset.Param) {
      field.Name = "Param";
      field.Type = TType.List;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      {
        // Param is written as a list of doubles, matching the TType.Double elements that Read
        // expects for field 12.
        oprot.WriteListBegin(new TList(TType.Double, Param.Count));
        foreach (double _iter14 in Param)
        {
          oprot.WriteDouble(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Sprite2 != null && __isset.Sprite2) {
      field.Name = "Sprite2";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Sprite2);
      oprot.WriteFieldEnd();
    }
    if (VRate != null && __isset.vRate) {
      field.Name = "vRate";
      field.Type = TType.List;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, VRate.Count));
        foreach (LotteryRate _iter15 in VRate)
        {
          _iter15.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.AwardAvatar) {
      field.Name = "AwardAvatar";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AwardAvatar);
      oprot.WriteFieldEnd();
    }
    if (__isset.AwardInfo) {
      field.Name = "AwardInfo";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AwardInfo);
      oprot.WriteFieldEnd();
    }
		if (ButtonSprite != null && __isset.ButtonSprite)
    {
      field.Name = "ButtonSprite";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ButtonSprite);
      oprot.WriteFieldEnd();
    }
		if (__isset.SelectedPartical)
    {
      field.Name = "SelectedPartical";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SelectedPartical);
      oprot.WriteFieldEnd();
    }
		if (__isset.CostFreeIB)
    {
      field.Name = "CostFreeIB";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CostFreeIB);
      oprot.WriteFieldEnd();
    }
		if (__isset.FreeIBMessageID)
    {
      field.Name = "FreeIBMessageID";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FreeIBMessageID);
      oprot.WriteFieldEnd();
    }
		if (__isset.CostIB)
    {
      field.Name = "CostIB";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CostIB);
      oprot.WriteFieldEnd();
    }
		if (__isset.IBMessageID)
    {
      field.Name = "IBMessageID";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(IBMessageID);
      oprot.WriteFieldEnd();
    }

		if (SpritAtlas != null && __isset.SpritAtlas)
    {
      field.Name = "SpritAtlas";
      field.Type = TType.String;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SpritAtlas);
      oprot.WriteFieldEnd();
    }	

		if (ButtonSpritAtlas != null && __isset.ButtonSpritAtlas)
		{
			field.Name = "ButtonSpritAtlas";
			field.Type = TType.String;
			field.ID = 27;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(ButtonSpritAtlas);
			oprot.WriteFieldEnd();
		}
	


		// The Stop marker is written even when no flag is set, so an empty struct still reads back
		// cleanly.
		oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists are appended through their own ToString, so they appear as type names rather than their
  /// elements; null strings append nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("LotteryData(");
    __sb.Append("ID: ");
    __sb.Append(ID);
    __sb.Append(",ItemID: ");
    __sb.Append(ItemID);
    __sb.Append(",Sprite1: ");
    __sb.Append(Sprite1);
    __sb.Append(",CounterID: ");
    __sb.Append(CounterID);
    __sb.Append(",TimeMin: ");
    __sb.Append(TimeMin);
    __sb.Append(",TimeMax: ");
    __sb.Append(TimeMax);
    __sb.Append(",VLotteryPoolMale: ");
    __sb.Append(VLotteryPoolMale);
    __sb.Append(",SpecialAwardFlag: ");
    __sb.Append(SpecialAwardFlag);
    __sb.Append(",SpecialMax: ");
    __sb.Append(SpecialMax);
    __sb.Append(",VLotteryPoolFemale: ");
    __sb.Append(VLotteryPoolFemale);
    __sb.Append(",TimeMid: ");
    __sb.Append(TimeMid);
    __sb.Append(",Param: ");
    __sb.Append(Param);
    __sb.Append(",Sprite2: ");
    __sb.Append(Sprite2);
    __sb.Append(",VRate: ");
    __sb.Append(VRate);
    __sb.Append(",AwardAvatar: ");
    __sb.Append(AwardAvatar);
    __sb.Append(",AwardInfo: ");
    __sb.Append(AwardInfo);
    __sb.Append(",ButtonSprite: ");
    __sb.Append(ButtonSprite);
    __sb.Append(",SelectedPartical: ");
    __sb.Append(SelectedPartical);
    __sb.Append(",CostFreeIB: ");
    __sb.Append(CostFreeIB);
    __sb.Append(",FreeIBMessageID: ");
    __sb.Append(FreeIBMessageID);
    __sb.Append(",CostIB: ");
    __sb.Append(CostIB);
    __sb.Append(",IBMessageID: ");
    __sb.Append(IBMessageID);
    __sb.Append(",SpritAtlas: ");
    __sb.Append(SpritAtlas);
    __sb.Append(",ButtonSpritAtlas: ");
    __sb.Append(ButtonSpritAtlas);
    __sb.Append(")");
    return __sb.ToString();
  }

  

  /// <summary>
  /// Groups both gender pool lists by Rare and records each distinct male Rare value once, then
  /// sorts those values. Call it once after Read and before any draw. A second call appends every
  /// pool to its group again, and a null pool list makes the foreach throw NullReferenceException.
  /// </summary>
  public void FillPoolMap()
  {
		
    foreach (LotteryPool pool in VLotteryPoolMale)
    {
      List<LotteryPool> subPools = null;
      // The first time a Rare value is seen, it gets a new group and, for males only, an entry in
      // the index list; this keeps that list free of duplicates.
      if (!mapLotteryPoolMale.Contains(pool.Rare))
      {
        subPools = new List<LotteryPool>();
        mapLotteryPoolMale[pool.Rare] = subPools;
        m_RareIndexList.Add(pool.Rare);
      }
      else
      {
        subPools = mapLotteryPoolMale[pool.Rare] as List<LotteryPool>;
      }

      subPools.Add(pool);
    }
    foreach (LotteryPool pool in VLotteryPoolFemale)
    {
      // Female Rare values are grouped but never added to m_RareIndexList, so a female group is
      // reachable by index only when the same Rare value also appears among the male pools.
      List<LotteryPool> subPools = null;
      if (!mapLotteryPoolFemale.Contains(pool.Rare))
      {
        subPools = new List<LotteryPool>();
        mapLotteryPoolFemale[pool.Rare] = subPools;
      }
      else
      {
        subPools = mapLotteryPoolFemale[pool.Rare] as List<LotteryPool>;
      }
      subPools.Add(pool);
    }

    // The list is sorted after both loops. For example, male Rare values 3, 1, 3, 5 leave [1, 3,
    // 5], so index 0 means Rare 1 and index 2 means Rare 5.
    m_RareIndexList.Sort();
  }
	

  /// <summary>
  /// Turns a rarity index into its Rare value and returns that value's group from the male map for
  /// bSex 0 or the female map for bSex 1. Any other bSex gives null. An index outside the list
  /// throws ArgumentOutOfRangeException. A Rare value absent from the chosen map gives null.
  /// </summary>
  public List<LotteryPool> GetPoolByRareIndex(int nRareIndex, Byte bSex)
  {
    int nRareValue = m_RareIndexList[nRareIndex];
    if (bSex == 0)
    {
      return mapLotteryPoolMale[nRareValue] as List<LotteryPool>;
    }
    else if (bSex == 1)
    {
      return mapLotteryPoolFemale[nRareValue] as List<LotteryPool>;
    }

    return null;
  }
  /// <summary>
  /// Ranks a Rare value counting down from the highest. With [1, 3, 5], Rare 5 gives 3 - 1 - 2 = 0
  /// and Rare 1 gives 2. A value not in the list returns 99.
  /// </summary>
  public int GetRareLevel(int nRareValue)
  {
    for (int i = 0; i < m_RareIndexList.Count; i++)
    {
      if (m_RareIndexList[i] == nRareValue)
      {
        return m_RareIndexList.Count - 1 - i;
      }
    }
    return 99;
  }
  /// <summary>
  /// Picks a VRate entry weighted by ShowRate, maps its position to a rarity group for the given
  /// bSex, and returns a uniform member of that group, or null when any step finds nothing.
  /// </summary>
  public LotteryPool RandomLotteryGift(Byte bSex)
  {
    int nTotalRate = 0;
    // Sums the weights; the sum is the upper bound of the draw, so a single entry with ShowRate 0
    // can never be picked.
    foreach (LotteryRate rate in VRate)
    {
      nTotalRate += rate.ShowRate;
    }

    // Integer Random.Range excludes its upper bound, so the draw runs from 1 to nTotalRate
    // inclusive.
    int nRandRate = UnityEngine.Random.Range(1, nTotalRate + 1);
    int nRateIndex = -1;
    for (int i = 0; i < VRate.Count; i++)
    {
      LotteryRate rate = VRate[i];
      // Subtracts each weight until the remainder reaches zero or below. With rates 50, 30, 20 and
      // a draw of 65, the remainder is 15 after the first entry and -15 after the second, so index
      // 1 is picked; a draw of exactly 50 stops at index 0.
      nRandRate -= rate.ShowRate;
      if (nRandRate <= 0)
      {
        nRateIndex = i;
        break;
      }
    }
    // -1 means no entry brought the remainder to zero or below, as when every ShowRate is zero;
    // the method then returns null.
    if (nRateIndex >= 0)
    {
      // The VRate position is reused as the rarity index, pairing entry i with the i-th smallest
      // male Rare value.
      List<LotteryPool> subPools = GetPoolByRareIndex(nRateIndex, bSex);
      if (subPools != null)
      {
        // Uniform pick within the group; for an empty group no value can pass the range check
        // below, so null is returned.
        int randNum = UnityEngine.Random.Range(0, subPools.Count);
        if (randNum < subPools.Count && randNum >= 0)
        {
          return subPools[randNum];
        }
      }
    }
    return null;
  }

}

/// <summary>
/// Top-level table holding every draw record as Thrift field 1; LotteryDataReader.Array2Hash
/// indexes its list by ID.
/// </summary>
[System.Serializable]
public class LotteryDataArray : TBase {
  private List<LotteryData> _vLotteryData;
  
  #region Property 
  public List<LotteryData> VLotteryData
  {
    get
    {
      return _vLotteryData;
    }
    set
    {
      __isset.vLotteryData = true;
      this._vLotteryData = value;
    }
  }
	#endregion Property 
      
  [Serializable]
  public struct Isset {
    public bool vLotteryData;
  }

  public Isset __isset;

  /// <summary>
  /// Same loop as LotteryData.Read, with a single known field. Each element is a full LotteryData
  /// read, so its pool maps stay empty until FillPoolMap runs.
  /// </summary>
  public void Read (TProtocol iprot) {
    iprot.ReadStructBegin();
    while (true) {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              // A repeated field 1 replaces the earlier list rather than extending it.
              VLotteryData = new List<LotteryData>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                LotteryData _elem2;
                _elem2 = new LotteryData();
                _elem2.Read(iprot);
                VLotteryData.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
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
  /// Writes the list only when it is both flagged and non-null, and each record writes itself
  /// through LotteryData.Write.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("LotteryDataArray");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (VLotteryData != null && __isset.vLotteryData) {
      field.Name = "vLotteryData";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, VLotteryData.Count));
        foreach (LotteryData _iter3 in VLotteryData)
        {
          _iter3.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The list is appended through its own ToString, so the individual records are not printed.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("LotteryDataArray(");
    __sb.Append("VLotteryData: ");
    __sb.Append(VLotteryData);
    __sb.Append(")");
    return __sb.ToString();
  }

}
