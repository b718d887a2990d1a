/// <summary>
/// Defines integer-backed enumerations that name client layers, indexes, categories, switches and
/// item properties. Many end with a Max member after the real values, but its meaning varies: in
/// zero-based, gap-free enums such as this one it equals the member count (Max = 3 for three
/// layers). In enums that start at 1 or skip numbers it is only one past the highest value, so code
/// that casts ints or iterates must check each enum's numbering.
/// </summary>
public enum ELayer
{
    Default = 0,
    UI2D = 1,
    UI3D = 2,
    Max = 3,
}

public enum ELegType
{
    NotNeedThreePart = 0,
    NeedThreePart = 1,
}

public enum ELevKind
{
    PopularLev = 0,
    Lev = 1,
    CourseComplete = 2,
    VipLiveness = 3,
    VipLvl = 4,
    GuildLvl = 5,
}

public enum ELimitOperator
{
    /// <summary>
    /// Six operators numbered 0 to 5 with no Max entry, so a range check must treat
    /// ELO_LessThanEuqal (5) as the highest value.
    /// </summary>
    ELO_Equal = 0,
    ELO_NotEuqal = 1,
    ELO_MoreThan = 2,
    ELO_LessThan = 3,
    ELO_MoreThanEuqal = 4,
    ELO_LessThanEuqal = 5,
}

public enum ELimitTarget
{
    ELT_Target = 0,
    ELT_User = 1,
    ELT_All = 2,
    ELT_ExceptMe = 3,
    ELT_Random = 4,
    ELT_RandomExceptMe = 5,
}

public enum ELoadingType
{
    CheckRes = 0,
    Init = 1,
    DownSize = 2,
}

public enum EMainCameraTargetIndex
{
    /// <summary>
    /// Numbering starts at 1, so there are five real targets but Max is 6. An array indexed
    /// directly by these values needs length 6 with slot 0 unused; one sized to the count needs
    /// value minus 1.
    /// </summary>
    CreatePlayer = 1,
    Boy = 2,
    Girl = 3,
    BoyWardrobe = 4,
    GirlWardrobe = 5,
    Max = 6,
}

public enum EMainStageIndex
{
    /// <summary>
    /// Twelve contiguous indexes from 0, so Max = 12 equals the count. Each gender block is four
    /// wide (Boy 4 to BoyWardrobeShop 7, Girl 8 to GirlWardrobeShop 11), so Girl minus Boy is 4.
    /// </summary>
    CreatPlayer1 = 0,
    CreatPlayer2 = 1,
    CreatPlayer3 = 2,
    CreatPlayer4 = 3,
    Boy = 4,
    BoyWardrobeCloth = 5,
    BoyWardrobeItem = 6,
    BoyWardrobeShop = 7,
    Girl = 8,
    GirlWardrobeCloth = 9,
    GirlWardrobeItem = 10,
    GirlWardrobeShop = 11,
    Max = 12,
}

public enum EMatchRoomIndex
{
    Player1 = 0,
    Player2 = 1,
    Player3 = 2,
    Player4 = 3,
    Max = 4,
}

public enum EMusicLevel
{
    EMusicLevel_Easy = 0,
    EMusicLevel_Normal = 1,
    EMusicLevel_Hard = 2,
    EMusicLevel_Crazy = 3,
    EMusicLevel_Max = 4,
}

public enum EMusicTag
{
    None = 0,
    New = 1,
    Hot = 2,
    Max = 3,
}

public enum EMusicType
{
    /// <summary>
    /// Max = 9 counts every member, including All, Favorite, Hot, New and Activity, not only the
    /// four entries numbered 0 to 3.
    /// </summary>
    Chn = 0,
    EurUsa = 1,
    JpKor = 2,
    Ele = 3,
    All = 4,
    Favorite = 5,
    Hot = 6,
    New = 7,
    Activity = 8,
    Max = 9,
}

