/*
 * Groups twelve optional configuration sections, each a nested Thrift struct, and moves them to
 * and from a Thrift protocol. Every property setter raises the matching flag in __isset, and Read
 * assigns through those setters, so a section that arrives in a message is both stored and marked
 * present. Write then emits only sections that are non-null and flagged, in ascending field id
 * order from 1 to 12. It ends with a stop marker that Read's loop waits for. GetUrlList flattens
 * the web page section into codec URL entries for the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using ZenmeTec;


[Serializable]
public class ClientCfg : TBase
{
  /// <summary>
  /// Backing fields for the sections. Change them only through the properties: assigning a field
  /// directly leaves its __isset flag false, and Write will then leave that section out.
  /// </summary>
  private MainUIStage _mainUIStage;
  private ChatOption _chatOption;
  private CreateObjAct _createObjAct;
  private TutorialConfig _tutorialConfig;
  private ColorConfig _colorConfig;
  private OfflineRobot _robot;
  private ConstellationLottery _constellation;
  private StagePointClient _stagePoint;
  private TimeSetting _timeSetting;
  private ClientCourseEffect _clientCourseEffect;
  private PlayerTagCfg _playerTagCfg;
  private WebPageUrl _webPageUrl;

  public MainUIStage mainUIStage
  {
    get
    {
      return this._mainUIStage;
    }
    set
    {
      // Any assignment raises the flag, null included; a null section is still kept out of Write
      // because Write also checks the reference.
      this.__isset.mainUIStage = true;
      this._mainUIStage = value;
    }
  }

  public ChatOption chatOption
  {
    get
    {
      return this._chatOption;
    }
    set
    {
      this.__isset.chatOption = true;
      this._chatOption = value;
    }
  }

  public CreateObjAct createObjAct
  {
    get
    {
      return this._createObjAct;
    }
    set
    {
      this.__isset.createObjAct = true;
      this._createObjAct = value;
    }
  }

  public TutorialConfig tutorialConfig
  {
    get
    {
      return this._tutorialConfig;
    }
    set
    {
      this.__isset.tutorialConfig = true;
      this._tutorialConfig = value;
    }
  }

  public ColorConfig colorConfig
  {
    get
    {
      return this._colorConfig;
    }
    set
    {
      this.__isset.colorConfig = true;
      this._colorConfig = value;
    }
  }

  public OfflineRobot robot
  {
    get
    {
      return this._robot;
    }
    set
    {
      this.__isset.robot = true;
      this._robot = value;
    }
  }

  public ConstellationLottery Constellation
  {
    get
    {
      return this._constellation;
    }
    set
    {
      this.__isset.constellation = true;
      this._constellation = value;
    }
  }

  public StagePointClient StagePoint
  {
    get
    {
      return this._stagePoint;
    }
    set
    {
      this.__isset.stagePoint = true;
      this._stagePoint = value;
    }
  }

  public TimeSetting timeSetting
  {
    get
    {
      return this._timeSetting;
    }
    set
    {
      this.__isset.timeSetting = true;
      this._timeSetting = value;
    }
  }

  public ClientCourseEffect ClientCourseEffect
  {
    get
    {
      return this._clientCourseEffect;
    }
    set
    {
      this.__isset.clientCourseEffect = true;
      this._clientCourseEffect = value;
    }
  }

  public PlayerTagCfg PlayerTagCfg
  {
    get
    {
      return this._playerTagCfg;
    }
    set
    {
      this.__isset.playerTagCfg = true;
      this._playerTagCfg = value;
    }
  }

  public WebPageUrl WebPageUrl
  {
    get
    {
      return this._webPageUrl;
    }
    set
    {
      this.__isset.webPageUrl = true;
      this._webPageUrl = value;
    }
  }

  /// <summary>
  /// Presence flags, one per section, raised by the property setters and consulted by Write.
  /// Because this is a public field of struct type, clearing a flag directly drops that section
  /// from the next Write without touching the stored object, and copying __isset yields an
  /// independent copy.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset
  {
    public bool mainUIStage;
    public bool chatOption;
    public bool createObjAct;
    public bool tutorialConfig;
    public bool colorConfig;
    public bool robot;
    public bool constellation;
    public bool stagePoint;
    public bool timeSetting;
    public bool clientCourseEffect;
    public bool playerTagCfg;
    public bool webPageUrl;
  }

  /// <summary>
  /// Fills this object from a protocol in field-tagged form. Fields not present in the message are
  /// not touched, so reading into an already used object keeps their earlier values and flags. A
  /// field whose id is unknown, or whose wire type is not a struct, is passed to TProtocolUtil.Skip
  /// so that the read position stays aligned with the next field.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      // A Stop field marks the end of this struct; the writing side produces it with
      // WriteFieldStop.
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            // The new section is assigned through the setter before its own Read runs, so if that
            // Read fails partway, the flag is already set and a partly filled section stays in
            // place.
            mainUIStage = new MainUIStage();
            mainUIStage.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            chatOption = new ChatOption();
            chatOption.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            createObjAct = new CreateObjAct();
            createObjAct.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            tutorialConfig = new TutorialConfig();
            tutorialConfig.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            colorConfig = new ColorConfig();
            colorConfig.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            robot = new OfflineRobot();
            robot.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            this.Constellation = new ConstellationLottery();
            this.Constellation.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            this.StagePoint = new StagePointClient();
            this.StagePoint.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            timeSetting = new TimeSetting();
            timeSetting.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Struct) {
            this.ClientCourseEffect = new ClientCourseEffect();
            this.ClientCourseEffect.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Struct) {
            this.PlayerTagCfg = new PlayerTagCfg();
            this.PlayerTagCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Struct) {
            this.WebPageUrl = new WebPageUrl();
            this.WebPageUrl.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Any id outside 1 to 12 is skipped rather than rejected, so the rest of the message still
        // loads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the flagged, non-null sections in id order. The single TField is reused, with its name,
  /// type and id overwritten before each WriteFieldBegin. Example: when only chatOption and robot
  /// have been set, the output holds fields 2 and 6 and then the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("ClientCfg");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks are needed. The flag alone would call Write on a null section after a setter was
    // given null, and the reference alone would write a section whose flag had been cleared.
    if (mainUIStage != null && __isset.mainUIStage) {
      field.Name = "mainUIStage";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      mainUIStage.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (chatOption != null && __isset.chatOption) {
      field.Name = "chatOption";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      chatOption.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (createObjAct != null && __isset.createObjAct) {
      field.Name = "createObjAct";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      createObjAct.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (tutorialConfig != null && __isset.tutorialConfig) {
      field.Name = "tutorialConfig";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      tutorialConfig.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (colorConfig != null && __isset.colorConfig) {
      field.Name = "colorConfig";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      colorConfig.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (robot != null && __isset.robot) {
      field.Name = "robot";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      robot.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (this.Constellation != null && __isset.constellation) {
      field.Name = "constellation";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      this.Constellation.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (this.StagePoint != null && __isset.stagePoint) {
      field.Name = "stagePoint";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      this.StagePoint.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (timeSetting != null && __isset.timeSetting) {
      field.Name = "timeSetting";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      timeSetting.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (this.ClientCourseEffect != null && __isset.clientCourseEffect) {
      field.Name = "clientCourseEffect";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      this.ClientCourseEffect.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (this.PlayerTagCfg != null && __isset.playerTagCfg) {
      field.Name = "playerTagCfg";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      this.PlayerTagCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (this.WebPageUrl != null && __isset.webPageUrl) {
      field.Name = "webPageUrl";
      field.Type = TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      this.WebPageUrl.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field list; without it a reader's loop would keep asking for fields
    // past the end of this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every section in a fixed order whether or not its flag is set, printing &lt;null&gt; for
  /// empty references. This text therefore does not show which sections Write would emit.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("ClientCfg(");
    __sb.Append("MainUIStage: ");
    __sb.Append(mainUIStage== null ? "<null>" : mainUIStage.ToString());
    __sb.Append(",ChatOption: ");
    __sb.Append(chatOption== null ? "<null>" : chatOption.ToString());
    __sb.Append(",CreateObjAct: ");
    __sb.Append(createObjAct== null ? "<null>" : createObjAct.ToString());
    __sb.Append(",TutorialConfig: ");
    __sb.Append(tutorialConfig== null ? "<null>" : tutorialConfig.ToString());
    __sb.Append(",ColorConfig: ");
    __sb.Append(colorConfig== null ? "<null>" : colorConfig.ToString());
    __sb.Append(",Robot: ");
    __sb.Append(robot== null ? "<null>" : robot.ToString());
    __sb.Append(",Constellation: ");
    __sb.Append(this.Constellation== null ? "<null>" : this.Constellation.ToString());
    __sb.Append(",StagePoint: ");
    __sb.Append(this.StagePoint== null ? "<null>" : this.StagePoint.ToString());
    __sb.Append(",TimeSetting: ");
    __sb.Append(timeSetting== null ? "<null>" : timeSetting.ToString());
    __sb.Append(",ClientCourseEffect: ");
    __sb.Append(this.ClientCourseEffect== null ? "<null>" : this.ClientCourseEffect.ToString());
    __sb.Append(",PlayerTagCfg: ");
    __sb.Append(this.PlayerTagCfg== null ? "<null>" : this.PlayerTagCfg.ToString());
    __sb.Append(",WebPageUrl: ");
    __sb.Append(this.WebPageUrl== null ? "<null>" : this.WebPageUrl.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }
    /// <summary>
    /// Builds a new list on every call and never returns null: when WebPageUrl or its UrlInfoList
    /// is missing, the list is simply empty. Entries keep the order of UrlInfoList and are new
    /// objects, so adding to or removing from the returned list does not change UrlInfoList.
    /// </summary>
    public List<ZenmeTec.URLInfo> GetUrlList()
    {
        List<ZenmeTec.URLInfo> urlList = new List<ZenmeTec.URLInfo>();

        if (WebPageUrl != null && WebPageUrl.UrlInfoList != null)
        {
            foreach (URLInfo urlInfo in WebPageUrl.UrlInfoList)
            {
                ZenmeTec.URLInfo info = new ZenmeTec.URLInfo();
                // For an integer id, the explicit cast keeps only the low eight bits in the
                // default unchecked context, so an id of 300 becomes 44. Ids from 0 to 255 pass
                // through unchanged.
                info.Id = (byte)urlInfo.Id;
                info.Title = urlInfo.Title;
                info.Url = urlInfo.Url;
                urlList.Add(info);
            }
        }

        return urlList;
    }
}
