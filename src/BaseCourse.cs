using ZenmeTec;
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using UnityEngine;
using Object=System.Object;

#if !SILVERLIGHT
[Serializable]
#endif
public class BaseCourse: TBase
{
  private int _courseID;
  private int _previousCourseID;
  private List<int> _nextCourseIDGroup;
  private ZenmeTec.ECourseType _courseType;
  private ZenmeTec.EDailyCourseType _courseStyle;
  private int _courseSubStyle;
  private string _title;
  private string _detail;
  private string _limitdetail;
  private int _finishflag;
  private int _foretell;
  private int _foretellCycle;
  private int _foretellID;
  private int _activeLimit;
  private ZenmeTec.ECourseScene _courseScene;
  private CountFuncGroup _countFuncGroup;
  private int _failLimit;
  private int _failFunction;
  private int _completeLimit;
  private int _beforeAwardFunction;
  private int _AwardMaleLimit;
  private int _AwardMaleFunction;
  private int _AwardFemaleLimit;
  private int _AwardFemaleFunction;
  private int _CourseVersion;
  private bool _RandomSwitch;
  private List<CountGlobalGroup> _vCountGlobalGroup;

  public int CourseID {
    get {
      return _courseID;
    }
    set {
      __isset.courseID = true;
      this._courseID = value;
    }
  }

  public int PreviousCourseID {
    get {
      return _previousCourseID;
    }
    set {
      __isset.previousCourseID = true;
      this._previousCourseID = value;
    }
  }

  public List<int> NextCourseIDGroup {
    get {
      return _nextCourseIDGroup;
    }
    set {
      __isset.nextCourseIDGroup = true;
      this._nextCourseIDGroup = value;
    }
  }

  public ZenmeTec.ECourseType CourseType {
    get {
      return _courseType;
    }
    set {
      __isset.courseType = true;
      this._courseType = value;
    }
  }

  public ZenmeTec.EDailyCourseType CourseStyle {
    get {
      return _courseStyle;
    }
    set {
      __isset.courseStyle = true;
      this._courseStyle = value;
    }
  }

  public int CourseSubStyle {
    get {
      return _courseSubStyle;
    }
    set {
      __isset.courseSubStyle = true;
      this._courseSubStyle = value;
    }
  }

  public string Title {
    get {
      return _title;
    }
    set {
      __isset.title = true;
      this._title = value;
    }
  }

  public string Detail {
    get {
      return _detail;
    }
    set {
      __isset.detail = true;
      this._detail = value;
    }
  }

  public string Limitdetail {
    get {
      return _limitdetail;
    }
    set {
      __isset.limitdetail = true;
      this._limitdetail = value;
    }
  }

  public int Finishflag {
    get {
      return _finishflag;
    }
    set {
      __isset.finishflag = true;
      this._finishflag = value;
    }
  }

  public int Foretell {
    get {
      return _foretell;
    }
    set {
      __isset.foretell = true;
      this._foretell = value;
    }
  }

  public int ForetellCycle {
    get {
      return _foretellCycle;
    }
    set {
      __isset.foretellCycle = true;
      this._foretellCycle = value;
    }
  }

  public int ForetellID {
    get {
      return _foretellID;
    }
    set {
      __isset.foretellID = true;
      this._foretellID = value;
    }
  }

  public int ActiveLimit {
    get {
      return _activeLimit;
    }
    set {
      __isset.activeLimit = true;
      this._activeLimit = value;
    }
  }

  public ZenmeTec.ECourseScene CourseScene {
    get {
      return _courseScene;
    }
    set {
      __isset.courseScene = true;
      this._courseScene = value;
    }
  }

  public CountFuncGroup CountFuncGroup {
    get {
      return _countFuncGroup;
    }
    set {
      __isset.countFuncGroup = true;
      this._countFuncGroup = value;
    }
  }

  public int FailLimit {
    get {
      return _failLimit;
    }
    set {
      __isset.failLimit = true;
      this._failLimit = value;
    }
  }

  public int FailFunction {
    get {
      return _failFunction;
    }
    set {
      __isset.failFunction = true;
      this._failFunction = value;
    }
  }

  public int CompleteLimit {
    get {
      return _completeLimit;
    }
    set {
      __isset.completeLimit = true;
      this._completeLimit = value;
    }
  }

  public int BeforeAwardFunction {
    get {
      return _beforeAwardFunction;
    }
    set {
      __isset.beforeAwardFunction = true;
      this._beforeAwardFunction = value;
    }
  }

  public int AwardMaleLimit {
    get {
      return _AwardMaleLimit;
    }
    set {
      __isset.AwardMaleLimit = true;
      this._AwardMaleLimit = value;
    }
  }

  public int AwardMaleFunction {
    get {
      return _AwardMaleFunction;
    }
    set {
      __isset.AwardMaleFunction = true;
      this._AwardMaleFunction = value;
    }
  }

  public int AwardFemaleLimit {
    get {
      return _AwardFemaleLimit;
    }
    set {
      __isset.AwardFemaleLimit = true;
      this._AwardFemaleLimit = value;
    }
  }