public enum ENotificationPushStyle
{
    Client = 0,
    SrvAll = 1,
    SrvOffline = 2,
    SrvFriend = 3,
    SerFunny = 4,
}

public enum EONLINE_QUERY_TYPE
{
    /// <summary>
    /// Five list kinds use 0 to 4, but MAX_TYPE jumps to 100, so it is not a count; sizing an array
    /// by it gives 100 slots for five values.
    /// </summary>
    ONLINE_LIST_FRIEND = 0,
    ONLINE_LIST_ATTENTION = 1,
    ONLINE_LIST_RELATION = 2,
    ONLINE_LIST_DANCE = 3,
    ONLINE_LIST_COMPANY = 4,
    MAX_TYPE = 100,
}

public enum EOpenPlatformType
{
    OpenPlatform_SinaWeibo = 0,
    OpenPlatform_QQ = 1,
    OpenPlatform_Weixin = 2,
    OpenPlatform_Max = 3,
}

public enum EPlayerTitleType
{
    TYPE0 = 0,
    TYPE1 = 1,
    TYPE2 = 2,
}

public enum EPointType
{
    /// <summary>
    /// None is 0 and the rest run 1 to 17 with no Max member. The eight Wedding values are
    /// contiguous from 7 to 14, so WeddingN equals 6 + N (Wedding1 is 7, Wedding8 is 14).
    /// </summary>
    EPointType_None = 0,
    EPointType_Start = 1,
    EPointType_Dance = 2,
    EPointType_ShowTime1 = 3,
    EPointType_ShowTime2 = 4,
    EPointType_End1 = 5,
    EPointType_End2 = 6,
    EPointType_Wedding1 = 7,
    EPointType_Wedding2 = 8,
    EPointType_Wedding3 = 9,
    EPointType_Wedding4 = 10,
    EPointType_Wedding5 = 11,
    EPointType_Wedding6 = 12,
    EPointType_Wedding7 = 13,
    EPointType_Wedding8 = 14,
    EPointType_End3 = 15,
    EPointType_AvanceWin = 16,
    EPointType_AvanceFail = 17,
}

public enum EPresentUIPage
{
    Donate = 0,
    Gift = 1,
    DonateDetail = 2,
}

public enum ERankingMainType
{
    /// <summary>
    /// Starts at 1, so ERankMain_Max = 4 is one past ERankMain_Social (3): there are three real
    /// types, not four.
    /// </summary>
    ERankMain_Race = 1,
    ERankMain_Comprehensive = 2,
    ERankMain_Social = 3,
    ERankMain_Max = 4,
}

public enum ERankingParentType
{
    Popular = 1,
    Money = 2,
    Competition = 3,
    Today = 4,
    Max = 5,
}

public enum ERankingTimeType
{
    /// <summary>
    /// Values start at 1, so default(ERankingTimeType), which is 0, names no member.
    /// </summary>
    Hour = 1,
    Day = 2,
    Week = 3,
}

public enum ERankingType
{
    /// <summary>
    /// Thirty-eight values numbered 1 to 38 with Max = 39. Weekly, overall and daily forms are not
    /// adjacent, e.g. PopularityWeek 1, Popularity 2, PopularityDay 22.
    /// </summary>
    PopularityWeek = 1,
    Popularity = 2,
    LoversWeek = 3,
    Lovers = 4,
    GoddessWeek = 5,
    Goddess = 6,
    GodWeek = 7,
    God = 8,
    GiftWeek = 9,
    Gift = 10,
    IBWeek = 11,
    IBPerson = 12,
    FashionF = 13,
    FashionM = 14,
    SinglePoints = 15,
    CupWeek = 16,
    Cup = 17,
    LevelWeek = 18,
    Level = 19,
    PerfectWeek = 20,
    Perfect = 21,
    PopularityDay = 22,
    LoversDay = 23,
    CupDay = 24,
    PerfectDay = 25,
    GoddessDay = 26,
    GodDay = 27,
    GiftDay = 28,
    LevelDay = 29,
    IBDay = 30,
    CharmWeek = 31,
    Charm = 32,
    CharmDay = 33,
    VIPexpWeek = 34,
    VIPexp = 35,
    VIPexpDay = 36,
    GuildexpWeek = 37,
    GuildpopWeek = 38,
    Max = 39,
}

