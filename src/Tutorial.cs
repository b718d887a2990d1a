/*
 * Holds one tutorial table row and a container of rows, moves both to and from a Thrift protocol,
 * and builds an id-keyed lookup table from the rows. Every property setter raises a matching flag
 * in __isset, and Write emits only flagged fields, so a value counts as present only once it has
 * been assigned, either by code or by Read. TutorialLineArray.Read creates each TutorialLine and
 * calls its Read in list order, and TutorialLineArray.Write calls each row's Write in turn.
 * TutorialLineReader gets a TutorialLineArray from a stream via XmlObjDeserializer, then folds its
 * rows into a caller-supplied Hashtable keyed by NId.
 */
using System;
using System.Collections;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// One row of the tutorial table. Each private field backs one property and has a same-named flag
/// in Isset. Its Thrift field ID is fixed twice, by the case labels in Read and by the IDs in
/// Write, and the two must stay in step or written data will not read back into the same property.
/// </summary>
[Serializable]
public class TutorialLine : TBase
{
  /// <summary>
  /// Key used by TutorialLineReader.Array2Hash, carried as Thrift field 1.
  /// </summary>
  private int _nId;
  private int _nNextId;
  private int _nUiId;
  private string _szName;
  private int _nUiCounter;
  private string _szWidgetName;
  private string _szInfo_M;
  private string _szInfo_F;
  /// <summary>
  /// Held as the enum but carried on the wire as a 32-bit int in field 10. Read casts whatever int
  /// arrives, and a C# enum cast does not check that the value names a defined member.
  /// </summary>
  private ETutorialMtualType _nMtualType;
  private int _nSlideLength;
  private int _nBtnType;
  private int _TimerToNext;
  private int _RetryToTuto;
  private int _nSkip;
  private int _M_SoundID;
  private int _F_SoundID;
  /// <summary>
  /// Thrift field 18. It stays null until it is assigned or read, and Write skips it while it is
  /// null.
  /// </summary>
  private System.Collections.Generic.List<int> _M_ActionID;
  /// <summary>
  /// Thrift field 19, handled exactly like M_ActionID.
  /// </summary>
  private System.Collections.Generic.List<int> _F_ActionID;
  private int _nChatBox;
  private string _M_DisInfo;
  private string _F_DisInfo;
  private int _M_DisSoundID;
  private int _F_DisSoundID;
  private int _M_DisActionID;
  private int _F_DisActionID;
  private int _nMarquee;
  private int _NeedDetail;
  private int _ShowScene;

