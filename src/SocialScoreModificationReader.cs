/*
 * Holds two flat records of 32-bit integer settings and moves them to and from a Thrift protocol
 * stream: PhotoCount with nine values and PhotoReward with four. Each public property setter
 * stores the value and also raises a matching flag in the record's __isset struct. Read assigns
 * through those setters, and Write checks the flags to decide which fields go on the wire. A
 * record therefore round-trips exactly the fields that arrived or were assigned, while ToString
 * prints every value, including zero defaults for fields never set. Neither class checks ranges,
 * so any int the stream carries is kept as is.
 */
using System;
using System.Xml.Serialization;
using System.Text;

// 拍照
[Serializable]
public partial class PhotoCount : Thrift.Protocol.TBase
{
  /// <summary>
  /// Backing fields start at 0, and only the property setters below change them, so the __isset
  /// flags stay in step with every assignment made through the public API.
  /// </summary>
  private int _InitialPhotoCount;
  private int _Vip1PhotoCount;
  private int _Vip2PhotoCount;
  private int _Vip3PhotoCount;
  private int _Vip4PhotoCount;
  private int _IBPerPhoto;
  private int _IBAwardPhotoNum;
  private int _AddPropBypraised;
  private int _PraisedCountPerDay;

  /// <summary>
  /// One flag per field, all false on construction because a struct of bools defaults to false; a
  /// flag turns true on the first set, and nothing here ever clears it.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool InitialPhotoCount;
    public bool Vip1PhotoCount;
    public bool Vip2PhotoCount;
    public bool Vip3PhotoCount;
    public bool Vip4PhotoCount;
    public bool IBPerPhoto;
    public bool IBAwardPhotoNum;
    public bool AddPropBypraised;
    public bool PraisedCountPerDay;
  }

  /// <summary>
  /// Public and mutable, so outside code can clear a flag to keep a field out of Write, or raise
  /// one to send the default 0 without assigning it.
  /// </summary>
  public Isset __isset;
  public PhotoCount() {}

  public int InitialPhotoCount
  {
    get {
      return _InitialPhotoCount;
    }
    // Assigning any value, 0 included, marks the field as present; Write tests the flag, not
    // whether the value differs from the default.
    set {
      __isset.InitialPhotoCount = true;
      this._InitialPhotoCount = value;
    }
  }

  public int Vip1PhotoCount
  {
    get {
      return _Vip1PhotoCount;
    }
    set {
      __isset.Vip1PhotoCount = true;
      this._Vip1PhotoCount = value;
    }
  }

  public int Vip2PhotoCount
  {
    get {
      return _Vip2PhotoCount;
    }
    set {
      __isset.Vip2PhotoCount = true;
      this._Vip2PhotoCount = value;
    }
  }

  public int Vip3PhotoCount
  {
    get {
      return _Vip3PhotoCount;
    }
    set {
      __isset.Vip3PhotoCount = true;
      this._Vip3PhotoCount = value;
    }
  }

  public int Vip4PhotoCount
  {
    get {
      return _Vip4PhotoCount;
    }
    set {
      __isset.Vip4PhotoCount = true;
      this._Vip4PhotoCount = value;
    }
  }

  public int IBPerPhoto
  {
    get {
      return _IBPerPhoto;
    }
    set {
      __isset.IBPerPhoto = true;
      this._IBPerPhoto = value;
    }
  }

  public int IBAwardPhotoNum
  {
    get {
      return _IBAwardPhotoNum;
    }
    set {
      __isset.IBAwardPhotoNum = true;
      this._IBAwardPhotoNum = value;
    }
  }

  public int AddPropBypraised
  {
    get {
      return _AddPropBypraised;
    }
    set {
      __isset.AddPropBypraised = true;
      this._AddPropBypraised = value;
    }
  }

  public int PraisedCountPerDay
  {
    get {
      return _PraisedCountPerDay;
    }
    set {
      __isset.PraisedCountPerDay = true;
      this._PraisedCountPerDay = value;
    }
  }

  /// <summary>
  /// Reads fields in whatever order they arrive until the stop marker, matching each by numeric ID:
  /// IDs 1 to 9 map to InitialPhotoCount through PraisedCountPerDay in declaration order. Fields
  /// missing from the stream keep their previous value and flag, so reading into a reused object
  /// leaves earlier values in place.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      // The stop marker carries no usable ID, so it has to be tested before the switch; without
      // this break the loop would never end.
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A known ID with an unexpected wire type is skipped rather than cast, leaving that
          // property unset; for example, ID 3 sent as a string leaves Vip2PhotoCount at 0 with its
          // flag false.
          if (field.Type == Thrift.Protocol.TType.I32) {
            InitialPhotoCount = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.I32) {
            Vip1PhotoCount = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.I32) {
            Vip2PhotoCount = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.I32) {
            Vip3PhotoCount = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == Thrift.Protocol.TType.I32) {
            Vip4PhotoCount = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == Thrift.Protocol.TType.I32) {
            IBPerPhoto = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == Thrift.Protocol.TType.I32) {
            IBAwardPhotoNum = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == Thrift.Protocol.TType.I32) {
            AddPropBypraised = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == Thrift.Protocol.TType.I32) {
            PraisedCountPerDay = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are consumed by Skip so the stream stays aligned on the next field header;
        // without it, everything after an unrecognised field would be misread.
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits only flagged fields, in ascending ID order, each as an I32 with its name and ID, then a
  /// stop marker. For example, a record with only Vip1PhotoCount = 5 set writes one field with ID 2
  /// and value 5, followed by the stop.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PhotoCount");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field; each branch sets name, type and ID before
    // WriteFieldBegin, so any new branch must set all three as well.
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (__isset.InitialPhotoCount) {
      field.Name = "InitialPhotoCount";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(InitialPhotoCount);
      oprot.WriteFieldEnd();
    }
    if (__isset.Vip1PhotoCount) {
      field.Name = "Vip1PhotoCount";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Vip1PhotoCount);
      oprot.WriteFieldEnd();
    }
    if (__isset.Vip2PhotoCount) {
      field.Name = "Vip2PhotoCount";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Vip2PhotoCount);
      oprot.WriteFieldEnd();
    }
    if (__isset.Vip3PhotoCount) {
      field.Name = "Vip3PhotoCount";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Vip3PhotoCount);
      oprot.WriteFieldEnd();
    }
    if (__isset.Vip4PhotoCount) {
      field.Name = "Vip4PhotoCount";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Vip4PhotoCount);
      oprot.WriteFieldEnd();
    }
    if (__isset.IBPerPhoto) {
      field.Name = "IBPerPhoto";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(IBPerPhoto);
      oprot.WriteFieldEnd();
    }
    if (__isset.IBAwardPhotoNum) {
      field.Name = "IBAwardPhotoNum";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(IBAwardPhotoNum);
      oprot.WriteFieldEnd();
    }
    if (__isset.AddPropBypraised) {
      field.Name = "AddPropBypraised";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AddPropBypraised);
      oprot.WriteFieldEnd();
    }
    if (__isset.PraisedCountPerDay) {
      field.Name = "PraisedCountPerDay";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PraisedCountPerDay);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the loop in Read, so it is written even when no field is
    // flagged, producing an empty struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all nine values whether or not they are flagged, so an unset field and one set to 0
  /// look the same here; check __isset to tell them apart.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("PhotoCount(");
    __sb.Append("InitialPhotoCount: ");
    __sb.Append(InitialPhotoCount);
    __sb.Append(",Vip1PhotoCount: ");
    __sb.Append(Vip1PhotoCount);
    __sb.Append(",Vip2PhotoCount: ");
    __sb.Append(Vip2PhotoCount);
    __sb.Append(",Vip3PhotoCount: ");
    __sb.Append(Vip3PhotoCount);
    __sb.Append(",Vip4PhotoCount: ");
    __sb.Append(Vip4PhotoCount);
    __sb.Append(",IBPerPhoto: ");
    __sb.Append(IBPerPhoto);
    __sb.Append(",IBAwardPhotoNum: ");
    __sb.Append(IBAwardPhotoNum);
    __sb.Append(",AddPropBypraised: ");
    __sb.Append(AddPropBypraised);
    __sb.Append(",PraisedCountPerDay: ");
    __sb.Append(PraisedCountPerDay);
    __sb.Append(")");
    return __sb.ToString();
  }
}
// 拍照奖励
[Serializable]
public partial class PhotoReward : Thrift.Protocol.TBase
{
  /// <summary>
  /// Four reward values under IDs 1 to 4, First through Fourth, following the same flag rules as
  /// PhotoCount.
  /// </summary>
  private int _FirstPhotoReward;
  private int _SecondPhotoReward;
  private int _ThirdPhotoReward;
  private int _FourthPhotoReward;