public enum ERankingUpdateType
{
    /// <summary>
    /// Week is 0 and Day is 1 here, while ERankingTimeType has Day 2 and Week 3, so casting between
    /// the two enums does not keep the meaning.
    /// </summary>
    Week = 0,
    Day = 1,
}

public enum EScoreRank
{
    /// <summary>
    /// EScoreRank_SSS is 0 and EScoreRank_C is 5, so a numeric less-than comparison puts SSS before
    /// C; EScoreRank_NONE = 6 sorts after every grade.
    /// </summary>
    EScoreRank_SSS = 0,
    EScoreRank_SS = 1,
    EScoreRank_S = 2,
    EScoreRank_A = 3,
    EScoreRank_B = 4,
    EScoreRank_C = 5,
    EScoreRank_NONE = 6,
}

public enum ESecondCategory
{
    ALL = 0,
    NEW = 1,
    CLOTHING = 2,
    ACCESSORY = 3,
    PROP = 4,
    VIP = 5,
    MAX = 6,
}

public enum ESectionType
{
    ESectionType_Input = 0,
    ESectionType_ShowTime = 1,
    ESectionType_Rest = 2,
    ESectionType_Game = 3,
    ESectionType_Max = 4,
}

public enum ESelectMusic_StartStyle
{
    START = 0,
    DOWNLOAD = 1,
    DOWNLOADING = 2,
    LOCKED = 3,
}

public enum ESelectTargetType
{
    UseItem = 0,
    DonateVip = 1,
    WARDROBESENDGIFT = 2,
    GuildLeaderTrans = 3,
    Wedding_Invite = 4,
    Wedding_InviteWitness = 5,
    max = 6,
}

public enum ESharePicType
{
    NoPic = 0,
    PrtScreen = 1,
    LocalPic = 2,
}

public enum EShopBuyTime
{
    /// <summary>
    /// Value 1 is skipped: Seven is 0 and Forever is 2, so Max = 3 exceeds the two real members,
    /// and casting 1 yields an unnamed value.
    /// </summary>
    Seven = 0,
    Forever = 2,
    Max = 3,
}

public enum EShopSort
{
    Default = 0,
    Diamon_High_Low = 1,
    Diamon_Low_High = 2,
    Glod_High_Low = 3,
    Gold_Low_High = 4,
    Max = 5,
}

public enum EShopUsage
{
    Shopping = 0,
    Donate = 1,
    Wishing = 2,
}

public enum ESpeakerType
{
    Self = 0,
    Other = 1,
    OtherNoInv = 2,
}

public enum EStageType
{
    CreatePlayer = 0,
    Main = 1,
    Dance = 2,
    InviteRoom = 3,
    Tutorial = 4,
    Wedding = 5,
    Max = 6,
}

public enum ESysSettingStruct
{
    MusicVolume = 0,
    EffectVolumme = 1,
    Sys_Attr = 2,
    GraphicsQuality = 3,
    Max = 4,
}

public enum ESysSettingsType
{
    None = 0,
    Vip = 1,
    About = 2,
    Normal = 3,
    Help = 4,
    OfficialForum = 5,
    OfficialWeb = 6,
}

public enum ESysSwitch
{
    Match_Room = 0,
    Match_Lev = 1,
    Match_Music = 2,
    LBS = 3,
    Dancers = 4,
    FixCamera = 5,
    Power = 6,
    Web = 7,
    Shake = 8,
    BatchMusicDownload = 9,
    RefreshMusicList = 10,
    SaveZivi = 11,
    Max = 12,
}