  /// <summary>
  /// Presence flags. A flag becomes true once its property is set, even to 0 or null, and nothing
  /// in this class ever clears it.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// A value type, so copying a TutorialLine's __isset copies the flags instead of sharing them.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool nId;
    public bool nNextId;
    public bool nUiId;
    public bool szName;
    public bool nUiCounter;
    public bool szWidgetName;
    public bool szInfo_M;
    public bool szInfo_F;
    public bool nMtualType;
    public bool nSlideLength;
    public bool nBtnType;
    public bool TimerToNext;
    public bool RetryToTuto;
    public bool nSkip;
    public bool M_SoundID;
    public bool F_SoundID;
    public bool M_ActionID;
    public bool F_ActionID;
    public bool nChatBox;
    public bool M_DisInfo;
    public bool F_DisInfo;
    public bool M_DisSoundID;
    public bool F_DisSoundID;
    public bool M_DisActionID;
    public bool F_DisActionID;
    public bool nMarquee;
    public bool NeedDetail;
    public bool ShowScene;
  }

  /// <summary>
  /// Leaves every field at its default and every flag false, so a fresh instance writes as an empty
  /// struct holding only the stop marker.
  /// </summary>
  public TutorialLine() {
  }

  public int NId {
    get {
      return _nId;
    }
    // Every setter in this class sets the flag and then stores the value. As a result, assigning
    // the default 0 still marks the field for writing.
    set {
      __isset.nId = true;
      this._nId = value;
    }
  }

  public int NNextId {
    get {
      return _nNextId;
    }
    set {
      __isset.nNextId = true;
      this._nNextId = value;
    }
  }

  public int NUiId {
    get {
      return _nUiId;
    }
    set {
      __isset.nUiId = true;
      this._nUiId = value;
    }
  }

  public string SzName {
    get {
      return _szName;
    }
    // Assigning null still raises the flag. Write also requires a non-null value, though, so a
    // null string is left out of the output.
    set {
      __isset.szName = true;
      this._szName = value;
    }
  }

  public int NUiCounter {
    get {
      return _nUiCounter;
    }
    set {
      __isset.nUiCounter = true;
      this._nUiCounter = value;
    }
  }

  public string SzWidgetName {
    get {
      return _szWidgetName;
    }
    set {
      __isset.szWidgetName = true;
      this._szWidgetName = value;
    }
  }

  public string SzInfo_M {
    get {
      return _szInfo_M;
    }
    set {
      __isset.szInfo_M = true;
      this._szInfo_M = value;
    }
  }

  public string SzInfo_F {
    get {
      return _szInfo_F;
    }
    set {
      __isset.szInfo_F = true;
      this._szInfo_F = value;
    }
  }

  public ETutorialMtualType NMtualType {
    get {
      return _nMtualType;
    }
    set {
      __isset.nMtualType = true;
      this._nMtualType = value;
    }
  }

  public int NSlideLength {
    get {
      return _nSlideLength;
    }
    set {
      __isset.nSlideLength = true;
      this._nSlideLength = value;
    }
  }

  public int NBtnType {
    get {
      return _nBtnType;
    }
    set {
      __isset.nBtnType = true;
      this._nBtnType = value;
    }
  }

  public int TimerToNext {
    get {
      return _TimerToNext;
    }
    set {
      __isset.TimerToNext = true;
      this._TimerToNext = value;
    }
  }

  public int RetryToTuto {
    get {
      return _RetryToTuto;
    }
    set {
      __isset.RetryToTuto = true;
      this._RetryToTuto = value;
    }
  }

  public int NSkip {
    get {
      return _nSkip;
    }
    set {
      __isset.nSkip = true;
      this._nSkip = value;
    }
  }

  public int M_SoundID {
    get {
      return _M_SoundID;
    }
    set {
      __isset.M_SoundID = true;
      this._M_SoundID = value;
    }
  }

  public int F_SoundID {
    get {
      return _F_SoundID;
    }
    set {
      __isset.F_SoundID = true;
      this._F_SoundID = value;
    }
  }

  /// <summary>
  /// Returns the stored list itself, so a caller that changes it changes what Write will emit.
  /// </summary>
  public System.Collections.Generic.List<int> M_ActionID {
    get {
      return _M_ActionID;
    }
    set {
      __isset.M_ActionID = true;
      this._M_ActionID = value;
    }
  }

  public System.Collections.Generic.List<int> F_ActionID {
    get {
      return _F_ActionID;
    }
    set {
      __isset.F_ActionID = true;
      this._F_ActionID = value;
    }
  }

  public int NChatBox {
    get {
      return _nChatBox;
    }
    set {
      __isset.nChatBox = true;
      this._nChatBox = value;
    }
  }

  public string M_DisInfo {
    get {
      return _M_DisInfo;
    }
    set {
      __isset.M_DisInfo = true;
      this._M_DisInfo = value;
    }
  }

  public string F_DisInfo {
    get {
      return _F_DisInfo;
    }
    set {
      __isset.F_DisInfo = true;
      this._F_DisInfo = value;
    }
  }

  public int M_DisSoundID {
    get {
      return _M_DisSoundID;
    }
    set {
      __isset.M_DisSoundID = true;
      this._M_DisSoundID = value;
    }
  }

  public int F_DisSoundID {
    get {
      return _F_DisSoundID;
    }
    set {
      __isset.F_DisSoundID = true;
      this._F_DisSoundID = value;
    }
  }

  public int M_DisActionID {
    get {
      return _M_DisActionID;
    }
    set {
      __isset.M_DisActionID = true;
      this._M_DisActionID = value;
    }
  }

  public int F_DisActionID {
    get {
      return _F_DisActionID;
    }
    set {
      __isset.F_DisActionID = true;
      this._F_DisActionID = value;
    }
  }

  public int NMarquee {
    get {
      return _nMarquee;
    }
    set {
      __isset.nMarquee = true;
      this._nMarquee = value;
    }
  }

  public int NeedDetail {
    get {
      return _NeedDetail;
    }
    set {
      __isset.NeedDetail = true;
      this._NeedDetail = value;
    }
  }

  public int ShowScene {
    get {
      return _ShowScene;
    }
    set {
      __isset.ShowScene = true;
      this._ShowScene = value;
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker, dispatching on field ID and assigning through the
  /// properties so that each value read is also flagged. Field order in the stream does not matter,
  /// and a repeated ID overwrites the earlier value.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The Stop marker that Write emits last is the only way out of this loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            NId = iprot.ReadI32();
          } else { 
            // A known ID with an unexpected wire type is skipped whole rather than misread. This
            // keeps the stream positioned at the next field header, and every case below does the
            // same.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            NNextId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            NUiId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            SzName = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            NUiCounter = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            SzWidgetName = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // There is no case for ID 7, so a field 7 reaches default and is skipped.
        case 8:
          if (field.Type == TType.String) {
            SzInfo_M = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            SzInfo_F = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            // The int is cast straight to the enum, matching the (int) cast in Write.
            NMtualType = (ETutorialMtualType)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            NSlideLength = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            NBtnType = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            TimerToNext = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            RetryToTuto = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            NSkip = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            M_SoundID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            F_SoundID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.List) {
            {
              // A fresh list replaces any earlier one, so a repeated field 18 keeps only the last
              // list read instead of appending to it.
              M_ActionID = new System.Collections.Generic.List<int>();
              TList _list15 = iprot.ReadListBegin();
              // Reads exactly the count given in the list header. An empty list (count 0) leaves
              // M_ActionID as a non-null empty list, which Write will then emit.
              for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
              {
                int _elem17 = 0;
                _elem17 = iprot.ReadI32();
                M_ActionID.Add(_elem17);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.List) {
            {
              // Replaced on each occurrence, like M_ActionID above.
              F_ActionID = new System.Collections.Generic.List<int>();
              TList _list18 = iprot.ReadListBegin();
              for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
              {
                int _elem20 = 0;
                _elem20 = iprot.ReadI32();
                F_ActionID.Add(_elem20);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            NChatBox = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.String) {
            M_DisInfo = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.String) {
            F_DisInfo = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.I32) {
            M_DisSoundID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.I32) {
            F_DisSoundID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.I32) {
            M_DisActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.I32) {
            F_DisActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.I32) {
            NMarquee = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.I32) {
            NeedDetail = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.I32) {
            ShowScene = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // IDs with no case, including 7, are skipped by their wire type so that the rest of the
          // struct still parses.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field read, skipped or not, is closed before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits the flagged fields in ascending ID order. One TField is reused, and its Name, Type and
  /// ID are overwritten before each WriteFieldBegin. String and list fields also need a non-null
  /// value to be written.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("TutorialLine");
    oprot.WriteStructBegin(struc);
    // This single header object serves every field, so each block below must set all three members
    // before writing, or it would carry the previous field's values.
    TField field = new TField();
    if (__isset.nId) {
      field.Name = "nId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NId);
      oprot.WriteFieldEnd();
    }
    if (__isset.nNextId) {
      field.Name = "nNextId";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NNextId);
      oprot.WriteFieldEnd();
    }
    if (__isset.nUiId) {
      field.Name = "nUiId";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NUiId);
      oprot.WriteFieldEnd();
    }
    // A flagged but null string is omitted, and reading the output back then leaves SzName null
    // and unflagged.
    if (SzName != null && __isset.szName) {
      field.Name = "szName";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SzName);
      oprot.WriteFieldEnd();
    }
    if (__isset.nUiCounter) {
      field.Name = "nUiCounter";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NUiCounter);
      oprot.WriteFieldEnd();
    }
    if (SzWidgetName != null && __isset.szWidgetName) {
      field.Name = "szWidgetName";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SzWidgetName);
      oprot.WriteFieldEnd();
    }
    if (SzInfo_M != null && __isset.szInfo_M) {
      field.Name = "szInfo_M";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SzInfo_M);
      oprot.WriteFieldEnd();
    }
    if (SzInfo_F != null && __isset.szInfo_F) {
      field.Name = "szInfo_F";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SzInfo_F);
      oprot.WriteFieldEnd();
    }
    if (__isset.nMtualType) {
      field.Name = "nMtualType";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      // Written as the enum's underlying int, which is what Read casts back.
      oprot.WriteI32((int)NMtualType);
      oprot.WriteFieldEnd();
    }
    if (__isset.nSlideLength) {
      field.Name = "nSlideLength";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NSlideLength);
      oprot.WriteFieldEnd();
    }
    if (__isset.nBtnType) {
      field.Name = "nBtnType";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NBtnType);
      oprot.WriteFieldEnd();
    }
    if (__isset.TimerToNext) {
      field.Name = "TimerToNext";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TimerToNext);
      oprot.WriteFieldEnd();
    }
    if (__isset.RetryToTuto) {
      field.Name = "RetryToTuto";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RetryToTuto);
      oprot.WriteFieldEnd();
    }
    if (__isset.nSkip) {
      field.Name = "nSkip";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NSkip);
      oprot.WriteFieldEnd();
    }
    if (__isset.M_SoundID) {
      field.Name = "M_SoundID";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(M_SoundID);
      oprot.WriteFieldEnd();
    }
    if (__isset.F_SoundID) {
      field.Name = "F_SoundID";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(F_SoundID);
      oprot.WriteFieldEnd();
    }
    if (M_ActionID != null && __isset.M_ActionID) {
      field.Name = "M_ActionID";
      field.Type = TType.List;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      {
        // The header carries the element type and the count. For example, the list {3, 8} writes
        // an I32 header with count 2 followed by two ints, which is exactly what the loop in Read
        // consumes.
        oprot.WriteListBegin(new TList(TType.I32, M_ActionID.Count));
        foreach (int _iter21 in M_ActionID)
        {
          oprot.WriteI32(_iter21);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (F_ActionID != null && __isset.F_ActionID) {
      field.Name = "F_ActionID";
      field.Type = TType.List;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, F_ActionID.Count));
        foreach (int _iter22 in F_ActionID)
        {
          oprot.WriteI32(_iter22);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.nChatBox) {
      field.Name = "nChatBox";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NChatBox);
      oprot.WriteFieldEnd();
    }
    if (M_DisInfo != null && __isset.M_DisInfo) {
      field.Name = "M_DisInfo";
      field.Type = TType.String;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(M_DisInfo);
      oprot.WriteFieldEnd();
    }
    if (F_DisInfo != null && __isset.F_DisInfo) {
      field.Name = "F_DisInfo";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(F_DisInfo);
      oprot.WriteFieldEnd();
    }
    if (__isset.M_DisSoundID) {
      field.Name = "M_DisSoundID";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(M_DisSoundID);
      oprot.WriteFieldEnd();
    }
    if (__isset.F_DisSoundID) {
      field.Name = "F_DisSoundID";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(F_DisSoundID);
      oprot.WriteFieldEnd();
    }
    if (__isset.M_DisActionID) {
      field.Name = "M_DisActionID";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(M_DisActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.F_DisActionID) {
      field.Name = "F_DisActionID";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(F_DisActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.nMarquee) {
      field.Name = "nMarquee";
      field.Type = TType.I32;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NMarquee);
      oprot.WriteFieldEnd();
    }
    if (__isset.NeedDetail) {
      field.Name = "NeedDetail";
      field.Type = TType.I32;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NeedDetail);
      oprot.WriteFieldEnd();
    }
    if (__isset.ShowScene) {
      field.Name = "ShowScene";
      field.Type = TType.I32;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowScene);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the loop in Read; without it a reader would continue into
    // whatever bytes follow.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of its flag, so unset values show as 0 or empty. The action
  /// lists go through StringBuilder.Append(object), so they print the list's type name rather than
  /// its elements.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("TutorialLine(");
    __sb.Append("NId: ");
    __sb.Append(NId);
    __sb.Append(",NNextId: ");
    __sb.Append(NNextId);
    __sb.Append(",NUiId: ");
    __sb.Append(NUiId);
    __sb.Append(",SzName: ");
    __sb.Append(SzName);
    __sb.Append(",NUiCounter: ");
    __sb.Append(NUiCounter);
    __sb.Append(",SzWidgetName: ");
    __sb.Append(SzWidgetName);
    __sb.Append(",SzInfo_M: ");
    __sb.Append(SzInfo_M);
    __sb.Append(",SzInfo_F: ");
    __sb.Append(SzInfo_F);
    __sb.Append(",NMtualType: ");
    __sb.Append(NMtualType);
    __sb.Append(",NSlideLength: ");
    __sb.Append(NSlideLength);
    __sb.Append(",NBtnType: ");
    __sb.Append(NBtnType);
    __sb.Append(",TimerToNext: ");
    __sb.Append(TimerToNext);
    __sb.Append(",RetryToTuto: ");
    __sb.Append(RetryToTuto);
    __sb.Append(",NSkip: ");
    __sb.Append(NSkip);
    __sb.Append(",M_SoundID: ");
    __sb.Append(M_SoundID);
    __sb.Append(",F_SoundID: ");
    __sb.Append(F_SoundID);
    __sb.Append(",M_ActionID: ");
    __sb.Append(M_ActionID);
    __sb.Append(",F_ActionID: ");
    __sb.Append(F_ActionID);
    __sb.Append(",NChatBox: ");
    __sb.Append(NChatBox);
    __sb.Append(",M_DisInfo: ");
    __sb.Append(M_DisInfo);
    __sb.Append(",F_DisInfo: ");
    __sb.Append(F_DisInfo);
    __sb.Append(",M_DisSoundID: ");
    __sb.Append(M_DisSoundID);
    __sb.Append(",F_DisSoundID: ");
    __sb.Append(F_DisSoundID);
    __sb.Append(",M_DisActionID: ");
    __sb.Append(M_DisActionID);
    __sb.Append(",F_DisActionID: ");
    __sb.Append(F_DisActionID);
    __sb.Append(",NMarquee: ");
    __sb.Append(NMarquee);
    __sb.Append(",NeedDetail: ");
    __sb.Append(NeedDetail);
    __sb.Append(",ShowScene: ");
    __sb.Append(ShowScene);
    __sb.Append(")");
    return __sb.ToString();
  }
}