  public int AwardFemaleFunction {
    get {
      return _AwardFemaleFunction;
    }
    set {
      __isset.AwardFemaleFunction = true;
      this._AwardFemaleFunction = value;
    }
  }

  public int CourseVersion {
    get {
      return _CourseVersion;
    }
    set {
      __isset.CourseVersion = true;
      this._CourseVersion = value;
    }
  }

  public bool RandomSwitch {
    get {
      return _RandomSwitch;
    }
    set {
      __isset.RandomSwitch = true;
      this._RandomSwitch = value;
    }
  }

  public List<CountGlobalGroup> VCountGlobalGroup {
    get {
      return _vCountGlobalGroup;
    }
    set {
      __isset.vCountGlobalGroup = true;
      this._vCountGlobalGroup = value;
    }
  }


  public Isset __isset;
#if !SILVERLIGHT
  [Serializable]
#endif
  public struct Isset {
    public bool courseID;
    public bool previousCourseID;
    public bool nextCourseIDGroup;
    public bool courseType;
    public bool courseStyle;
    public bool courseSubStyle;
    public bool title;
    public bool detail;
    public bool limitdetail;
    public bool finishflag;
    public bool foretell;
    public bool foretellCycle;
    public bool foretellID;
    public bool activeLimit;
    public bool courseScene;
    public bool countFuncGroup;
    public bool failLimit;
    public bool failFunction;
    public bool completeLimit;
    public bool beforeAwardFunction;
    public bool AwardMaleLimit;
    public bool AwardMaleFunction;
    public bool AwardFemaleLimit;
    public bool AwardFemaleFunction;
    public bool CourseVersion;
    public bool RandomSwitch;
    public bool vCountGlobalGroup;
  }

  #region Constructors

  public BaseCourse() {
  }