public enum ESystemSwitch
{
    /// <summary>
    /// Value 14 is skipped between ObserverLoadMusic (13) and Guild (15), so Max = 32 is one more
    /// than the 31 named switches; a table indexed by value needs 32 entries with index 14 unused.
    /// </summary>
    NotificationPush = 0,
    SystemSettings = 1,
    WebRecharge = 2,
    Activity = 3,
    StarPan = 4,
    RechargeCheckTempAccount = 5,
    Ask = 6,
    Lottery = 7,
    appstore = 8,
    ConstellationSwap = 9,
    VIP = 10,
    RechargeAward = 11,
    FPSCheck = 12,
    ObserverLoadMusic = 13,
    Guild = 15,
    RechargeRecord = 16,
    ScoreMallCheckCode = 17,
    LoversMode = 18,
    WeddingRoom = 19,
    CloseFriend = 20,
    Lover = 21,
    SocreMall = 22,
    DanceItem = 23,
    PointWall = 24,
    LimitBuy = 25,
    FruitSlot = 26,
    PicReview = 27,
    ChatCD = 28,
    PassModeMatchRoom = 29,
    DMBanner = 30,
    PassMode = 31,
    Max = 32,
}

public enum EThirdCategory
{
    /// <summary>
    /// UI_Cloth_Max (5) and UI_Accessory_Max (11) are block ends inside the numbering: cloth values
    /// run 1 to 4 and accessory and prop values 6 to 10. UI_Max = 12 ends the whole list.
    /// </summary>
    UI_ALL = 0,
    UI_Cloth_Hair = 1,
    UI_Cloth_Up = 2,
    UI_Cloth_Down = 3,
    UI_Cloth_Shoes = 4,
    UI_Cloth_Max = 5,
    UI_Accessory_Cosmetics = 6,
    UI_Accessory_Back = 7,
    UI_Accessory_Hand = 8,
    UI_Accessory_Other = 9,
    UI_Athlices_Prop = 10,
    UI_Accessory_Max = 11,
    UI_Max = 12,
}

public enum ETouchHeartType
{
    Horizontal_Slider = 0,
    Vertical_Slider = 1,
    Click = 2,
    Cricle = 3,
    Shake = 4,
}

public enum ETutoRoomIndex
{
    Player1 = 0,
    Player2 = 1,
    Max = 2,
}

public enum ETutorialBtnType
{
    NoBtn = 0,
    NextBtn = 1,
    FinishBtn = 2,
    YesNoBtn = 3,
}

public enum ETutorialMtualType
{
    /// <summary>
    /// Null = 18 is an ordinary last member, not zero; the default of this enum is NoResponse.
    /// </summary>
    NoResponse = 0,
    Click = 1,
    LeftSlide = 2,
    RightSlide = 3,
    Slide = 4,
    DynClick = 5,
    DynSlide = 6,
    DynHold = 7,
    DynSeries = 8,
    DynLink = 9,
    ShowCoverUi = 10,
    TrdEmpty = 11,
    TrdBefore = 12,
    TrdJudge = 13,
    TrdFull = 14,
    DynRound = 15,
    DynClickAfterRound = 16,
    TrdClickAfterJudge = 17,
    Null = 18,
}

public enum EUpdatePriority
{
    Realtime = 0,
    High = 1,
    Normal = 2,
    Low = 3,
    Max = 4,
}

public enum EUploadPicState
{
    Ready = 0,
    Uploading = 1,
    Success = 2,
    Failure = 3,
}

public enum EUploadPicType
{
    HeadIcon = 0,
    Photo = 1,
    Guild = 2,
}

public enum EUploadSubPicType
{
    /// <summary>
    /// HeadIcon is 0 in both upload enums, but Photo is 1 in EUploadPicType and 3 here, so convert
    /// between them by name, not by cast.
    /// </summary>
    HeadIcon = 0,
    HeadIconTopOne = 1,
    HeadIconSecond = 2,
    Photo = 3,
    PhotoThumbnail = 4,
    GuildIcon = 5,
}