/// <summary>
/// Wraps the whole tutorial table as one list of rows under Thrift field 1, following the same flag
/// rules as TutorialLine.
/// </summary>
[Serializable]
public class TutorialLineArray : TBase
{
  private System.Collections.Generic.List<TutorialLine> _vTutorialLine;

  /// <summary>
  /// A single flag for the list, raised by the VTutorialLine setter, including when Read assigns
  /// it.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool vTutorialLine;
  }

  public TutorialLineArray() {
  }

  public System.Collections.Generic.List<TutorialLine> VTutorialLine {
    get {
      return _vTutorialLine;
    }
    set {
      __isset.vTutorialLine = true;
      this._vTutorialLine = value;
    }
  }

  /// <summary>
  /// Reads field 1 as a list of structs and hands each element to TutorialLine.Read. That call
  /// consumes the row's fields up to and including its own stop marker, so the next element starts
  /// at a clean boundary.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              // Replaced rather than appended each time field 1 appears.
              VTutorialLine = new System.Collections.Generic.List<TutorialLine>();
              TList _list64 = iprot.ReadListBegin();
              // Rows are added in stream order, so list index matches the order in which rows were
              // written.
              for( int _i65 = 0; _i65 < _list64.Count; ++_i65)
              {
                TutorialLine _elem66 = new TutorialLine();
                _elem66 = new TutorialLine();
                _elem66.Read(iprot);
                VTutorialLine.Add(_elem66);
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
  /// Writes a list header with TType.Struct and the row count, then calls each row's own Write in
  /// list order. A null or unflagged list produces an empty struct.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("TutorialLineArray");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (VTutorialLine != null && __isset.vTutorialLine) {
      field.Name = "vTutorialLine";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // Count comes from the list as it is at this moment, and the loop below must write exactly
        // that many rows.
        oprot.WriteListBegin(new TList(TType.Struct, VTutorialLine.Count));
        foreach (TutorialLine _iter67 in VTutorialLine)
        {
          // Each row writes only its own flagged fields, so rows in one table can differ in which
          // fields they carry.
          _iter67.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The list goes through StringBuilder.Append(object), so this shows the list's type name, not
  /// the rows.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("TutorialLineArray(");
    __sb.Append("VTutorialLine: ");
    __sb.Append(VTutorialLine);
    __sb.Append(")");
    return __sb.ToString();
  }
}