  #endregion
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
          if (field.Type == TType.I32) {
            CourseID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            PreviousCourseID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              NextCourseIDGroup = new List<int>();
              TList _list11 = iprot.ReadListBegin();
              for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
              {
                int _elem13 = 0;
                _elem13 = iprot.ReadI32();
                NextCourseIDGroup.Add(_elem13);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            CourseType = (ZenmeTec.ECourseType)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            CourseStyle = (ZenmeTec.EDailyCourseType)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            CourseSubStyle = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Detail = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Limitdetail = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Finishflag = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Foretell = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            ForetellCycle = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            ForetellID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            ActiveLimit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            CourseScene = (ZenmeTec.ECourseScene)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.Struct) {
            CountFuncGroup = new CountFuncGroup();
            CountFuncGroup.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            FailLimit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            FailFunction = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            CompleteLimit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            BeforeAwardFunction = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            AwardMaleLimit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.I32) {
            AwardMaleFunction = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.I32) {
            AwardFemaleLimit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.I32) {
            AwardFemaleFunction = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.I32) {
            CourseVersion = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.Bool) {
            RandomSwitch = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.List) {
            {
              VCountGlobalGroup = new List<CountGlobalGroup>();
              TList _list14 = iprot.ReadListBegin();
              for( int _i15 = 0; _i15 < _list14.Count; ++_i15)
              {
                CountGlobalGroup _elem16 = new CountGlobalGroup();
                _elem16 = new CountGlobalGroup();
                _elem16.Read(iprot);
                VCountGlobalGroup.Add(_elem16);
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("BaseCourse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.courseID) {
      field.Name = "courseID";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CourseID);
      oprot.WriteFieldEnd();
    }
    if (__isset.previousCourseID) {
      field.Name = "previousCourseID";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PreviousCourseID);
      oprot.WriteFieldEnd();
    }
    if (NextCourseIDGroup != null && __isset.nextCourseIDGroup) {
      field.Name = "nextCourseIDGroup";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, NextCourseIDGroup.Count));
        foreach (int _iter17 in NextCourseIDGroup)
        {
          oprot.WriteI32(_iter17);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.courseType) {
      field.Name = "courseType";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)CourseType);
      oprot.WriteFieldEnd();
    }
    if (__isset.courseStyle) {
      field.Name = "courseStyle";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)CourseStyle);
      oprot.WriteFieldEnd();
    }
    if (__isset.courseSubStyle) {
      field.Name = "courseSubStyle";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CourseSubStyle);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    if (Detail != null && __isset.detail) {
      field.Name = "detail";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Detail);
      oprot.WriteFieldEnd();
    }
    if (Limitdetail != null && __isset.limitdetail) {
      field.Name = "limitdetail";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Limitdetail);
      oprot.WriteFieldEnd();
    }
    if (__isset.finishflag) {
      field.Name = "finishflag";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Finishflag);
      oprot.WriteFieldEnd();
    }
    if (__isset.foretell) {
      field.Name = "foretell";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Foretell);
      oprot.WriteFieldEnd();
    }
    if (__isset.foretellCycle) {
      field.Name = "foretellCycle";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ForetellCycle);
      oprot.WriteFieldEnd();
    }
    if (__isset.foretellID) {
      field.Name = "foretellID";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ForetellID);
      oprot.WriteFieldEnd();
    }
    if (__isset.activeLimit) {
      field.Name = "activeLimit";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ActiveLimit);
      oprot.WriteFieldEnd();
    }
    if (__isset.courseScene) {
      field.Name = "courseScene";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)CourseScene);
      oprot.WriteFieldEnd();
    }
    if (CountFuncGroup != null && __isset.countFuncGroup) {
      field.Name = "countFuncGroup";
      field.Type = TType.Struct;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      CountFuncGroup.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.failLimit) {
      field.Name = "failLimit";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FailLimit);
      oprot.WriteFieldEnd();
    }
    if (__isset.failFunction) {
      field.Name = "failFunction";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FailFunction);
      oprot.WriteFieldEnd();
    }
    if (__isset.completeLimit) {
      field.Name = "completeLimit";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CompleteLimit);
      oprot.WriteFieldEnd();
    }
    if (__isset.beforeAwardFunction) {
      field.Name = "beforeAwardFunction";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BeforeAwardFunction);
      oprot.WriteFieldEnd();
    }
    if (__isset.AwardMaleLimit) {
      field.Name = "AwardMaleLimit";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AwardMaleLimit);
      oprot.WriteFieldEnd();
    }
    if (__isset.AwardMaleFunction) {
      field.Name = "AwardMaleFunction";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AwardMaleFunction);
      oprot.WriteFieldEnd();
    }
    if (__isset.AwardFemaleLimit) {
      field.Name = "AwardFemaleLimit";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AwardFemaleLimit);
      oprot.WriteFieldEnd();
    }
    if (__isset.AwardFemaleFunction) {
      field.Name = "AwardFemaleFunction";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AwardFemaleFunction);
      oprot.WriteFieldEnd();
    }
    if (__isset.CourseVersion) {
      field.Name = "CourseVersion";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CourseVersion);
      oprot.WriteFieldEnd();
    }
    if (__isset.RandomSwitch) {
      field.Name = "RandomSwitch";
      field.Type = TType.Bool;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(RandomSwitch);
      oprot.WriteFieldEnd();
    }
    if (VCountGlobalGroup != null && __isset.vCountGlobalGroup) {
      field.Name = "vCountGlobalGroup";
      field.Type = TType.List;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, VCountGlobalGroup.Count));
        foreach (CountGlobalGroup _iter18 in VCountGlobalGroup)
        {
          _iter18.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("BaseCourse(");
    __sb.Append("CourseID: ");
    __sb.Append(CourseID);
    __sb.Append(",PreviousCourseID: ");
    __sb.Append(PreviousCourseID);
    __sb.Append(",NextCourseIDGroup: ");
    __sb.Append(NextCourseIDGroup);
    __sb.Append(",CourseType: ");
    __sb.Append(CourseType);
    __sb.Append(",CourseStyle: ");
    __sb.Append(CourseStyle);
    __sb.Append(",CourseSubStyle: ");
    __sb.Append(CourseSubStyle);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Detail: ");
    __sb.Append(Detail);
    __sb.Append(",Limitdetail: ");
    __sb.Append(Limitdetail);
    __sb.Append(",Finishflag: ");
    __sb.Append(Finishflag);
    __sb.Append(",Foretell: ");
    __sb.Append(Foretell);
    __sb.Append(",ForetellCycle: ");
    __sb.Append(ForetellCycle);
    __sb.Append(",ForetellID: ");
    __sb.Append(ForetellID);
    __sb.Append(",ActiveLimit: ");
    __sb.Append(ActiveLimit);
    __sb.Append(",CourseScene: ");
    __sb.Append(CourseScene);
    __sb.Append(",CountFuncGroup: ");
    __sb.Append(CountFuncGroup== null ? "<null>" : CountFuncGroup.ToString());
    __sb.Append(",FailLimit: ");
    __sb.Append(FailLimit);
    __sb.Append(",FailFunction: ");
    __sb.Append(FailFunction);
    __sb.Append(",CompleteLimit: ");
    __sb.Append(CompleteLimit);
    __sb.Append(",BeforeAwardFunction: ");
    __sb.Append(BeforeAwardFunction);
    __sb.Append(",AwardMaleLimit: ");
    __sb.Append(AwardMaleLimit);
    __sb.Append(",AwardMaleFunction: ");
    __sb.Append(AwardMaleFunction);
    __sb.Append(",AwardFemaleLimit: ");
    __sb.Append(AwardFemaleLimit);
    __sb.Append(",AwardFemaleFunction: ");
    __sb.Append(AwardFemaleFunction);
    __sb.Append(",CourseVersion: ");
    __sb.Append(CourseVersion);
    __sb.Append(",RandomSwitch: ");
    __sb.Append(RandomSwitch);
    __sb.Append(",VCountGlobalGroup: ");
    __sb.Append(VCountGlobalGroup);
    __sb.Append(")");
    return __sb.ToString();
  }

}