public enum EVIPSettingsSwitchStyle
{
    /// <summary>
    /// None = -1 lets Chat start at 0, so Chat, Info and Player index an array of length Max = 3
    /// directly once None is excluded.
    /// </summary>
    None = -1,
    Chat = 0,
    Info = 1,
    Player = 2,
    Max = 3,
}

public enum EVMIP_AWARDBAG_TYPE
{
    VMIP = 0,
    CLUB = 1,
    VIPLIVENESS = 2,
}

public enum EVMIP_CHILDPAGE_TYPE
{
    SETTINGS_1 = 0,
    SETTINGS_2 = 1,
    SETTINGS_3 = 2,
    VIPLIVENESS_1 = 3,
    VIPLIVENESS_2 = 4,
    MAX = 5,
}

public enum EVMIP_PAGE_TYPE
{
    /// <summary>
    /// VMIP, CLUB and VIPLIVENESS have the same values (0 to 2) as in EVMIP_AWARDBAG_TYPE; SETTINGS
    /// (3) has no award-bag counterpart.
    /// </summary>
    VMIP = 0,
    CLUB = 1,
    VIPLIVENESS = 2,
    SETTINGS = 3,
    MAX = 4,
}

public enum EVipResStyle
{
    None = 0,
    Name = 1,
    Head = 2,
    BusinessCard_Facade = 3,
    BusinessCard_Eff = 4,
    Chat_FontColor = 5,
    Chat_Facade = 6,
    Athletics_Enter = 7,
    Athletics_HandEff = 8,
    Athletics_FootEff = 9,
    InviteRoom = 10,
    Max = 11,
}

public enum EVipTaskType
{
    None = 0,
    NoActive = 1,
    Active = 2,
    Complete = 3,
    Received = 4,
}

public enum GuildMemList_ShowType
{
    GuildMember = 0,
    ApplyList = 1,
    Max = 2,
}

public enum GuildUIShowType
{
    GuildList = 0,
    GuildMemList = 1,
    GuildDetail = 2,
    GuildCreate = 3,
    GuildDonate = 4,
    GuildCourse = 5,
    Max = 6,
}

public enum ItemActionType
{
    ItemActionType_Immediately = 0,
    ItemActionType_OnRace = 1,
}

public enum ItemCoolDownType
{
    ItemCoolDownType_No = 0,
    ItemCoolDownType_ByTime = 1,
    ItemCoolDownType_ByBar = 2,
}

public enum ItemFirstType
{
    /// <summary>
    /// Values 7 and 10 are unused and the list stops at 23 with no Max, so a 0 to 23 range test
    /// accepts two unnamed values.
    /// </summary>
    ItemFirstType_Normal = 0,
    ItemFirstType_Race = 1,
    ItemFirstType_Social = 2,
    ItemFirstType_Collect = 3,
    ItemFirstType_VIP = 4,
    ItemFirstType_Lottery = 5,
    ItemFirstType_VirtualGift = 6,
    ItemFirstType_RandomGift = 8,
    ItemFirstType_SelectGift = 9,
    ItemFirstType_Horn = 11,
    ItemFirstType_LotteryMale = 12,
    ItemFirstType_LotteryFemale = 13,
    ItemFirstType_StarKey = 14,
    ItemFirstType_VIPTaste = 15,
    ItemFirstType_Rename = 16,
    ItemFirstType_WeddingRoom = 17,
    ItemFirstType_WeddingRing = 18,
    ItemFirstType_GuildLaba = 19,
    ItemFirstType_Wardrobe = 20,
    ItemFirstType_GuildRename = 21,
    ItemFirstType_FruitSlots = 22,
    ItemFirstType_GiftBox = 23,
}

public enum ItemOccasionType
{
    ItemOccasionType_All = 0,
    ItemOccasionType_OnRace = 1,
    ItemOccasionType_OffRace = 2,
}

public enum ItemTargetType
{
    ItemTargetType_Selected = 0,
    ItemTargetType_Self = 1,
    ItemTargetType_All = 2,
}
