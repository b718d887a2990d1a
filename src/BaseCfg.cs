/*
 * Holds one large configuration record and converts it to and from the Thrift wire format through
 * a TProtocol. Each of the 76 values lives in a private field behind a property whose setter also
 * raises the matching flag in the public __isset struct. Read walks the incoming fields by numeric
 * ID. For each struct field it builds a fresh nested object and lets that object's own Read
 * consume its bytes. Write emits, in ascending ID order, only the values whose flag is raised and,
 * for reference types, that are non-null. ToString renders every value for logging, and a set of
 * lower-case aliases at the end expose some of the same backing fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Serializable covers .NET object serialization, which is separate from the Thrift Read/Write
/// path; the nested Isset struct carries the attribute too, so the flags travel with the object.
/// </summary>
[Serializable]
public class BaseCfg : TBase
{
  /// <summary>
  /// Backing fields for the properties below. Assigning one of them directly bypasses the matching
  /// __isset flag, so Write would then leave the value out even though the getter returns it.
  /// </summary>
  private ChatSetting _chatSetting;
  private InitAvatar _initAvatar;
  /// <summary>
  /// _initAvatar, _robotAvatar and _tutorialAvatar all hold InitAvatar values but are independent
  /// fields with their own IDs (2, 3 and 46) and their own flags.
  /// </summary>
  private InitAvatar _robotAvatar;
  private NudeModel _boyModel;
  private NudeModel _girlModel;
  /// <summary>
  /// The int fields start at 0. Write cannot tell a default 0 from an assigned 0 by value, so it
  /// relies solely on the __isset flag for these.
  /// </summary>
  private int _defaultDanceStageId;
  private int _defaultMainStageId;
  /// <summary>
  /// A single stage number under ID 8, distinct from the _defaultRoomStage list carried under ID
  /// 71.
  /// </summary>
  private int _defaultRoomStageId;
  private int _defaultCreateStageId;
  private DefaultRes _defaultDance;
  private DefaultRes _defaultAction;
  private DefaultRes _defaultItem;
  private DefaultRes _defaultParticle;
  /// <summary>
  /// _defaultMusic and _UiMusic share the DefaultMusic type, while the neighbouring music and sound
  /// fields use DefaultRes.
  /// </summary>
  private DefaultMusic _defaultMusic;
  private DefaultRes _defaultBgMusic;
  private DefaultRes _defaultOtherMusic;
  private DefaultRes _defaultSound;
  private DefaultRes _defaultUI;
  private DefaultRes _defaultHelpUI;
  /// <summary>
  /// Read dispatches on ID 20 only, so the notifcation spelling here matters just for the name
  /// string Write passes to WriteFieldBegin and for the flag and alias that follow it.
  /// </summary>
  private NotificationCfg _notifcationCfg;
  private OfflinePointType _offlinePoint;
  private FriendSetting _friendSetting;
  private ContractTimeCoefficient _contractTimeCoefficient;
  private DanceSolo _danceSolo;
  private ShadowConfig _shadowConfig;
  private Package _package;
  private PhotoReward _photoReward;
  private StatureModify _statureModify;
  private DefaultResName _defaultIcon;
  private WishCfg _wishCfg;
  private GiftCfg _giftCfg;
  private MoneyCfg _moneyCfg;
  private DefaultResName _defaultCamera;
  private DefaultResName _defaultStagePoint;
  private BtlAction _btlAction;
  private CameraCfg _cameraCfg;
  private EffectParam _effectParam;
  private EffectCfg _effectCfg;
  private LotteryCfg _lotteryCfg;
  private SoundCfg _soundCfg;
  private TimeCfg _timeCfg;
  private PhotoCount _photoCount;
  private NoticeCfg _noticeCfg;
  private ActivityCfg _activityCfg;
  private UpdateCfg _updateCfg;
  private InitAvatar _tutorialAvatar;
  private int _defaultTutoStageId;
  private SystemFunction _systemFunction;
  private CourseCfg _courseCfg;
  private ConstellationLottery _constellation;
  private LobbyCfg _lobbyCfg;
  private IconCfg _iconCfg;
  private GamePlayCfg _gamePlayCfg;
  private LevelControlCfg _levelControlCfg;
  private ServerpushCfg _serverpushCfg;
  private FlyHeightCfg _flyHeightCfg;
  /// <summary>
  /// The only string-valued field. Write treats a null value as absent even when its flag is
  /// raised.
  /// </summary>
  private string _ShowPictureURL;
  private AppStoreRate _appStoreRate;
  private MemberCfg _memberCfg;
  private GuildCfg _guildCfg;
  private DancePartnerCfg _DancePartner;
  private PartnerAction _partnerAction;
  private BestFriend _bestFriend;
  private Lover _lover;
  private PartnerCfg _partnerCfg;
  private PopularityCfg _popularityCfg;
  private WeddingCfg _weddingCfg;
  private AvatarCfg _avatarCfg;
  private FruitSlots _fruitSlots;
  private ScoreWall _scoreWall;
  /// <summary>
  /// A list of ints under ID 71. Read replaces the whole list with a new one rather than adding to
  /// an existing list.
  /// </summary>
  private List<int> _defaultRoomStage;
  private ShareCfg _shareCfg;
  private DefaultMusic _UiMusic;
  private ActionPowerCfg _actionPowerCfg;
  private BlueVIPGroup _blueVIPGroup;
  private PassModeCfg _passModeCfg;

  /// <summary>
  /// A public field of struct type, so callers can read and change single flags in place. For
  /// example, __isset.chatSetting = false makes Write omit field 1 while ChatSetting still returns
  /// its stored value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool chatSetting;
    public bool initAvatar;
    public bool robotAvatar;
    public bool boyModel;
    public bool girlModel;
    public bool defaultDanceStageId;
    public bool defaultMainStageId;
    public bool defaultRoomStageId;
    public bool defaultCreateStageId;
    public bool defaultDance;
    public bool defaultAction;
    public bool defaultItem;
    public bool defaultParticle;
    public bool defaultMusic;
    public bool defaultBgMusic;
    public bool defaultOtherMusic;
    public bool defaultSound;
    public bool defaultUI;
    public bool defaultHelpUI;
    public bool notifcationCfg;
    public bool offlinePoint;
    public bool friendSetting;
    public bool contractTimeCoefficient;
    public bool danceSolo;
    public bool shadowConfig;
    public bool package;
    public bool photoReward;
    public bool statureModify;
    public bool defaultIcon;
    public bool wishCfg;
    public bool giftCfg;
    public bool moneyCfg;
    public bool defaultCamera;
    public bool defaultStagePoint;
    public bool btlAction;
    public bool cameraCfg;
    public bool effectParam;
    public bool effectCfg;
    public bool lotteryCfg;
    public bool soundCfg;
    public bool timeCfg;
    public bool photoCount;
    public bool noticeCfg;
    public bool activityCfg;
    public bool updateCfg;
    public bool tutorialAvatar;
    public bool defaultTutoStageId;
    public bool systemFunction;
    public bool courseCfg;
    public bool constellation;
    public bool lobbyCfg;
    public bool iconCfg;
    public bool gamePlayCfg;
    public bool levelControlCfg;
    public bool serverpushCfg;
    public bool flyHeightCfg;
    public bool ShowPictureURL;
    public bool appStoreRate;
    public bool memberCfg;
    public bool guildCfg;
    public bool DancePartner;
    public bool partnerAction;
    public bool bestFriend;
    public bool lover;
    public bool partnerCfg;
    public bool popularityCfg;
    public bool weddingCfg;
    public bool avatarCfg;
    public bool fruitSlots;
    public bool scoreWall;
    public bool defaultRoomStage;
    public bool shareCfg;
    public bool UiMusic;
    public bool actionPowerCfg;
    public bool blueVIPGroup;
    public bool passModeCfg;
  }

  /// <summary>
  /// Leaves every reference null, every int at 0 and every flag false; calling Write on such an
  /// instance emits only the struct begin, the field stop and the struct end.
  /// </summary>
  public BaseCfg() {
  }

  /// <summary>
  /// Field ID 1, wire type Struct. Assigning null still raises the flag, but Write also requires a
  /// non-null value, so a null ChatSetting is omitted from the output.
  /// </summary>
  public ChatSetting ChatSetting
  {
    get
    {
      return _chatSetting;
    }
    // The setter accepts any value, null included, and raises the flag before storing it; no
    // validation happens here.
    set
    {
      __isset.chatSetting = true;
      this._chatSetting = value;
    }
  }

  /// <summary>
  /// Field ID 2. Read assigns a new InitAvatar here first, which raises the flag, and only then
  /// fills that instance from the stream.
  /// </summary>
  public InitAvatar InitAvatar
  {
    get
    {
      return _initAvatar;
    }
    set
    {
      __isset.initAvatar = true;
      this._initAvatar = value;
    }
  }

  /// <summary>
  /// Field ID 3. It uses the same InitAvatar type as ID 2, so the same nested Read and Write logic
  /// serves both values.
  /// </summary>
  public InitAvatar RobotAvatar
  {
    get
    {
      return _robotAvatar;
    }
    set
    {
      __isset.robotAvatar = true;
      this._robotAvatar = value;
    }
  }

  /// <summary>
  /// Field ID 4. On each occurrence of ID 4, Read replaces any earlier instance with a new one, so
  /// values from a previous Read are not merged into it.
  /// </summary>
  public NudeModel BoyModel
  {
    get
    {
      return _boyModel;
    }
    set
    {
      __isset.boyModel = true;
      this._boyModel = value;
    }
  }

  /// <summary>
  /// Field ID 5. It has the same type as BoyModel but is written as a separate struct field with
  /// its own flag.
  /// </summary>
  public NudeModel GirlModel
  {
    get
    {
      return _girlModel;
    }
    set
    {
      __isset.girlModel = true;
      this._girlModel = value;
    }
  }

  /// <summary>
  /// Field ID 6, wire type I32. Because it is a value type, Write checks only the flag: assigning 0
  /// emits a field carrying 0, while never assigning it emits nothing.
  /// </summary>
  public int DefaultDanceStageId
  {
    get
    {
      return _defaultDanceStageId;
    }
    set
    {
      __isset.defaultDanceStageId = true;
      this._defaultDanceStageId = value;
    }
  }

  /// <summary>
  /// Field ID 7, I32. Example: a fresh instance holds 0 with the flag false, so field 7 is skipped;
  /// after DefaultMainStageId = 0 the flag is true and Write emits ID 7 with value 0.
  /// </summary>
  public int DefaultMainStageId
  {
    get
    {
      return _defaultMainStageId;
    }
    set
    {
      __isset.defaultMainStageId = true;
      this._defaultMainStageId = value;
    }
  }

  /// <summary>
  /// Field ID 8, I32. It holds one stage number, not the list that DefaultRoomStage carries under
  /// ID 71.
  /// </summary>
  public int DefaultRoomStageId
  {
    get
    {
      return _defaultRoomStageId;
    }
    set
    {
      __isset.defaultRoomStageId = true;
      this._defaultRoomStageId = value;
    }
  }

  /// <summary>
  /// Field ID 9, the last of the four consecutive I32 fields. Read accepts it only when the
  /// incoming field type is I32 and skips it otherwise.
  /// </summary>
  public int DefaultCreateStageId
  {
    get
    {
      return _defaultCreateStageId;
    }
    set
    {
      __isset.defaultCreateStageId = true;
      this._defaultCreateStageId = value;
    }
  }

  /// <summary>
  /// Field ID 10, the first of a run of DefaultRes struct fields that covers IDs 10 to 13 and 15 to
  /// 19.
  /// </summary>
  public DefaultRes DefaultDance
  {
    get
    {
      return _defaultDance;
    }
    set
    {
      __isset.defaultDance = true;
      this._defaultDance = value;
    }
  }

  /// <summary>
  /// Field ID 11, DefaultRes. The lower-case defaultAction alias near the end reads the same
  /// backing field but cannot set it.
  /// </summary>
  public DefaultRes DefaultAction
  {
    get
    {
      return _defaultAction;
    }
    set
    {
      __isset.defaultAction = true;
      this._defaultAction = value;
    }
  }

  /// <summary>
  /// Field ID 12, DefaultRes. The getter returns the stored reference, so changes made to the
  /// returned object appear in the next Write without any setter call.
  /// </summary>
  public DefaultRes DefaultItem
  {
    get
    {
      return _defaultItem;
    }
    set
    {
      __isset.defaultItem = true;
      this._defaultItem = value;
    }
  }

  /// <summary>
  /// Field ID 13, DefaultRes. If ID 13 arrives with another wire type, such as a list, Read skips
  /// it and leaves this value and its flag as they were.
  /// </summary>
  public DefaultRes DefaultParticle
  {
    get
    {
      return _defaultParticle;
    }
    set
    {
      __isset.defaultParticle = true;
      this._defaultParticle = value;
    }
  }

  /// <summary>
  /// Field ID 14 uses the DefaultMusic type rather than DefaultRes, so its nested layout differs
  /// from its neighbours at IDs 13 and 15.
  /// </summary>
  public DefaultMusic DefaultMusic
  {
    get
    {
      return _defaultMusic;
    }
    set
    {
      __isset.defaultMusic = true;
      this._defaultMusic = value;
    }
  }

  /// <summary>
  /// Field ID 15. The lower-case defaultBgMusic alias at the end has its own setter that raises the
  /// same flag, so both names can set this value.
  /// </summary>
  public DefaultRes DefaultBgMusic
  {
    get
    {
      return _defaultBgMusic;
    }
    set
    {
      __isset.defaultBgMusic = true;
      this._defaultBgMusic = value;
    }
  }

  /// <summary>
  /// Field ID 16, DefaultRes. The defaultOtherMusic alias exposes the same value for reading only.
  /// </summary>
  public DefaultRes DefaultOtherMusic
  {
    get
    {
      return _defaultOtherMusic;
    }
    set
    {
      __isset.defaultOtherMusic = true;
      this._defaultOtherMusic = value;
    }
  }

  /// <summary>
  /// Field ID 17, DefaultRes. Write emits it after ID 16 and before ID 18, following the ascending
  /// ID order used throughout.
  /// </summary>
  public DefaultRes DefaultSound
  {
    get
    {
      return _defaultSound;
    }
    set
    {
      __isset.defaultSound = true;
      this._defaultSound = value;
    }
  }

  /// <summary>
  /// Field ID 18, DefaultRes. The flag records that an assignment happened, not that a non-null
  /// value is held, so a presence check must test both.
  /// </summary>
  public DefaultRes DefaultUI
  {
    get
    {
      return _defaultUI;
    }
    set
    {
      __isset.defaultUI = true;
      this._defaultUI = value;
    }
  }

  /// <summary>
  /// Field ID 19, the last DefaultRes of this run. From ID 20 onward the struct fields mostly use
  /// their own dedicated types.
  /// </summary>
  public DefaultRes DefaultHelpUI
  {
    get
    {
      return _defaultHelpUI;
    }
    set
    {
      __isset.defaultHelpUI = true;
      this._defaultHelpUI = value;
    }
  }

  /// <summary>
  /// Field ID 20 of type NotificationCfg. The property, backing field, flag and the alias at the
  /// end all keep the notifcation spelling.
  /// </summary>
  public NotificationCfg NotifcationCfg
  {
    get
    {
      return _notifcationCfg;
    }
    set
    {
      __isset.notifcationCfg = true;
      this._notifcationCfg = value;
    }
  }

  /// <summary>
  /// Field ID 21 holds an OfflinePointType struct. Read creates it and calls its own Read, which
  /// consumes the nested fields up to their stop marker.
  /// </summary>
  public OfflinePointType OfflinePoint
  {
    get
    {
      return _offlinePoint;
    }
    set
    {
      __isset.offlinePoint = true;
      this._offlinePoint = value;
    }
  }

  /// <summary>
  /// Field ID 22. The read-only friendSetting alias further down returns the same reference.
  /// </summary>
  public FriendSetting FriendSetting
  {
    get
    {
      return _friendSetting;
    }
    set
    {
      __isset.friendSetting = true;
      this._friendSetting = value;
    }
  }

  /// <summary>
  /// Field ID 23. The contractTimeCoefficient alias further down returns the same reference without
  /// a setter.
  /// </summary>
  public ContractTimeCoefficient ContractTimeCoefficient
  {
    get
    {
      return _contractTimeCoefficient;
    }
    set
    {
      __isset.contractTimeCoefficient = true;
      this._contractTimeCoefficient = value;
    }
  }

  /// <summary>
  /// Field ID 24. The property shares its type's name, so in Read the expression new DanceSolo()
  /// names the type, while DanceSolo.Read(iprot) calls the instance method on the property's value.
  /// </summary>
  public DanceSolo DanceSolo
  {
    get
    {
      return _danceSolo;
    }
    set
    {
      __isset.danceSolo = true;
      this._danceSolo = value;
    }
  }

  /// <summary>
  /// Field ID 25. An exception thrown by this value's nested Read propagates out of BaseCfg.Read
  /// and ends the loop early.
  /// </summary>
  public ShadowConfig ShadowConfig
  {
    get
    {
      return _shadowConfig;
    }
    set
    {
      __isset.shadowConfig = true;
      this._shadowConfig = value;
    }
  }

  /// <summary>
  /// Field ID 26. Write emits it under the lower-case name package, matching the flag name.
  /// </summary>
  public Package Package
  {
    get
    {
      return _package;
    }
    set
    {
      __isset.package = true;
      this._package = value;
    }
  }

  /// <summary>
  /// Field ID 27. It is read and written the same way as the other struct fields, with the
  /// null-and-flag check applied on Write.
  /// </summary>
  public PhotoReward PhotoReward
  {
    get
    {
      return _photoReward;
    }
    set
    {
      __isset.photoReward = true;
      this._photoReward = value;
    }
  }

  /// <summary>
  /// Field ID 28. Like the other struct fields, it stays null until it is assigned or ID 28 arrives
  /// with type Struct.
  /// </summary>
  public StatureModify StatureModify
  {
    get
    {
      return _statureModify;
    }
    set
    {
      __isset.statureModify = true;
      this._statureModify = value;
    }
  }

  /// <summary>
  /// Field ID 29, the first of three DefaultResName fields; the other two are IDs 33 and 34.
  /// </summary>
  public DefaultResName DefaultIcon
  {
    get
    {
      return _defaultIcon;
    }
    set
    {
      __isset.defaultIcon = true;
      this._defaultIcon = value;
    }
  }

  /// <summary>
  /// Field ID 30. Read accepts only a Struct payload under this ID.
  /// </summary>
  public WishCfg WishCfg
  {
    get
    {
      return _wishCfg;
    }
    set
    {
      __isset.wishCfg = true;
      this._wishCfg = value;
    }
  }

  /// <summary>
  /// Field ID 31. Write skips it while it is null, whatever its flag says.
  /// </summary>
  public GiftCfg GiftCfg
  {
    get
    {
      return _giftCfg;
    }
    set
    {
      __isset.giftCfg = true;
      this._giftCfg = value;
    }
  }

  /// <summary>
  /// Field ID 32. A later occurrence of ID 32 in the same stream replaces the instance created by
  /// an earlier one.
  /// </summary>
  public MoneyCfg MoneyCfg
  {
    get
    {
      return _moneyCfg;
    }
    set
    {
      __isset.moneyCfg = true;
      this._moneyCfg = value;
    }
  }

  /// <summary>
  /// Field ID 33, the second DefaultResName field, written directly after MoneyCfg in the ID order.
  /// </summary>
  public DefaultResName DefaultCamera
  {
    get
    {
      return _defaultCamera;
    }
    set
    {
      __isset.defaultCamera = true;
      this._defaultCamera = value;
    }
  }

  /// <summary>
  /// Field ID 34, the third DefaultResName field. It shares its type with DefaultIcon and
  /// DefaultCamera but keeps its own flag.
  /// </summary>
  public DefaultResName DefaultStagePoint
  {
    get
    {
      return _defaultStagePoint;
    }
    set
    {
      __isset.defaultStagePoint = true;
      this._defaultStagePoint = value;
    }
  }

  /// <summary>
  /// Field ID 35. The nested value reads and writes its own contents; this class only frames it as
  /// a field.
  /// </summary>
  public BtlAction BtlAction
  {
    get
    {
      return _btlAction;
    }
    set
    {
      __isset.btlAction = true;
      this._btlAction = value;
    }
  }

  /// <summary>
  /// Field ID 36. The getter returns the stored reference unchanged, or null when nothing has been
  /// assigned.
  /// </summary>
  public CameraCfg CameraCfg
  {
    get
    {
      return _cameraCfg;
    }
    set
    {
      __isset.cameraCfg = true;
      this._cameraCfg = value;
    }
  }

  /// <summary>
  /// Field ID 37. Note that EffectParam and EffectCfg (ID 38) are distinct types under separate
  /// IDs.
  /// </summary>
  public EffectParam EffectParam
  {
    get
    {
      return _effectParam;
    }
    set
    {
      __isset.effectParam = true;
      this._effectParam = value;
    }
  }

  /// <summary>
  /// Field ID 38. Write includes it only when it is non-null and its flag is raised.
  /// </summary>
  public EffectCfg EffectCfg
  {
    get
    {
      return _effectCfg;
    }
    set
    {
      __isset.effectCfg = true;
      this._effectCfg = value;
    }
  }

  /// <summary>
  /// Field ID 39. An incoming field with this ID but a non-Struct type is skipped by Read.
  /// </summary>
  public LotteryCfg LotteryCfg
  {
    get
    {
      return _lotteryCfg;
    }
    set
    {
      __isset.lotteryCfg = true;
      this._lotteryCfg = value;
    }
  }

  /// <summary>
  /// Field ID 40. It is a separate value from DefaultSound (ID 17) and has a different type.
  /// </summary>
  public SoundCfg SoundCfg
  {
    get
    {
      return _soundCfg;
    }
    set
    {
      __isset.soundCfg = true;
      this._soundCfg = value;
    }
  }

  /// <summary>
  /// Field ID 41. The setter raises the flag even when null is assigned.
  /// </summary>
  public TimeCfg TimeCfg
  {
    get
    {
      return _timeCfg;
    }
    set
    {
      __isset.timeCfg = true;
      this._timeCfg = value;
    }
  }

  /// <summary>
  /// Field ID 42. It is treated like every other struct value in Read, Write and ToString.
  /// </summary>
  public PhotoCount PhotoCount
  {
    get
    {
      return _photoCount;
    }
    set
    {
      __isset.photoCount = true;
      this._photoCount = value;
    }
  }

  /// <summary>
  /// Field ID 43. It is a separate type and ID from NotifcationCfg (ID 20).
  /// </summary>
  public NoticeCfg NoticeCfg
  {
    get
    {
      return _noticeCfg;
    }
    set
    {
      __isset.noticeCfg = true;
      this._noticeCfg = value;
    }
  }

  /// <summary>
  /// Field ID 44. Read creates a new instance for it whenever ID 44 arrives with type Struct.
  /// </summary>
  public ActivityCfg ActivityCfg
  {
    get
    {
      return _activityCfg;
    }
    set
    {
      __isset.activityCfg = true;
      this._activityCfg = value;
    }
  }

  /// <summary>
  /// Field ID 45. It stays null unless it is assigned or read.
  /// </summary>
  public UpdateCfg UpdateCfg
  {
    get
    {
      return _updateCfg;
    }
    set
    {
      __isset.updateCfg = true;
      this._updateCfg = value;
    }
  }

  /// <summary>
  /// Field ID 46, the third InitAvatar value. It is written after UpdateCfg and before
  /// DefaultTutoStageId.
  /// </summary>
  public InitAvatar TutorialAvatar
  {
    get
    {
      return _tutorialAvatar;
    }
    set
    {
      __isset.tutorialAvatar = true;
      this._tutorialAvatar = value;
    }
  }

  /// <summary>
  /// Field ID 47, the fifth and last I32 field. Like IDs 6 to 9, Write emits it whenever its flag
  /// is raised, including when its value is 0.
  /// </summary>
  public int DefaultTutoStageId
  {
    get
    {
      return _defaultTutoStageId;
    }
    set
    {
      __isset.defaultTutoStageId = true;
      this._defaultTutoStageId = value;
    }
  }

  /// <summary>
  /// Field ID 48. Write guards it with both the null check and the flag.
  /// </summary>
  public SystemFunction SystemFunction
  {
    get
    {
      return _systemFunction;
    }
    set
    {
      __isset.systemFunction = true;
      this._systemFunction = value;
    }
  }

  /// <summary>
  /// Field ID 49. Any earlier instance is replaced when Read sees this ID again.
  /// </summary>
  public CourseCfg CourseCfg
  {
    get
    {
      return _courseCfg;
    }
    set
    {
      __isset.courseCfg = true;
      this._courseCfg = value;
    }
  }

  /// <summary>
  /// Field ID 50. The property is named Constellation but holds a ConstellationLottery, and Write
  /// emits it under the name constellation.
  /// </summary>
  public ConstellationLottery Constellation
  {
    get
    {
      return _constellation;
    }
    set
    {
      __isset.constellation = true;
      this._constellation = value;
    }
  }

  /// <summary>
  /// Field ID 51. Read fills it only from a Struct payload.
  /// </summary>
  public LobbyCfg LobbyCfg
  {
    get
    {
      return _lobbyCfg;
    }
    set
    {
      __isset.lobbyCfg = true;
      this._lobbyCfg = value;
    }
  }

  /// <summary>
  /// Field ID 52. It is separate from DefaultIcon (ID 29), which has a different type.
  /// </summary>
  public IconCfg IconCfg
  {
    get
    {
      return _iconCfg;
    }
    set
    {
      __isset.iconCfg = true;
      this._iconCfg = value;
    }
  }

  /// <summary>
  /// Field ID 53. Write emits it between IconCfg and LevelControlCfg in ID order.
  /// </summary>
  public GamePlayCfg GamePlayCfg
  {
    get
    {
      return _gamePlayCfg;
    }
    set
    {
      __isset.gamePlayCfg = true;
      this._gamePlayCfg = value;
    }
  }

  /// <summary>
  /// Field ID 54. A null value is omitted by Write even when its flag is raised.
  /// </summary>
  public LevelControlCfg LevelControlCfg
  {
    get
    {
      return _levelControlCfg;
    }
    set
    {
      __isset.levelControlCfg = true;
      this._levelControlCfg = value;
    }
  }

  /// <summary>
  /// Field ID 55. The property keeps the Serverpush casing, and the name emitted by Write is
  /// serverpushCfg.
  /// </summary>
  public ServerpushCfg ServerpushCfg
  {
    get
    {
      return _serverpushCfg;
    }
    set
    {
      __isset.serverpushCfg = true;
      this._serverpushCfg = value;
    }
  }

  /// <summary>
  /// Field ID 56. It is the last struct field before the single string field.
  /// </summary>
  public FlyHeightCfg FlyHeightCfg
  {
    get
    {
      return _flyHeightCfg;
    }
    set
    {
      __isset.flyHeightCfg = true;
      this._flyHeightCfg = value;
    }
  }

  /// <summary>
  /// Field ID 57, wire type String and the only string property. Write uses WriteString instead of
  /// a nested Write, and ToString appends it without a null placeholder.
  /// </summary>
  public string ShowPictureURL
  {
    get
    {
      return _ShowPictureURL;
    }
    set
    {
      __isset.ShowPictureURL = true;
      this._ShowPictureURL = value;
    }
  }

  /// <summary>
  /// Field ID 58. It is handled like the other struct fields.
  /// </summary>
  public AppStoreRate AppStoreRate
  {
    get
    {
      return _appStoreRate;
    }
    set
    {
      __isset.appStoreRate = true;
      this._appStoreRate = value;
    }
  }

  /// <summary>
  /// Field ID 59. Read builds a new instance whenever ID 59 arrives with type Struct.
  /// </summary>
  public MemberCfg MemberCfg
  {
    get
    {
      return _memberCfg;
    }
    set
    {
      __isset.memberCfg = true;
      this._memberCfg = value;
    }
  }

  /// <summary>
  /// Field ID 60. Write skips it while it is null.
  /// </summary>
  public GuildCfg GuildCfg
  {
    get
    {
      return _guildCfg;
    }
    set
    {
      __isset.guildCfg = true;
      this._guildCfg = value;
    }
  }

  /// <summary>
  /// Field ID 61. The property name DancePartner differs from its type, DancePartnerCfg, and both
  /// the flag and the emitted name use the capitalised DancePartner.
  /// </summary>
  public DancePartnerCfg DancePartner
  {
    get
    {
      return _DancePartner;
    }
    set
    {
      __isset.DancePartner = true;
      this._DancePartner = value;
    }
  }

  /// <summary>
  /// Field ID 62. It is a separate value from PartnerCfg (ID 65) and has a different type.
  /// </summary>
  public PartnerAction PartnerAction
  {
    get
    {
      return _partnerAction;
    }
    set
    {
      __isset.partnerAction = true;
      this._partnerAction = value;
    }
  }

  /// <summary>
  /// Field ID 63. Assigning it raises the bestFriend flag.
  /// </summary>
  public BestFriend BestFriend
  {
    get
    {
      return _bestFriend;
    }
    set
    {
      __isset.bestFriend = true;
      this._bestFriend = value;
    }
  }

  /// <summary>
  /// Field ID 64. The property shares its type's name, and the Color Color binding described for
  /// DanceSolo applies here as well.
  /// </summary>
  public Lover Lover
  {
    get
    {
      return _lover;
    }
    set
    {
      __isset.lover = true;
      this._lover = value;
    }
  }

  /// <summary>
  /// Field ID 65. Write emits it between Lover and PopularityCfg.
  /// </summary>
  public PartnerCfg PartnerCfg
  {
    get
    {
      return _partnerCfg;
    }
    set
    {
      __isset.partnerCfg = true;
      this._partnerCfg = value;
    }
  }

  /// <summary>
  /// Field ID 66. Read accepts only a Struct payload under this ID.
  /// </summary>
  public PopularityCfg PopularityCfg
  {
    get
    {
      return _popularityCfg;
    }
    set
    {
      __isset.popularityCfg = true;
      this._popularityCfg = value;
    }
  }

  /// <summary>
  /// Field ID 67. Like every struct field here, a later occurrence in the stream replaces an
  /// earlier one.
  /// </summary>
  public WeddingCfg WeddingCfg
  {
    get
    {
      return _weddingCfg;
    }
    set
    {
      __isset.weddingCfg = true;
      this._weddingCfg = value;
    }
  }

  /// <summary>
  /// Field ID 68. It is a separate value from the three InitAvatar fields and has a different type.
  /// </summary>
  public AvatarCfg AvatarCfg
  {
    get
    {
      return _avatarCfg;
    }
    set
    {
      __isset.avatarCfg = true;
      this._avatarCfg = value;
    }
  }

  /// <summary>
  /// Field ID 69. The property shares its type's name, as DanceSolo does.
  /// </summary>
  public FruitSlots FruitSlots
  {
    get
    {
      return _fruitSlots;
    }
    set
    {
      __isset.fruitSlots = true;
      this._fruitSlots = value;
    }
  }

  /// <summary>
  /// Field ID 70, the last struct field before the list under ID 71.
  /// </summary>
  public ScoreWall ScoreWall
  {
    get
    {
      return _scoreWall;
    }
    set
    {
      __isset.scoreWall = true;
      this._scoreWall = value;
    }
  }

  /// <summary>
  /// Field ID 71, wire type List of I32. The getter returns the live list, so adding to it changes
  /// what Write emits without raising the flag again.
  /// </summary>
  public List<int> DefaultRoomStage
  {
    get
    {
      return _defaultRoomStage;
    }
    set
    {
      __isset.defaultRoomStage = true;
      this._defaultRoomStage = value;
    }
  }

  /// <summary>
  /// Field ID 72. It is handled like the other struct fields.
  /// </summary>
  public ShareCfg ShareCfg
  {
    get
    {
      return _shareCfg;
    }
    set
    {
      __isset.shareCfg = true;
      this._shareCfg = value;
    }
  }

  /// <summary>
  /// Field ID 73. It shares the DefaultMusic type with DefaultMusic (ID 14) but is stored and
  /// flagged separately.
  /// </summary>
  public DefaultMusic UiMusic
  {
    get
    {
      return _UiMusic;
    }
    set
    {
      __isset.UiMusic = true;
      this._UiMusic = value;
    }
  }

  /// <summary>
  /// Field ID 74. Write guards it with both the null check and the flag.
  /// </summary>
  public ActionPowerCfg ActionPowerCfg
  {
    get
    {
      return _actionPowerCfg;
    }
    set
    {
      __isset.actionPowerCfg = true;
      this._actionPowerCfg = value;
    }
  }

  /// <summary>
  /// Field ID 75. Assigning it raises the blueVIPGroup flag.
  /// </summary>
  public BlueVIPGroup BlueVIPGroup
  {
    get
    {
      return _blueVIPGroup;
    }
    set
    {
      __isset.blueVIPGroup = true;
      this._blueVIPGroup = value;
    }
  }

  /// <summary>
  /// Field ID 76, the highest ID that Read recognises and the last field Write emits before the
  /// stop marker.
  /// </summary>
  public PassModeCfg PassModeCfg
  {
    get
    {
      return _passModeCfg;
    }
    set
    {
      __isset.passModeCfg = true;
      this._passModeCfg = value;
    }
  }

  /// <summary>
  /// Fills this instance from iprot by looping over field headers until the Stop marker. Fields are
  /// matched by numeric ID, not by name, and may arrive in any order; when an ID appears twice, the
  /// last value wins. Fields absent from the input keep whatever value and flag this instance
  /// already had, so reusing an instance can mix old and new data.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    // Paired with ReadStructEnd after the loop so that the protocol's struct nesting stays
    // balanced.
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The Stop marker carries no ID or payload, so the loop exits here without calling
      // ReadFieldEnd.
      if (field.Type == TType.Stop) { 
        break;
      }
      // Each case checks the wire type before reading. On a mismatch, TProtocolUtil.Skip consumes
      // the value so the stream stays aligned for the next field header.
      switch (field.ID)
      {
        case 1:
          // The property is assigned before the nested Read runs, so if that Read throws, the flag
          // is already raised and the property holds a partly filled object.
          if (field.Type == TType.Struct) {
            ChatSetting = new ChatSetting();
            ChatSetting.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            InitAvatar = new InitAvatar();
            InitAvatar.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            RobotAvatar = new InitAvatar();
            RobotAvatar.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            BoyModel = new NudeModel();
            BoyModel.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            GirlModel = new NudeModel();
            GirlModel.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // Int fields read the 32-bit value straight into the setter, which raises the flag. For
          // example, an ID 6 header of type I32 followed by 12 sets DefaultDanceStageId to 12.
          if (field.Type == TType.I32) {
            DefaultDanceStageId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            DefaultMainStageId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            DefaultRoomStageId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            DefaultCreateStageId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Struct) {
            DefaultDance = new DefaultRes();
            DefaultDance.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Struct) {
            DefaultAction = new DefaultRes();
            DefaultAction.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Struct) {
            DefaultItem = new DefaultRes();
            DefaultItem.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.Struct) {
            DefaultParticle = new DefaultRes();
            DefaultParticle.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Struct) {
            DefaultMusic = new DefaultMusic();
            DefaultMusic.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.Struct) {
            DefaultBgMusic = new DefaultRes();
            DefaultBgMusic.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.Struct) {
            DefaultOtherMusic = new DefaultRes();
            DefaultOtherMusic.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.Struct) {
            DefaultSound = new DefaultRes();
            DefaultSound.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.Struct) {
            DefaultUI = new DefaultRes();
            DefaultUI.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.Struct) {
            DefaultHelpUI = new DefaultRes();
            DefaultHelpUI.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.Struct) {
            NotifcationCfg = new NotificationCfg();
            NotifcationCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.Struct) {
            OfflinePoint = new OfflinePointType();
            OfflinePoint.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.Struct) {
            FriendSetting = new FriendSetting();
            FriendSetting.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.Struct) {
            ContractTimeCoefficient = new ContractTimeCoefficient();
            ContractTimeCoefficient.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.Struct) {
            DanceSolo = new DanceSolo();
            DanceSolo.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.Struct) {
            ShadowConfig = new ShadowConfig();
            ShadowConfig.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.Struct) {
            Package = new Package();
            Package.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.Struct) {
            PhotoReward = new PhotoReward();
            PhotoReward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.Struct) {
            StatureModify = new StatureModify();
            StatureModify.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.Struct) {
            DefaultIcon = new DefaultResName();
            DefaultIcon.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 30:
          if (field.Type == TType.Struct) {
            WishCfg = new WishCfg();
            WishCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 31:
          if (field.Type == TType.Struct) {
            GiftCfg = new GiftCfg();
            GiftCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 32:
          if (field.Type == TType.Struct) {
            MoneyCfg = new MoneyCfg();
            MoneyCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 33:
          if (field.Type == TType.Struct) {
            DefaultCamera = new DefaultResName();
            DefaultCamera.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 34:
          if (field.Type == TType.Struct) {
            DefaultStagePoint = new DefaultResName();
            DefaultStagePoint.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 35:
          if (field.Type == TType.Struct) {
            BtlAction = new BtlAction();
            BtlAction.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 36:
          if (field.Type == TType.Struct) {
            CameraCfg = new CameraCfg();
            CameraCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 37:
          if (field.Type == TType.Struct) {
            EffectParam = new EffectParam();
            EffectParam.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 38:
          if (field.Type == TType.Struct) {
            EffectCfg = new EffectCfg();
            EffectCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 39:
          if (field.Type == TType.Struct) {
            LotteryCfg = new LotteryCfg();
            LotteryCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 40:
          if (field.Type == TType.Struct) {
            SoundCfg = new SoundCfg();
            SoundCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 41:
          if (field.Type == TType.Struct) {
            TimeCfg = new TimeCfg();
            TimeCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 42:
          if (field.Type == TType.Struct) {
            PhotoCount = new PhotoCount();
            PhotoCount.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 43:
          if (field.Type == TType.Struct) {
            NoticeCfg = new NoticeCfg();
            NoticeCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 44:
          if (field.Type == TType.Struct) {
            ActivityCfg = new ActivityCfg();
            ActivityCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 45:
          if (field.Type == TType.Struct) {
            UpdateCfg = new UpdateCfg();
            UpdateCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 46:
          if (field.Type == TType.Struct) {
            TutorialAvatar = new InitAvatar();
            TutorialAvatar.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 47:
          if (field.Type == TType.I32) {
            DefaultTutoStageId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 48:
          if (field.Type == TType.Struct) {
            SystemFunction = new SystemFunction();
            SystemFunction.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 49:
          if (field.Type == TType.Struct) {
            CourseCfg = new CourseCfg();
            CourseCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 50:
          if (field.Type == TType.Struct) {
            Constellation = new ConstellationLottery();
            Constellation.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 51:
          if (field.Type == TType.Struct) {
            LobbyCfg = new LobbyCfg();
            LobbyCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 52:
          if (field.Type == TType.Struct) {
            IconCfg = new IconCfg();
            IconCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 53:
          if (field.Type == TType.Struct) {
            GamePlayCfg = new GamePlayCfg();
            GamePlayCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 54:
          if (field.Type == TType.Struct) {
            LevelControlCfg = new LevelControlCfg();
            LevelControlCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 55:
          if (field.Type == TType.Struct) {
            ServerpushCfg = new ServerpushCfg();
            ServerpushCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 56:
          if (field.Type == TType.Struct) {
            FlyHeightCfg = new FlyHeightCfg();
            FlyHeightCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 57:
          // Only a String payload is accepted here. ReadString's result goes through the setter
          // like any other value.
          if (field.Type == TType.String) {
            ShowPictureURL = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 58:
          if (field.Type == TType.Struct) {
            AppStoreRate = new AppStoreRate();
            AppStoreRate.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 59:
          if (field.Type == TType.Struct) {
            MemberCfg = new MemberCfg();
            MemberCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 60:
          if (field.Type == TType.Struct) {
            GuildCfg = new GuildCfg();
            GuildCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 61:
          if (field.Type == TType.Struct) {
            DancePartner = new DancePartnerCfg();
            DancePartner.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 62:
          if (field.Type == TType.Struct) {
            PartnerAction = new PartnerAction();
            PartnerAction.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 63:
          if (field.Type == TType.Struct) {
            BestFriend = new BestFriend();
            BestFriend.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 64:
          if (field.Type == TType.Struct) {
            Lover = new Lover();
            Lover.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 65:
          if (field.Type == TType.Struct) {
            PartnerCfg = new PartnerCfg();
            PartnerCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 66:
          if (field.Type == TType.Struct) {
            PopularityCfg = new PopularityCfg();
            PopularityCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 67:
          if (field.Type == TType.Struct) {
            WeddingCfg = new WeddingCfg();
            WeddingCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 68:
          if (field.Type == TType.Struct) {
            AvatarCfg = new AvatarCfg();
            AvatarCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 69:
          if (field.Type == TType.Struct) {
            FruitSlots = new FruitSlots();
            FruitSlots.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 70:
          if (field.Type == TType.Struct) {
            ScoreWall = new ScoreWall();
            ScoreWall.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 71:
          // The list header gives the element count, and exactly that many I32 values are read and
          // appended. For example, a count of 2 followed by 3 and 5 yields the list [3, 5].
          if (field.Type == TType.List) {
            {
              // A new list replaces any earlier one, so a second occurrence of ID 71 discards the
              // first list instead of extending it.
              DefaultRoomStage = new List<int>();
              TList _list36 = iprot.ReadListBegin();
              for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
              {
                int _elem38 = 0;
                _elem38 = iprot.ReadI32();
                DefaultRoomStage.Add(_elem38);
              }
              // Closes the list so that the protocol is positioned at the next field header.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 72:
          if (field.Type == TType.Struct) {
            ShareCfg = new ShareCfg();
            ShareCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 73:
          if (field.Type == TType.Struct) {
            UiMusic = new DefaultMusic();
            UiMusic.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 74:
          if (field.Type == TType.Struct) {
            ActionPowerCfg = new ActionPowerCfg();
            ActionPowerCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 75:
          if (field.Type == TType.Struct) {
            BlueVIPGroup = new BlueVIPGroup();
            BlueVIPGroup.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 76:
          if (field.Type == TType.Struct) {
            PassModeCfg = new PassModeCfg();
            PassModeCfg.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs, such as 0 or anything above 76, are skipped according to their wire type so
        // that their payload is consumed and reading continues.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Reached for every field except Stop, whether that field was read, skipped for a type
      // mismatch or unknown.
      iprot.ReadFieldEnd();
    }
    // Closes the struct opened at the start. The stream is then positioned after this record.
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Serializes the assigned values in ascending ID order, from 1 to 76, between the struct begin
  /// and a field stop. Reference-typed values need both a raised flag and a non-null value; the
  /// five int fields need only the flag. The names, types and IDs here must match Read's cases, or
  /// a round trip sends the value to Skip and loses it.
  /// </summary>
  public void Write(TProtocol oprot) {
    // The struct name is passed to the protocol, but Read ignores the result of ReadStructBegin
    // and never checks it.
    TStruct struc = new TStruct("BaseCfg");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Each block overwrites Name, Type and ID before
    // calling WriteFieldBegin, so any new block must set all three.
    TField field = new TField();
    // The null check also keeps ChatSetting.Write from being called on a null reference when the
    // flag was raised by assigning null.
    if (ChatSetting != null && __isset.chatSetting) {
      field.Name = "chatSetting";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      ChatSetting.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (InitAvatar != null && __isset.initAvatar) {
      field.Name = "initAvatar";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      InitAvatar.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (RobotAvatar != null && __isset.robotAvatar) {
      field.Name = "robotAvatar";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      RobotAvatar.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (BoyModel != null && __isset.boyModel) {
      field.Name = "boyModel";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      BoyModel.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (GirlModel != null && __isset.girlModel) {
      field.Name = "girlModel";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      GirlModel.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Value types get no null check; only the flag decides. An assigned 0 is therefore written,
    // while a default 0 is not.
    if (__isset.defaultDanceStageId) {
      field.Name = "defaultDanceStageId";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DefaultDanceStageId);
      oprot.WriteFieldEnd();
    }
    if (__isset.defaultMainStageId) {
      field.Name = "defaultMainStageId";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DefaultMainStageId);
      oprot.WriteFieldEnd();
    }
    if (__isset.defaultRoomStageId) {
      field.Name = "defaultRoomStageId";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DefaultRoomStageId);
      oprot.WriteFieldEnd();
    }
    if (__isset.defaultCreateStageId) {
      field.Name = "defaultCreateStageId";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DefaultCreateStageId);
      oprot.WriteFieldEnd();
    }
    if (DefaultDance != null && __isset.defaultDance) {
      field.Name = "defaultDance";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      DefaultDance.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultAction != null && __isset.defaultAction) {
      field.Name = "defaultAction";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      DefaultAction.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultItem != null && __isset.defaultItem) {
      field.Name = "defaultItem";
      field.Type = TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      DefaultItem.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultParticle != null && __isset.defaultParticle) {
      field.Name = "defaultParticle";
      field.Type = TType.Struct;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      DefaultParticle.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultMusic != null && __isset.defaultMusic) {
      field.Name = "defaultMusic";
      field.Type = TType.Struct;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      DefaultMusic.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultBgMusic != null && __isset.defaultBgMusic) {
      field.Name = "defaultBgMusic";
      field.Type = TType.Struct;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      DefaultBgMusic.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultOtherMusic != null && __isset.defaultOtherMusic) {
      field.Name = "defaultOtherMusic";
      field.Type = TType.Struct;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      DefaultOtherMusic.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultSound != null && __isset.defaultSound) {
      field.Name = "defaultSound";
      field.Type = TType.Struct;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      DefaultSound.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultUI != null && __isset.defaultUI) {
      field.Name = "defaultUI";
      field.Type = TType.Struct;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      DefaultUI.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultHelpUI != null && __isset.defaultHelpUI) {
      field.Name = "defaultHelpUI";
      field.Type = TType.Struct;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      DefaultHelpUI.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (NotifcationCfg != null && __isset.notifcationCfg) {
      field.Name = "notifcationCfg";
      field.Type = TType.Struct;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      NotifcationCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (OfflinePoint != null && __isset.offlinePoint) {
      field.Name = "offlinePoint";
      field.Type = TType.Struct;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      OfflinePoint.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (FriendSetting != null && __isset.friendSetting) {
      field.Name = "friendSetting";
      field.Type = TType.Struct;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      FriendSetting.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (ContractTimeCoefficient != null && __isset.contractTimeCoefficient) {
      field.Name = "contractTimeCoefficient";
      field.Type = TType.Struct;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      ContractTimeCoefficient.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DanceSolo != null && __isset.danceSolo) {
      field.Name = "danceSolo";
      field.Type = TType.Struct;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      DanceSolo.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (ShadowConfig != null && __isset.shadowConfig) {
      field.Name = "shadowConfig";
      field.Type = TType.Struct;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      ShadowConfig.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Package != null && __isset.package) {
      field.Name = "package";
      field.Type = TType.Struct;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      Package.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (PhotoReward != null && __isset.photoReward) {
      field.Name = "photoReward";
      field.Type = TType.Struct;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      PhotoReward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (StatureModify != null && __isset.statureModify) {
      field.Name = "statureModify";
      field.Type = TType.Struct;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      StatureModify.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultIcon != null && __isset.defaultIcon) {
      field.Name = "defaultIcon";
      field.Type = TType.Struct;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      DefaultIcon.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (WishCfg != null && __isset.wishCfg) {
      field.Name = "wishCfg";
      field.Type = TType.Struct;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      WishCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (GiftCfg != null && __isset.giftCfg) {
      field.Name = "giftCfg";
      field.Type = TType.Struct;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      GiftCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (MoneyCfg != null && __isset.moneyCfg) {
      field.Name = "moneyCfg";
      field.Type = TType.Struct;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      MoneyCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultCamera != null && __isset.defaultCamera) {
      field.Name = "defaultCamera";
      field.Type = TType.Struct;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      DefaultCamera.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DefaultStagePoint != null && __isset.defaultStagePoint) {
      field.Name = "defaultStagePoint";
      field.Type = TType.Struct;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      DefaultStagePoint.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (BtlAction != null && __isset.btlAction) {
      field.Name = "btlAction";
      field.Type = TType.Struct;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      BtlAction.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (CameraCfg != null && __isset.cameraCfg) {
      field.Name = "cameraCfg";
      field.Type = TType.Struct;
      field.ID = 36;
      oprot.WriteFieldBegin(field);
      CameraCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (EffectParam != null && __isset.effectParam) {
      field.Name = "effectParam";
      field.Type = TType.Struct;
      field.ID = 37;
      oprot.WriteFieldBegin(field);
      EffectParam.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (EffectCfg != null && __isset.effectCfg) {
      field.Name = "effectCfg";
      field.Type = TType.Struct;
      field.ID = 38;
      oprot.WriteFieldBegin(field);
      EffectCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (LotteryCfg != null && __isset.lotteryCfg) {
      field.Name = "lotteryCfg";
      field.Type = TType.Struct;
      field.ID = 39;
      oprot.WriteFieldBegin(field);
      LotteryCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (SoundCfg != null && __isset.soundCfg) {
      field.Name = "soundCfg";
      field.Type = TType.Struct;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      SoundCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (TimeCfg != null && __isset.timeCfg) {
      field.Name = "timeCfg";
      field.Type = TType.Struct;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      TimeCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (PhotoCount != null && __isset.photoCount) {
      field.Name = "photoCount";
      field.Type = TType.Struct;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      PhotoCount.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (NoticeCfg != null && __isset.noticeCfg) {
      field.Name = "noticeCfg";
      field.Type = TType.Struct;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      NoticeCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (ActivityCfg != null && __isset.activityCfg) {
      field.Name = "activityCfg";
      field.Type = TType.Struct;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      ActivityCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (UpdateCfg != null && __isset.updateCfg) {
      field.Name = "updateCfg";
      field.Type = TType.Struct;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      UpdateCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (TutorialAvatar != null && __isset.tutorialAvatar) {
      field.Name = "tutorialAvatar";
      field.Type = TType.Struct;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      TutorialAvatar.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The same flag-only rule as IDs 6 to 9 applies to this int field.
    if (__isset.defaultTutoStageId) {
      field.Name = "defaultTutoStageId";
      field.Type = TType.I32;
      field.ID = 47;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DefaultTutoStageId);
      oprot.WriteFieldEnd();
    }
    if (SystemFunction != null && __isset.systemFunction) {
      field.Name = "systemFunction";
      field.Type = TType.Struct;
      field.ID = 48;
      oprot.WriteFieldBegin(field);
      SystemFunction.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (CourseCfg != null && __isset.courseCfg) {
      field.Name = "courseCfg";
      field.Type = TType.Struct;
      field.ID = 49;
      oprot.WriteFieldBegin(field);
      CourseCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Constellation != null && __isset.constellation) {
      field.Name = "constellation";
      field.Type = TType.Struct;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      Constellation.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (LobbyCfg != null && __isset.lobbyCfg) {
      field.Name = "lobbyCfg";
      field.Type = TType.Struct;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      LobbyCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (IconCfg != null && __isset.iconCfg) {
      field.Name = "iconCfg";
      field.Type = TType.Struct;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      IconCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (GamePlayCfg != null && __isset.gamePlayCfg) {
      field.Name = "gamePlayCfg";
      field.Type = TType.Struct;
      field.ID = 53;
      oprot.WriteFieldBegin(field);
      GamePlayCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (LevelControlCfg != null && __isset.levelControlCfg) {
      field.Name = "levelControlCfg";
      field.Type = TType.Struct;
      field.ID = 54;
      oprot.WriteFieldBegin(field);
      LevelControlCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (ServerpushCfg != null && __isset.serverpushCfg) {
      field.Name = "serverpushCfg";
      field.Type = TType.Struct;
      field.ID = 55;
      oprot.WriteFieldBegin(field);
      ServerpushCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (FlyHeightCfg != null && __isset.flyHeightCfg) {
      field.Name = "flyHeightCfg";
      field.Type = TType.Struct;
      field.ID = 56;
      oprot.WriteFieldBegin(field);
      FlyHeightCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // A null string with a raised flag is skipped; any non-null string is written as is.
    if (ShowPictureURL != null && __isset.ShowPictureURL) {
      field.Name = "ShowPictureURL";
      field.Type = TType.String;
      field.ID = 57;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ShowPictureURL);
      oprot.WriteFieldEnd();
    }
    if (AppStoreRate != null && __isset.appStoreRate) {
      field.Name = "appStoreRate";
      field.Type = TType.Struct;
      field.ID = 58;
      oprot.WriteFieldBegin(field);
      AppStoreRate.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (MemberCfg != null && __isset.memberCfg) {
      field.Name = "memberCfg";
      field.Type = TType.Struct;
      field.ID = 59;
      oprot.WriteFieldBegin(field);
      MemberCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (GuildCfg != null && __isset.guildCfg) {
      field.Name = "guildCfg";
      field.Type = TType.Struct;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      GuildCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (DancePartner != null && __isset.DancePartner) {
      field.Name = "DancePartner";
      field.Type = TType.Struct;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      DancePartner.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (PartnerAction != null && __isset.partnerAction) {
      field.Name = "partnerAction";
      field.Type = TType.Struct;
      field.ID = 62;
      oprot.WriteFieldBegin(field);
      PartnerAction.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (BestFriend != null && __isset.bestFriend) {
      field.Name = "bestFriend";
      field.Type = TType.Struct;
      field.ID = 63;
      oprot.WriteFieldBegin(field);
      BestFriend.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lover != null && __isset.lover) {
      field.Name = "lover";
      field.Type = TType.Struct;
      field.ID = 64;
      oprot.WriteFieldBegin(field);
      Lover.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (PartnerCfg != null && __isset.partnerCfg) {
      field.Name = "partnerCfg";
      field.Type = TType.Struct;
      field.ID = 65;
      oprot.WriteFieldBegin(field);
      PartnerCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (PopularityCfg != null && __isset.popularityCfg) {
      field.Name = "popularityCfg";
      field.Type = TType.Struct;
      field.ID = 66;
      oprot.WriteFieldBegin(field);
      PopularityCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (WeddingCfg != null && __isset.weddingCfg) {
      field.Name = "weddingCfg";
      field.Type = TType.Struct;
      field.ID = 67;
      oprot.WriteFieldBegin(field);
      WeddingCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (AvatarCfg != null && __isset.avatarCfg) {
      field.Name = "avatarCfg";
      field.Type = TType.Struct;
      field.ID = 68;
      oprot.WriteFieldBegin(field);
      AvatarCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (FruitSlots != null && __isset.fruitSlots) {
      field.Name = "fruitSlots";
      field.Type = TType.Struct;
      field.ID = 69;
      oprot.WriteFieldBegin(field);
      FruitSlots.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (ScoreWall != null && __isset.scoreWall) {
      field.Name = "scoreWall";
      field.Type = TType.Struct;
      field.ID = 70;
      oprot.WriteFieldBegin(field);
      ScoreWall.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // An empty list still writes field 71 with a count of zero, and Read turns that back into an
    // empty list rather than null.
    if (DefaultRoomStage != null && __isset.defaultRoomStage) {
      field.Name = "defaultRoomStage";
      field.Type = TType.List;
      field.ID = 71;
      oprot.WriteFieldBegin(field);
      {
        // The header declares I32 elements and the current count. The list must not change while
        // the loop runs, because a List enumerator throws if the list is modified during
        // enumeration.
        oprot.WriteListBegin(new TList(TType.I32, DefaultRoomStage.Count));
        foreach (int _iter39 in DefaultRoomStage)
        {
          oprot.WriteI32(_iter39);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (ShareCfg != null && __isset.shareCfg) {
      field.Name = "shareCfg";
      field.Type = TType.Struct;
      field.ID = 72;
      oprot.WriteFieldBegin(field);
      ShareCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (UiMusic != null && __isset.UiMusic) {
      field.Name = "UiMusic";
      field.Type = TType.Struct;
      field.ID = 73;
      oprot.WriteFieldBegin(field);
      UiMusic.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (ActionPowerCfg != null && __isset.actionPowerCfg) {
      field.Name = "actionPowerCfg";
      field.Type = TType.Struct;
      field.ID = 74;
      oprot.WriteFieldBegin(field);
      ActionPowerCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (BlueVIPGroup != null && __isset.blueVIPGroup) {
      field.Name = "blueVIPGroup";
      field.Type = TType.Struct;
      field.ID = 75;
      oprot.WriteFieldBegin(field);
      BlueVIPGroup.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (PassModeCfg != null && __isset.passModeCfg) {
      field.Name = "passModeCfg";
      field.Type = TType.Struct;
      field.ID = 76;
      oprot.WriteFieldBegin(field);
      PassModeCfg.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field sequence, and Read relies on it to leave its loop.
    oprot.WriteFieldStop();
    // Closes the struct begun at the top of Write.
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line dump of every value in ID order, whether or not its flag is raised, so unset
  /// ints show as 0 and unset references show as &lt;null&gt;.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("BaseCfg(");
    __sb.Append("ChatSetting: ");
    // Nested values use their own ToString, so their contents appear inside this output.
    __sb.Append(ChatSetting== null ? "<null>" : ChatSetting.ToString());
    __sb.Append(",InitAvatar: ");
    __sb.Append(InitAvatar== null ? "<null>" : InitAvatar.ToString());
    __sb.Append(",RobotAvatar: ");
    __sb.Append(RobotAvatar== null ? "<null>" : RobotAvatar.ToString());
    __sb.Append(",BoyModel: ");
    __sb.Append(BoyModel== null ? "<null>" : BoyModel.ToString());
    __sb.Append(",GirlModel: ");
    __sb.Append(GirlModel== null ? "<null>" : GirlModel.ToString());
    __sb.Append(",DefaultDanceStageId: ");
    // Ints are appended as numbers with no flag check, so this output cannot tell an unset value
    // from an assigned 0.
    __sb.Append(DefaultDanceStageId);
    __sb.Append(",DefaultMainStageId: ");
    __sb.Append(DefaultMainStageId);
    __sb.Append(",DefaultRoomStageId: ");
    __sb.Append(DefaultRoomStageId);
    __sb.Append(",DefaultCreateStageId: ");
    __sb.Append(DefaultCreateStageId);
    __sb.Append(",DefaultDance: ");
    __sb.Append(DefaultDance== null ? "<null>" : DefaultDance.ToString());
    __sb.Append(",DefaultAction: ");
    __sb.Append(DefaultAction== null ? "<null>" : DefaultAction.ToString());
    __sb.Append(",DefaultItem: ");
    __sb.Append(DefaultItem== null ? "<null>" : DefaultItem.ToString());
    __sb.Append(",DefaultParticle: ");
    __sb.Append(DefaultParticle== null ? "<null>" : DefaultParticle.ToString());
    __sb.Append(",DefaultMusic: ");
    __sb.Append(DefaultMusic== null ? "<null>" : DefaultMusic.ToString());
    __sb.Append(",DefaultBgMusic: ");
    __sb.Append(DefaultBgMusic== null ? "<null>" : DefaultBgMusic.ToString());
    __sb.Append(",DefaultOtherMusic: ");
    __sb.Append(DefaultOtherMusic== null ? "<null>" : DefaultOtherMusic.ToString());
    __sb.Append(",DefaultSound: ");
    __sb.Append(DefaultSound== null ? "<null>" : DefaultSound.ToString());
    __sb.Append(",DefaultUI: ");
    __sb.Append(DefaultUI== null ? "<null>" : DefaultUI.ToString());
    __sb.Append(",DefaultHelpUI: ");
    __sb.Append(DefaultHelpUI== null ? "<null>" : DefaultHelpUI.ToString());
    __sb.Append(",NotifcationCfg: ");
    __sb.Append(NotifcationCfg== null ? "<null>" : NotifcationCfg.ToString());
    __sb.Append(",OfflinePoint: ");
    __sb.Append(OfflinePoint== null ? "<null>" : OfflinePoint.ToString());
    __sb.Append(",FriendSetting: ");
    __sb.Append(FriendSetting== null ? "<null>" : FriendSetting.ToString());
    __sb.Append(",ContractTimeCoefficient: ");
    __sb.Append(ContractTimeCoefficient== null ? "<null>" : ContractTimeCoefficient.ToString());
    __sb.Append(",DanceSolo: ");
    __sb.Append(DanceSolo== null ? "<null>" : DanceSolo.ToString());
    __sb.Append(",ShadowConfig: ");
    __sb.Append(ShadowConfig== null ? "<null>" : ShadowConfig.ToString());
    __sb.Append(",Package: ");
    __sb.Append(Package== null ? "<null>" : Package.ToString());
    __sb.Append(",PhotoReward: ");
    __sb.Append(PhotoReward== null ? "<null>" : PhotoReward.ToString());
    __sb.Append(",StatureModify: ");
    __sb.Append(StatureModify== null ? "<null>" : StatureModify.ToString());
    __sb.Append(",DefaultIcon: ");
    __sb.Append(DefaultIcon== null ? "<null>" : DefaultIcon.ToString());
    __sb.Append(",WishCfg: ");
    __sb.Append(WishCfg== null ? "<null>" : WishCfg.ToString());
    __sb.Append(",GiftCfg: ");
    __sb.Append(GiftCfg== null ? "<null>" : GiftCfg.ToString());
    __sb.Append(",MoneyCfg: ");
    __sb.Append(MoneyCfg== null ? "<null>" : MoneyCfg.ToString());
    __sb.Append(",DefaultCamera: ");
    __sb.Append(DefaultCamera== null ? "<null>" : DefaultCamera.ToString());
    __sb.Append(",DefaultStagePoint: ");
    __sb.Append(DefaultStagePoint== null ? "<null>" : DefaultStagePoint.ToString());
    __sb.Append(",BtlAction: ");
    __sb.Append(BtlAction== null ? "<null>" : BtlAction.ToString());
    __sb.Append(",CameraCfg: ");
    __sb.Append(CameraCfg== null ? "<null>" : CameraCfg.ToString());
    __sb.Append(",EffectParam: ");
    __sb.Append(EffectParam== null ? "<null>" : EffectParam.ToString());
    __sb.Append(",EffectCfg: ");
    __sb.Append(EffectCfg== null ? "<null>" : EffectCfg.ToString());
    __sb.Append(",LotteryCfg: ");
    __sb.Append(LotteryCfg== null ? "<null>" : LotteryCfg.ToString());
    __sb.Append(",SoundCfg: ");
    __sb.Append(SoundCfg== null ? "<null>" : SoundCfg.ToString());
    __sb.Append(",TimeCfg: ");
    __sb.Append(TimeCfg== null ? "<null>" : TimeCfg.ToString());
    __sb.Append(",PhotoCount: ");
    __sb.Append(PhotoCount== null ? "<null>" : PhotoCount.ToString());
    __sb.Append(",NoticeCfg: ");
    __sb.Append(NoticeCfg== null ? "<null>" : NoticeCfg.ToString());
    __sb.Append(",ActivityCfg: ");
    __sb.Append(ActivityCfg== null ? "<null>" : ActivityCfg.ToString());
    __sb.Append(",UpdateCfg: ");
    __sb.Append(UpdateCfg== null ? "<null>" : UpdateCfg.ToString());
    __sb.Append(",TutorialAvatar: ");
    __sb.Append(TutorialAvatar== null ? "<null>" : TutorialAvatar.ToString());
    __sb.Append(",DefaultTutoStageId: ");
    __sb.Append(DefaultTutoStageId);
    __sb.Append(",SystemFunction: ");
    __sb.Append(SystemFunction== null ? "<null>" : SystemFunction.ToString());
    __sb.Append(",CourseCfg: ");
    __sb.Append(CourseCfg== null ? "<null>" : CourseCfg.ToString());
    __sb.Append(",Constellation: ");
    __sb.Append(Constellation== null ? "<null>" : Constellation.ToString());
    __sb.Append(",LobbyCfg: ");
    __sb.Append(LobbyCfg== null ? "<null>" : LobbyCfg.ToString());
    __sb.Append(",IconCfg: ");
    __sb.Append(IconCfg== null ? "<null>" : IconCfg.ToString());
    __sb.Append(",GamePlayCfg: ");
    __sb.Append(GamePlayCfg== null ? "<null>" : GamePlayCfg.ToString());
    __sb.Append(",LevelControlCfg: ");
    __sb.Append(LevelControlCfg== null ? "<null>" : LevelControlCfg.ToString());
    __sb.Append(",ServerpushCfg: ");
    __sb.Append(ServerpushCfg== null ? "<null>" : ServerpushCfg.ToString());
    __sb.Append(",FlyHeightCfg: ");
    __sb.Append(FlyHeightCfg== null ? "<null>" : FlyHeightCfg.ToString());
    __sb.Append(",ShowPictureURL: ");
    // Appended directly: StringBuilder adds nothing for a null string, so an unset ShowPictureURL
    // shows as empty text rather than <null>.
    __sb.Append(ShowPictureURL);
    __sb.Append(",AppStoreRate: ");
    __sb.Append(AppStoreRate== null ? "<null>" : AppStoreRate.ToString());
    __sb.Append(",MemberCfg: ");
    __sb.Append(MemberCfg== null ? "<null>" : MemberCfg.ToString());
    __sb.Append(",GuildCfg: ");
    __sb.Append(GuildCfg== null ? "<null>" : GuildCfg.ToString());
    __sb.Append(",DancePartner: ");
    __sb.Append(DancePartner== null ? "<null>" : DancePartner.ToString());
    __sb.Append(",PartnerAction: ");
    __sb.Append(PartnerAction== null ? "<null>" : PartnerAction.ToString());
    __sb.Append(",BestFriend: ");
    __sb.Append(BestFriend== null ? "<null>" : BestFriend.ToString());
    __sb.Append(",Lover: ");
    __sb.Append(Lover== null ? "<null>" : Lover.ToString());
    __sb.Append(",PartnerCfg: ");
    __sb.Append(PartnerCfg== null ? "<null>" : PartnerCfg.ToString());
    __sb.Append(",PopularityCfg: ");
    __sb.Append(PopularityCfg== null ? "<null>" : PopularityCfg.ToString());
    __sb.Append(",WeddingCfg: ");
    __sb.Append(WeddingCfg== null ? "<null>" : WeddingCfg.ToString());
    __sb.Append(",AvatarCfg: ");
    __sb.Append(AvatarCfg== null ? "<null>" : AvatarCfg.ToString());
    __sb.Append(",FruitSlots: ");
    __sb.Append(FruitSlots== null ? "<null>" : FruitSlots.ToString());
    __sb.Append(",ScoreWall: ");
    __sb.Append(ScoreWall== null ? "<null>" : ScoreWall.ToString());
    __sb.Append(",DefaultRoomStage: ");
    // The list goes through Append(object), which calls List<int>.ToString and so prints the type
    // name rather than the elements.
    __sb.Append(DefaultRoomStage);
    __sb.Append(",ShareCfg: ");
    __sb.Append(ShareCfg== null ? "<null>" : ShareCfg.ToString());
    __sb.Append(",UiMusic: ");
    __sb.Append(UiMusic== null ? "<null>" : UiMusic.ToString());
    __sb.Append(",ActionPowerCfg: ");
    __sb.Append(ActionPowerCfg== null ? "<null>" : ActionPowerCfg.ToString());
    __sb.Append(",BlueVIPGroup: ");
    __sb.Append(BlueVIPGroup== null ? "<null>" : BlueVIPGroup.ToString());
    __sb.Append(",PassModeCfg: ");
    __sb.Append(PassModeCfg== null ? "<null>" : PassModeCfg.ToString());
    // The closing parenthesis matches the BaseCfg( prefix the builder started with.
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Lower-case read-only alias of ChatSetting. C# is case-sensitive, so both names coexist. It
  /// returns the same backing field but has no setter, so it cannot raise the flag.
  /// </summary>
  public ChatSetting chatSetting
  {
    get
    {
      return _chatSetting;
    }
  }

  /// <summary>
  /// Read-only alias of FriendSetting that returns the same stored reference.
  /// </summary>
  public FriendSetting friendSetting
  {
    get
    {
      return _friendSetting;
    }
  }

  /// <summary>
  /// Read-only alias of OfflinePoint. Changes to the returned object are visible through both
  /// names, because they share one field.
  /// </summary>
  public OfflinePointType offlinePoint
  {
    get
    {
      return _offlinePoint;
    }
  }

  /// <summary>
  /// Read-only alias of ContractTimeCoefficient. It returns null until the value is assigned or
  /// read.
  /// </summary>
  public ContractTimeCoefficient contractTimeCoefficient
  {
    get
    {
      return _contractTimeCoefficient;
    }
  }

  /// <summary>
  /// Read-only alias of DefaultMusic (ID 14), not of UiMusic, even though the two share a type.
  /// </summary>
  public DefaultMusic defaultMusic
  {
    get
    {
      return _defaultMusic;
    }
  }

  /// <summary>
  /// Read-only alias of InitAvatar (ID 2). The robot and tutorial avatars have their own aliases or
  /// none.
  /// </summary>
  public InitAvatar initAvatar
  {
    get
    {
      return _initAvatar;
    }
  }

  /// <summary>
  /// Read-only alias of DefaultDance over the same backing field.
  /// </summary>
  public DefaultRes defaultDance
  {
    get
    {
      return _defaultDance;
    }
  }

  /// <summary>
  /// Read-only alias of RobotAvatar (ID 3).
  /// </summary>
  public InitAvatar robotAvatar
  {
    get
    {
      return _robotAvatar;
    }
  }

  /// <summary>
  /// Read-only alias of BoyModel that returns the same stored reference.
  /// </summary>
  public NudeModel boyModel
  {
    get
    {
      return _boyModel;
    }
  }

  /// <summary>
  /// Read-only alias of GirlModel that returns the same stored reference.
  /// </summary>
  public NudeModel girlModel
  {
    get
    {
      return _girlModel;
    }
  }

  /// <summary>
  /// Unlike the other aliases, this one has a setter. It raises __isset.defaultBgMusic just as
  /// DefaultBgMusic does, so Write sees values set through either name.
  /// </summary>
  public DefaultRes defaultBgMusic
  {
    get
    {
      return _defaultBgMusic;
    }
    set
    {
      __isset.defaultBgMusic = true;
      this._defaultBgMusic = value;
    }
  }

  /// <summary>
  /// Read-only alias of DefaultAction (ID 11).
  /// </summary>
  public DefaultRes defaultAction
  {
    get
    {
      return _defaultAction;
    }
  }

  /// <summary>
  /// Read-only alias of DefaultOtherMusic (ID 16).
  /// </summary>
  public DefaultRes defaultOtherMusic
  {
    get
    {
      return _defaultOtherMusic;
    }
  }

  /// <summary>
  /// Read-only alias of NotifcationCfg that keeps the same spelling and returns the field behind ID
  /// 20.
  /// </summary>
  public NotificationCfg notifcationCfg
  {
    get
    {
      return _notifcationCfg;
    }
  }

}