/// <summary>
/// Static helpers only. The public constructor holds no state.
/// </summary>
public class TutorialLineReader {
  public TutorialLineReader(){}
  /// <summary>
  /// Returns whatever XmlObjDeserializer builds as a TutorialLineArray from the stream. The Thrift
  /// Read path above is not involved here.
  /// </summary>
  public static TutorialLineArray ParseTutorialLine(System.IO.Stream stream)
  {
    return XmlObjDeserializer.DeserialObj<TutorialLineArray>(stream);
  }

  /// <summary>
  /// Adds each row to the caller's map under its NId as a boxed int and keeps the first row seen
  /// for each id. For rows with NId 5, 7, 5, the map ends with two entries, and key 5 holds the
  /// first row. An entry already in the map wins over a new row with the same id. VTutorialLine
  /// must be non-null, or the foreach throws.
  /// </summary>
  public static void Array2Hash(TutorialLineArray vTutorialLine, ref Hashtable mapTutorialLine)
  { 
    foreach (TutorialLine item in vTutorialLine.VTutorialLine)
    { 
      // This check keeps Hashtable.Add from throwing ArgumentException on a duplicate key, so
      // later duplicates are dropped silently.
      if(!mapTutorialLine.Contains(item.NId)){
        mapTutorialLine.Add(item.NId, item);
      }
    }
  }
}