  [Serializable]
  public struct Isset {
    public bool FirstPhotoReward;
    public bool SecondPhotoReward;
    public bool ThirdPhotoReward;
    public bool FourthPhotoReward;
  }

  public Isset __isset;
  public PhotoReward() {}

  public int FirstPhotoReward
  {
    get {
      return _FirstPhotoReward;
    }
    set {
      __isset.FirstPhotoReward = true;
      this._FirstPhotoReward = value;
    }
  }

  public int SecondPhotoReward
  {
    get {
      return _SecondPhotoReward;
    }
    set {
      __isset.SecondPhotoReward = true;
      this._SecondPhotoReward = value;
    }
  }

  public int ThirdPhotoReward
  {
    get {
      return _ThirdPhotoReward;
    }
    set {
      __isset.ThirdPhotoReward = true;
      this._ThirdPhotoReward = value;
    }
  }

  public int FourthPhotoReward
  {
    get {
      return _FourthPhotoReward;
    }
    set {
      __isset.FourthPhotoReward = true;
      this._FourthPhotoReward = value;
    }
  }

  /// <summary>
  /// Same loop as PhotoCount.Read: it reads until the stop marker, stores I32 fields 1 to 4 through
  /// the setters so their flags rise, and skips mismatched types and unknown IDs.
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
          if (field.Type == Thrift.Protocol.TType.I32) {
            FirstPhotoReward = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.I32) {
            SecondPhotoReward = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.I32) {
            ThirdPhotoReward = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.I32) {
            FourthPhotoReward = iprot.ReadI32();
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
  /// Writes only flagged rewards in ID order, then the stop marker; an object straight from the
  /// constructor writes just the stop.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PhotoReward");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (__isset.FirstPhotoReward) {
      field.Name = "FirstPhotoReward";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FirstPhotoReward);
      oprot.WriteFieldEnd();
    }
    if (__isset.SecondPhotoReward) {
      field.Name = "SecondPhotoReward";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SecondPhotoReward);
      oprot.WriteFieldEnd();
    }
    if (__isset.ThirdPhotoReward) {
      field.Name = "ThirdPhotoReward";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ThirdPhotoReward);
      oprot.WriteFieldEnd();
    }
    if (__isset.FourthPhotoReward) {
      field.Name = "FourthPhotoReward";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FourthPhotoReward);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unset rewards show as 0, the same as in PhotoCount.ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("PhotoReward(");
    __sb.Append("FirstPhotoReward: ");
    __sb.Append(FirstPhotoReward);
    __sb.Append(",SecondPhotoReward: ");
    __sb.Append(SecondPhotoReward);
    __sb.Append(",ThirdPhotoReward: ");
    __sb.Append(ThirdPhotoReward);
    __sb.Append(",FourthPhotoReward: ");
    __sb.Append(FourthPhotoReward);
    __sb.Append(")");
    return __sb.ToString();
  }
}
