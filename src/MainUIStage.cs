/*
 * Holds up to five SceneSetting values for the main menu and converts them to and from a Thrift
 * protocol stream. Each property setter also raises a matching flag in __isset, and Write emits a
 * field only when its value is non-null and its flag is set. Read walks the incoming fields until
 * the stop marker and fills properties through those same setters, so a read object can be written
 * back unchanged. Fields it does not recognise, or whose wire type is not a struct, are skipped.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// 主UI场景信息
/// </summary>
[Serializable]
public class MainUIStage : TBase
{
  /// <summary>
  /// Every backing field stays null until its setter runs, either directly or from Read.
  /// </summary>
  private SceneSetting _createScene;
  private SceneSetting _boyScene;
  private SceneSetting _girlScene;
  private SceneSetting _boyWardrobeScene;
  private SceneSetting _girlWardrobeScene;

  /// <summary>
  /// Public, so callers can clear a flag to keep a non-null value out of Write; all flags start
  /// false.
  /// </summary>
  public Isset __isset;

  public MainUIStage() {
  }

  public SceneSetting CreateScene
  {
    get
    {
      return _createScene;
    }
    set
    {
      // The flag is raised even when the value is null; Write still skips that field through its
      // null check.
      __isset.createScene = true;
      this._createScene = value;
    }
  }

  public SceneSetting BoyScene
  {
    get
    {
      return _boyScene;
    }
    set
    {
      __isset.boyScene = true;
      this._boyScene = value;
    }
  }

  public SceneSetting GirlScene
  {
    get
    {
      return _girlScene;
    }
    set
    {
      __isset.girlScene = true;
      this._girlScene = value;
    }
  }

  public SceneSetting BoyWardrobeScene
  {
    get
    {
      return _boyWardrobeScene;
    }
    set
    {
      __isset.boyWardrobeScene = true;
      this._boyWardrobeScene = value;
    }
  }

  public SceneSetting GirlWardrobeScene
  {
    get
    {
      return _girlWardrobeScene;
    }
    set
    {
      __isset.girlWardrobeScene = true;
      this._girlWardrobeScene = value;
    }
  }

  /// <summary>
  /// Fields absent from the stream keep their earlier values, since Read never resets anything. For
  /// example, a stream holding only ID 2 replaces BoyScene and leaves the other four untouched.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            // Assigning through the property rather than the backing field is what sets the isset
            // flag, and the nested Read must come after it because it reads into that new
            // instance.
            CreateScene = new SceneSetting();
            CreateScene.Read(iprot);
          } else { 
            // A known ID with a non-struct type is consumed and dropped, so the stream stays
            // aligned for the next field.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            BoyScene = new SceneSetting();
            BoyScene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            GirlScene = new SceneSetting();
            GirlScene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            BoyWardrobeScene = new SceneSetting();
            BoyWardrobeScene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            GirlWardrobeScene = new SceneSetting();
            GirlWardrobeScene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped, which lets data carrying extra fields still load.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs for every field, including skipped ones, to keep begin and end calls paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MainUIStage");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field; each block sets Name, Type and ID before
    // WriteFieldBegin.
    TField field = new TField();
    if (CreateScene != null && __isset.createScene) {
      field.Name = "createScene";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      CreateScene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (BoyScene != null && __isset.boyScene) {
      field.Name = "boyScene";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      BoyScene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (GirlScene != null && __isset.girlScene) {
      field.Name = "girlScene";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      GirlScene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (BoyWardrobeScene != null && __isset.boyWardrobeScene) {
      field.Name = "boyWardrobeScene";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      BoyWardrobeScene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (GirlWardrobeScene != null && __isset.girlWardrobeScene) {
      field.Name = "girlWardrobeScene";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      GirlWardrobeScene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the loop in Read; without it the reader would run past the
    // struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all five properties whatever their isset flags, showing "&lt;null&gt;" for unset ones.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MainUIStage(");
    __sb.Append("CreateScene: ");
    __sb.Append(CreateScene == null ? "<null>" : CreateScene.ToString());
    __sb.Append(",BoyScene: ");
    __sb.Append(BoyScene == null ? "<null>" : BoyScene.ToString());
    __sb.Append(",GirlScene: ");
    __sb.Append(GirlScene == null ? "<null>" : GirlScene.ToString());
    __sb.Append(",BoyWardrobeScene: ");
    __sb.Append(BoyWardrobeScene == null ? "<null>" : BoyWardrobeScene.ToString());
    __sb.Append(",GirlWardrobeScene: ");
    __sb.Append(GirlWardrobeScene == null ? "<null>" : GirlWardrobeScene.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

  [Serializable]
  public struct Isset {
    public bool createScene;
    public bool boyScene;
    public bool girlScene;
    public bool boyWardrobeScene;
    public bool girlWardrobeScene;
  }

}
