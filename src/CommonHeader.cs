/*
 * Gathers the values the game's systems share: fixed constants, plus static properties that read
 * tuning values from GlobalScriptInstanceMgr.Instance._DataLoader, either its DefaultIniReader or
 * GetBaseCfg(). Several properties keep the first positive value in a private static field. Reads
 * made before the loader is ready return zero or a fallback and try again on the next read, while
 * later reads never see a changed config. Other properties query the loader on every read. The
 * remaining members are helpers for paging, bit flags, planar distance and layers, and a send
 * throttle whose per-message deadlines live in one dictionary shared by the whole process.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member is const or static and is reached through the type name; const values are copied
/// into each use at compile time, so changing one means rebuilding the code that reads it.
/// </summary>
public class CommonHeader
{
    // General Version Framework
    public const string GAME_ID = "dance";
    public const string PUBLISH_VERSION_BUILD = "1.5.0.0";
    public const string BUNDLE_VERSION_APPSTORE = "1.5.0";
    public const int PUBLISH_ANDROID_VERSION_CODE = 10;
    //
    public static bool NEED_UPDATE_VERSION = false;
    //
    public static Vector3 STAT_UI_PLAYER_START_POS = new Vector3(-628f, -280f, -100f);
    /// <summary>
    /// END_POS and END_POS1 share x and z and differ only in y (-340 against -270), and both scale
    /// vectors are uniform on all three axes. These are mutable static fields, not const, because
    /// C# cannot declare Vector3 or Quaternion const, so any assignment changes the value for every
    /// later reader.
    /// </summary>
    public static Vector3 STAT_UI_PLAYER_END_POS = new Vector3(-300f, -340f, -300f);
    public static Vector3 STAT_UI_PLAYER_END_POS1 = new Vector3(-300f, -270f, -300f);
    /// <summary>
    /// Components (0, 0, 0, 1) form the identity quaternion, which means no rotation.
    /// </summary>
    public static Quaternion STAT_UI_PLAYER_ROT = new Quaternion(0f, 0f, 0f, 1f);
    public static Vector3 STAT_UI_PLAYER_SCALE = new Vector3(350f, 350f, 350f);
    public static Vector3 STAT_UI_PLAYER_SCALE1 = new Vector3(300f, 300f, 300f);
    //
    public const short MAX_BUY_ITEM_COUNT = 999;     // 最大购买虚拟物品数量
    // 性别分配
    public const byte MALE = 0;
    /// <summary>
    /// SEX_ALL takes the value after the two sexes, so a check against MALE or FEMALE alone never
    /// matches 2 and must handle it separately.
    /// </summary>
    public const byte FEMALE = 1;
    public const byte SEX_ALL = 2;
    //当玩家是男生时，胸部偏移量
    public const float MALE_PLUS_POS_Y = 0.15f;
    //其他
    public const int DECAL_COLOR_COUNT = 3;

    // 铃之记录服 玩家状态
    public const int DANCE_STATUS_ERROR = 0;
    /// <summary>
    /// Only 0 and 1 have a named meaning here; any other status value matches neither constant.
    /// </summary>
    public const int DANCE_STATUS_RIGHT = 1;

    // 进入房间错误常量 服务器返回
    public const int ERR_CONN_TIMEOUT = 0;
    /// <summary>
    /// Zero is a real error code (connection timeout), so a zero-initialised int reads as a
    /// timeout, not as "no error".
    /// </summary>
    public const int ERR_PASSWD_INVALID = 1;
    public const int ERR_SERVER_NOT_OPEN = 2;
    public const int ERR_PLAYER_IS_ONLINE = 3;
    public const int ERR_PLAYER_FULL = 4;

    //对照片的压缩质量
    public const int JPG_COMPRESS_QUALITY_PHOTO = 45;
    /// <summary>
    /// Icons are encoded at a higher JPEG quality than photos; both values sit on the usual 0 to
    /// 100 quality scale.
    /// </summary>
    public const int JPG_COMPRESS_QUALITY_ICON = 65;

    // HTTP请求时间
    public const float HTTP_REQUEST_TIME_OUT = 10.0f;

    //gateway地址
    public const string GATEWAY_REGION_URL_DEV = "http://203.0.113.34/login_gateway/gateway/region_list_v3.json";
    /// <summary>
    /// Each *_DEV and *_DIS pair in this block uses the same path and query and differs only in
    /// host.
    /// </summary>
    public const string GATEWAY_REGION_URL_DIS = "http://gateway.dance.example/login_gateway/gateway/region_list_v3.json";

    // 校验帐号
    public const string CHECK_ACCOUNT_URL = "http://passport.game.example/user/verify?name=";
    /// <summary>
    /// Both account URLs end in an open name= parameter, and the value after it is not part of the
    /// constant.
    /// </summary>
    public const string REGISTER_ACCOUNT_URL = "http://passport.game.example/user/lpRegister?name=";
    // 充值URL
    public const string RECharge_URL_DIS = "http://mpay.game.example/pay/display?uid=[userId]&sid=[tCookie]" +
        "&terminal=[terminal]&amount=[amount]&serverDomain=[serverDomain]";
    /// <summary>
    /// The recharge templates carry bracketed slots from [userId] to [serverDomain] in their query
    /// strings. Const strings joined with + are folded at compile time, so the joined forms are
    /// still const.
    /// </summary>
    public const string RECharge_URL_DEV = "http://beta.game.example/pay/display?uid=[userId]&sid=[tCookie]" +
        "&terminal=[terminal]&amount=[amount]&serverDomain=[serverDomain]";
    //推广 激活上报Url
    public const string GATEWAY_ACTIVE_URL_DEV = "http://203.0.113.34/login_gateway/advert/active.json?" +
        "version=[pVersion]&fvalue=[pFvalue]&mac=[pMac]" +
        "&idfa=[pIdfa]&devicedetail=[pDevicedetail]&osversion=[pOsversion]";
    /// <summary>
    /// The activation templates hold six bracketed slots, [pVersion] through [pOsversion].
    /// </summary>
    public const string GATEWAY_ACTIVE_URL_DIS = "http://gateway.dance.example/login_gateway/advert/active.json?" +
        "version=[pVersion]&fvalue=[pFvalue]&mac=[pMac]" +
        "&idfa=[pIdfa]&devicedetail=[pDevicedetail]&osversion=[pOsversion]";

    // 验证账号正则
    public const string CHECK_ACCOUNT_REGEX = "^[a-z0-9_]{6,20}$";

    // 验证密码正则
    public const string CHECK_PASSWORD_REGEX = "^[a-z0-9_]{6,20}$";

    //游戏数值设定
    public const int GAME_VALUE_RANDOM_MIN = 0;
    public const int GAME_VALUE_RANDOM_MAX = 1000000;	// 一百万

    public const int DISPLAY_COMBO_LIMIT = 2;

    //////////////////////////////////////////////////////////////////////////

    //cover行数，列数
    public const int ShowCoverLocationCount = 7;//6种主题，1-6
    public const int ShowCoverSpriteCount = 9;  //每个主题图片数
    public const int ShowCoverCount = 11;//总图片数
    public const int ShowMirrorCount = 3;

    // 默认歌曲的index
    public const int DEFUALT_MUSIC_INDEX = 6;
    public const int DEFUALT_MUSIC_MIDDLE_INDEX = 5;
    public const int FIRST_GAME_SONG_ID = 10;

    // 走攒子输入状态
    // 太鼓
    public const int TAIKO_INPUT_INVALID = -1;
    /// <summary>
    /// LEFTRIGHT equals LEFT | RIGHT (1 | 2 = 3), so a two-sided input can be built or tested with
    /// bitwise operators. INVALID is -1, which has every bit set, so it must be ruled out before
    /// any such bit test.
    /// </summary>
    public const int TAIKO_INPUT_LEFT = 1;
    public const int TAIKO_INPUT_RIGHT = 2;
    public const int TAIKO_INPUT_LEFTRIGHT = 3;

    // 轨迹
    public const float TAIKO_INPUT_PERFECT = 20.0f;
    public const float TAIKO_INPUT_GREAT = 40.0f;
    public const float TAIKO_INPUT_COOL = 60.0f;

    // 游戏相关
    public const byte MAX_FRAME_NUM = 127;

    /// <summary>
    /// This equals CREATE_PLAYER_UI_PLAYER_MAX and also IN_ROOM_TEAM_MAX × TEAM_PLAYER_NUM_MAX (2 ×
    /// 2), so two full teams fill every dancer slot; change them together.
    /// </summary>
    public const byte MAX_DANCER_IN_ROOM = 4;

    // 播放音乐后镜头外的舞蹈表演时间
    public const float GAME_CAMERA_SHOW_TIME = 5.0f;

    // 游戏整个结束后播放动作的个数
    public const int GAME_ENDING_SHOW_DANCE_TIMES = 2;

    // 结算图开始显示到结束秒数，不需要点击
    public const float GAME_RESULT_SHOW_TIME = 5.0f;
    public const float GAME_RESULT_SHOW_DELAY_TIME = 2.0f;
    // 游戏开始前镜头跟随玩家展示时间
    public const float GAME_BEGIN_PLAYER_SHOW_TIME = 5.0f;
    /// <summary>
    /// PART1 through PART3_STEP4 add up to 10.5 (2, then 0.5 + 0.5 + 3, then 0.5 + 1 + 0.5 + 2 +
    /// 0.5). PART3_STEP3 alone has two values, TIME1 and TIME2.
    /// </summary>
    public const float BEGIN_STATE_PART1_TIME = 2.0f;
    public const float BEGIN_STATE_PART2_STEP1_TIME = 0.5f;
    public const float BEGIN_STATE_PART2_STEP2_TIME = 0.5f;
    public const float BEGIN_STATE_PART2_STEP3_TIME = 3.0f;
    public const float BEGIN_STATE_PART3_STEP1_TIME = 0.5f;
    public const float BEGIN_STATE_PART3_STEP2_TIME = 1.0f;
    public const float BEGIN_STATE_PART3_STEP3_TIME1 = 0.5f;
    public const float BEGIN_STATE_PART3_STEP3_TIME2 = 2.0f;
    public const float BEGIN_STATE_PART3_STEP4_TIME = 0.5f;
    public const float BEGIN_STATE_SHOWNOW_TIME = 3f;
    public const float BEGIN_COUNTDOWN_TIME = 4f;
    // 星座抽奖在舞台上显示卡的效果的时间
    public const float CONSTELLATION_LOTTERY_EFFECT_TIME = 99999.0f;

    // 输入点产生的动画效果个数
    public const int DYN_TOUCH_POINT_EFFECT_MAX = 4;
    public const int MAX_DYN_SLIDER_ARROW_NUM = 4;
    /// <summary>
    /// At 45 per unit, a full circle of 360 splits into 8 units.
    /// </summary>
    public const int DYN_BTN_UNIT_ANGULAR = 45;
    public const int DYN_START_DANCE_INPUT_COMBO_LIMIT = 1;
    public const int PLAYING_COMBO_COLOR_NUM = 3;   //Combo颜色个数	（蓝，黄，紫）

    // combo < PERFECT_COMBO_LIMIT;  PERFECT线上
    public const int PERFECT_COMBO_LIMIT = 3;

    public const float SHOWTIME_DURATION = 3.0f;
    public const float SHOWTIME_PART3_TIME = 4.0f;
    public const float SHOWTIME_PART4_TIME = 1.0f;

    public const float DEFAULT_EFFECT_DURTIME = 1000.0f;

    // 游戏的build数量，有限，该数据与游戏场景中的定义一致
    public const int CREATE_PLAYER_UI_PLAYER_MAX = 4;
    /// <summary>
    /// Together with MAX_MATERIAL_PER_MODEL, this caps the materials behind one part at 4 × 3 = 12.
    /// </summary>
    public const int MAX_MODEL_PER_PART = 4;
    public const int MAX_MATERIAL_PER_MODEL = 3;
    public const int MAX_LEG_MODEL_COUNT = 2;

    //舞蹈记录相关
    public const int RANKING_FIRST_TYPE_MAX = 6;
    /// <summary>
    /// The value 10 is at least every category's own maximum (athletics 9, complex 9, social 5), so
    /// storage sized by it fits any of them.
    /// </summary>
    public const int RANKING_SECOND_TYPE_MAX = 10;
    public const int RANKING_SECOND_TYPE_ATHLETICS_MAX = 9;
    public const int RANKING_SECOND_TYPE_COMPLEX_MAX = 9;
    public const int RANKING_SECOND_TYPE_SOCIAL_MAX = 5;
    //显示的图片总数目
    public const int RANKING_SHOW_PHOTO_MAX_COUNT = 100;
    //一次可邀请双人舞蹈数量
    public const int RANKING_DOUBLE_PLAYER_COUNT = 2;

    //剪裁照片最大尺寸
    public const int PHOTO_CLIP_MAX_WIDTH = 1024;
    /// <summary>
    /// The clip limit is a 4:3 box. The icon sizes below are square except the top-one rank size,
    /// which is 2:1.
    /// </summary>
    public const int PHOTO_CLIP_MAX_HEIGHT = 768;
    //头像尺寸
    public const int PHOTO_CLIP_HEAD_ICON_WIDTH = 150;
    public const int PHOTO_CLIP_HEAD_ICON_HEIGHT = 150;
    public const int PHOTO_CLIP_HEAD_ICON_RANK_TOPONE_WIDTH = 512;
    public const int PHOTO_CLIP_HEAD_ICON_RANK_TOPONE_HEIGHT = 256;
    public const int PHOTO_CLIP_HEAD_ICON_RANK_SECOND_WIDTH = 256;
    public const int PHOTO_CLIP_HEAD_ICON_RANK_SECOND_HEIGHT = 256;
    //照片大小
    public const int USER_PIC_MAX_FILE_SIZE = 1048576;
    //照片审核中头像显示
    public const string USER_PIC_IN_REVIEW = "userpicinreview_iconpkg";

    //////////////////////////////////////////////////////////////////////////
    // 关卡模式
    public const bool IS_STAGE_TEST_VERSION = false;

    // 畅想曲模式
    public const bool IS_LOVERSMODE_TEST_VERSION = false;
    /// <summary>
    /// Unlike the const flag above it, this is a mutable static field and can be reassigned at
    /// runtime.
    /// </summary>
    public static int LOVERSMODE_TEST_GAME_ID = 1;

    // 队伍玩家数量最大值
    public const byte TEAM_PLAYER_NUM_MAX = 2;

    // 房间队伍最大值
    public const byte IN_ROOM_TEAM_MAX = 2;

    // 静音测试
    public const int SOUND_RECORD_HZ = 8000;
    /// <summary>
    /// Taken as Hz and seconds, these give 8000 × 10 = 80,000 samples per channel for one full
    /// recording.
    /// </summary>
    public const int SOUND_RECORD_MAX_TIME = 10;
    // chat相关
    public const int CHAT_MAX_STR_LEN = 50;


    //////////////////////////////////////////////////////////////////////
    // 只是左侧用
    // 默认的stage
    public const int DEFUALT_STAGE_ID = 4;
    public const int DEFUALT_LIGHTMAP_ID = 1;
    //////////////////////////////////////////////////////////////////////

    //////////////////////////////////////////////////////////////////////
    //与服务器通信的混淆header长度
    public const int AES_CODE_LEN = 512;


    // 资源信息偏移值4（字头）8（ver）
    public const int ASSET_HEADER_SIZE = 8;

    // 静态镜头移动
    public const int MAX_CAMERA_COUNT = 12;

    // 歌曲统计
    public const int MAX_SONG_LEVEL_STAT_NUM = 10;
    public const int MAX_SONG_RANK_NUM = 3;

    public const int SERVER_SYS_MSG_BEGIN = 1000;

    // 虚拟物品最大存储上限
    public const int MAX_CARD_COUNT = 999999999;

    // 大作战相关配置参数
    /////////////////////////////////////////////////
    public const int BRIGHTNESSONAIR_COMBO_COUNT = 100;

    //////////////////////////////////////////////////////////////////////////

    public static int MusicTotal
    {
        get
        {
            // Nothing is cached here: every read calls GetMusicListCount, so the value follows the
            // list the loader currently holds. There is no null check, so _DataLoader must already
            // be set.
            return GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicListCount();
        }
    }

    //大作战相关配置参数
    public const float RESET_LOGIN_TIME = 10.0f;

    //byte共用常量
    public const byte LOCK = 1;
    /// <summary>
    /// UNLOCK is 0, so a zero-initialised byte reads as unlocked.
    /// </summary>
    public const byte UNLOCK = 0;

    // 物品ID段
    public const int ITEM_BEGIN_ID = 1;

    // 服饰ID段
    public const int AVATAR_BEGIN_ID = 1001;

    // 随机歌曲时间积累
    public const float RANDOM_SONG_TIME = 4f;
    public const float RANDOM_SONG_CHANGE_END_TIME = 3.0f;
    public const float RANDOM_SONG_CHANGE_STEP1_TIME = 2.0f;
    public const int RANDOM_SONG_ROUND1_TIMES = 16;

    // 判断UI是否到位采用数据的方式还是采用视频的方式
    public const bool CAN_DO_UIALIGN_RECORD = false;
    // 摄像机方向发生改变时，刷新骨骼对象数据的时间
    public const float CAMREA_REFRESH_BONE_TIME = 0.5f;

    public const int PRELOAD_SHOP_PAGE = 2;

    // 道具的ID范围，前端写死（后续要配置）
    public const int BASEITEM_ID_BEGIN = 1;
    /// <summary>
    /// BASEAVATAR_ID_BEGIN is BASEITEM_ID_END + 1, so the item and avatar ranges meet without
    /// overlap. ITEM_BEGIN_ID and AVATAR_BEGIN_ID above repeat the same starting values.
    /// </summary>
    public const int BASEITEM_ID_END = 1000;

    // 服饰的ID范围，后端写死
    public const int BASEAVATAR_ID_BEGIN = 1001;
    public const int BASEAVATAR_ID_END = 50000;

    // IOS商城物品类型(不能动!!)
    public const int MALLITEM_DIAMOND = 0;				// 钻石
    public const int MALLITEM_CARD = 1;				    // 铃之卡
    public const int MALLITEM_FREEDIAMOND = 2;			// 免费钻石
    public const int MALLITEM_POINT = 3;				// 玩家技能点

    //单人舞蹈卡最大步数
    public const int SOLO_CARD_MAX_DANCE_STEP_COUNT = 2;

    //大小作战模型加载超时
    public const float LOAD_AVATAR_TIME_OUT = 6f;

	//////////////////////////////////////////////////////////////////////
	// 动态加载添加
	static private Transform m_CenterTrans = null;
	//////////////////////////////////////////////////////////////////////

    public static float CROSS_FADE_TIME
    {
        // Reads BlendingDefaultTime from the score options on every call and converts it from
        // milliseconds to seconds. For example, 300 becomes 0.3. Zero or a negative value falls
        // back to 500, which gives 0.5. GetScoreOption() is dereferenced directly, so it must
        // return an object.
        get
        {
            int iMonionCrossTime = 0;
            iMonionCrossTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetScoreOption().BlendingDefaultTime;
            if (iMonionCrossTime <= 0)
            {
                iMonionCrossTime = 500;
            }
            return iMonionCrossTime * 0.001f;
        }
    }

    public static float Dis(Vector3 pos1, Vector3 pos2)
    {
        // Only x and y enter the sum, so z never affects the result. For example, (0, 0, 5) and
        // (3, 4, -5) are exactly 5 apart, where Vector3.Distance would give a larger value.
        return Mathf.Sqrt(((pos1.x - pos2.x) * (pos1.x - pos2.x)) + ((pos1.y - pos2.y) * (pos1.y - pos2.y)));
    }

    /// <summary>
    /// Zero means "not read yet"; the getter keeps querying the ini until it can store a positive
    /// value.
    /// </summary>
    static private float DYNMISSEFF_DURTIME = 0f;
    static public float DynMissEffTime
    {
        get
        {
            // Once a positive value is cached, the loader is never consulted again, so later ini
            // changes are not seen.
            if (DYNMISSEFF_DURTIME > 0f)
            {
                return DYNMISSEFF_DURTIME;
            }
            if (null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
            {
                // Reads key dynmissefftime in section Athletics, passing 3 as the default. If this
                // yields 0 or less, nothing sticks, and the next read queries again.
                DYNMISSEFF_DURTIME = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("Athletics", "dynmissefftime", 3f);
            }

            // Without a loader or ini reader this returns 0, not the default of 3.
            return DYNMISSEFF_DURTIME;
        }
    }

    static private float GOEFF_DURTIME = 0;
    static public float GoEffTime
    {
        get
        {
            // Uses the same lazy pattern as DynMissEffTime.
            if (GOEFF_DURTIME > 0f)
            {
                return GOEFF_DURTIME;
            }
            if (null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
            {
                // The key is goefftime with 2 as the default. The getter returns 0 until the ini
                // reader exists.
                GOEFF_DURTIME = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("Athletics", "goefftime", 2f);
            }

            return GOEFF_DURTIME;
        }
    }

    /// <summary>
    /// -1 marks "unread". Any stored result, including the 0 written when no loader exists, ends
    /// further lookups.
    /// </summary>
    static private int Hide_AthleticsEff = -1;
    static public bool HIDE_ATHLETICSEFF
    {
        get
        {
            if (Hide_AthleticsEff < 0)
            {
                if (null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                {
                    Hide_AthleticsEff = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("Athletics", "ishideathleticseff", 0);
                }
                else
                {
                    // Storing 0 here means a read made before the loader is ready fixes the flag
                    // at false for the rest of the process, even if the ini later sets it to 1.
                    Hide_AthleticsEff = 0;
                }
            }
            // Only exactly 1 gives true, so a value such as 2 gives false. A negative ini value is
            // stored as read and causes another lookup on the next call.
            return Hide_AthleticsEff == 1;
        }
    }

    static private float Tra_HeadInputRlt_Time = 0f;
    static public float TRA_HEADINPUTRLT_TIME
    {
        get
        {
            // Follows the same positive-value cache as DynMissEffTime.
            if (Tra_HeadInputRlt_Time > 0f)
            {
                return Tra_HeadInputRlt_Time;
            }
            if (null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
            {
                // The key is trainputrlttime with 2 as the default.
                Tra_HeadInputRlt_Time = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("Athletics", "trainputrlttime", 2f);
            }

            return Tra_HeadInputRlt_Time;
        }
    }

    static private int AthleticsDelay = -1;
    static public bool ATHLETICS_DELAY
    {
        get
        {
            // Follows the same sentinel scheme as HIDE_ATHLETICSEFF: -1 is unread, and a read with
            // no loader pins the value at 0, which gives false.
            if (AthleticsDelay < 0)
            {
                if (null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                {
                    // The key is athleticsdelay with 0 as the default.
                    AthleticsDelay = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("Athletics", "athleticsdelay", 0);
                }
                else
                {
                    AthleticsDelay = 0;
                }
            }
            return AthleticsDelay == 1;
        }
    }

    static private int DevAthleticsDelay = -1;
    static public bool DEVATHLETICS_DELAY
    {
        get
        {
            // Follows the same sentinel scheme as ATHLETICS_DELAY, reading key devathleticsdelay
            // instead.
            if (DevAthleticsDelay < 0)
            {
                if (null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
                {
                    DevAthleticsDelay = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("Athletics", "devathleticsdelay", 0);
                }
                else
                {
                    DevAthleticsDelay = 0;
                }
            }
            return DevAthleticsDelay == 1;
        }
    }

    static private float Privity_Game_BeginTime1 = 0.0f;
    static public float PRIVITY_GAME_BEGINTIME1
    {
        get
        {
            // Each PRIVITY getter walks _DataLoader, GetBaseCfg(), DancePartner and PrivityTest,
            // calling GetBaseCfg() up to four times, and reloads while its field is 0 or less. If
            // any link is null, the getter returns the stored value, which is 0 before the first
            // successful read.
            if (Privity_Game_BeginTime1 <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest != null)
            {
                Privity_Game_BeginTime1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest.ReadyTimeOne;
            }
            return Privity_Game_BeginTime1;
        }
    }

    /// <summary>
    /// This field has no initializer, but a static float starts at 0, so it begins in the same
    /// not-loaded state as its siblings.
    /// </summary>
    static private float Privity_Game_BeginTime2;
    static public float PRIVITY_GAME_BEGINTIME2
    {
        get
        {
            // Backed by PrivityTest.ReadyTimeTwo, with the same reload-until-positive rule.
            if (Privity_Game_BeginTime2 <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest != null)
            {
                Privity_Game_BeginTime2 = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest.ReadyTimeTwo;
            }
            return Privity_Game_BeginTime2;
        }
    }

    static private float Privity_Game_MiddleTime1 = 0.0f;
    static public float PRIVITY_GAME_MIDDLETIME1
    {
        get
        {
            if (Privity_Game_MiddleTime1 <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest != null)
            {
                // Backed by PrivityTest.StartTimeOne; the MIDDLETIME pair maps to the StartTime
                // fields.
                Privity_Game_MiddleTime1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest.StartTimeOne;
            }
            return Privity_Game_MiddleTime1;
        }
    }

    static private float Privity_Game_MiddleTime2 = 0.0f;
    static public float PRIVITY_GAME_MIDDLETIME2
    {
        get
        {
            if (Privity_Game_MiddleTime2 <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest != null)
            {
                Privity_Game_MiddleTime2 = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest.StartTimeTwo;
            }
            return Privity_Game_MiddleTime2;
        }
    }

    static private float Privity_Game_ResultTime1 = 0.0f;
    static public float PRIVITY_GAME_RESULTTIME1
    {
        get
        {
            if (Privity_Game_ResultTime1 <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest != null)
            {
                // Backed by PrivityTest.FinishTimeOne; the RESULTTIME pair maps to the FinishTime
                // fields.
                Privity_Game_ResultTime1 = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest.FinishTimeOne;
            }
            return Privity_Game_ResultTime1;
        }
    }
    static private float Privity_Game_ResultTime2 = 0.0f;
    static public float PRIVITY_GAME_RESULTTIME2
    {
        get
        {
            if (Privity_Game_ResultTime2 <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest != null)
            {
                Privity_Game_ResultTime2 = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest.FinishTimeTwo;
            }
            return Privity_Game_ResultTime2;
        }
    }

    static private float Privity_Game_ScoreRollTime = 0.0f;
    static public float PRIVITY_GAME_SCOREROLLTIME
    {
        get
        {
            if (Privity_Game_ScoreRollTime <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest != null)
            {
                // Backed by PrivityTest.ScoreRollTime. A configured value of 0 is never cached and
                // is fetched again on each read.
                Privity_Game_ScoreRollTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.PrivityTest.ScoreRollTime;
            }
            return Privity_Game_ScoreRollTime;
        }
    }

    static private float TouchHeart_Game_BeginTime = 0.0f;
    static public float TOUCHHEART_GAME_BEGINTIME
    {
        get
        {
            // The TOUCHHEART getters read the HeartBeat sub-config instead of PrivityTest. A null
            // HeartBeat keeps them at 0 even when PrivityTest is present.
            if (TouchHeart_Game_BeginTime <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat != null)
            {
                TouchHeart_Game_BeginTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat.ReadyTime;
            }
            return TouchHeart_Game_BeginTime;
        }
    }

    static private float TouchHeart_Game_MiddleTime = 0.0f;
    static public float TOUCHHEART_GAME_MIDDLETIME
    {
        get
        {
            if (TouchHeart_Game_MiddleTime <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat != null)
            {
                // Backed by HeartBeat.StartTime.
                TouchHeart_Game_MiddleTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat.StartTime;
            }
            return TouchHeart_Game_MiddleTime;
        }
    }

    static private float TouchHeart_Game_WaitTime = 0.0f;
    static public float TOUCHHEART_GAME_WAITTIME
    {
        get
        {
            if (TouchHeart_Game_WaitTime <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat != null)
            {
                // Backed by HeartBeat.MiddleTime, while the property named MIDDLETIME above is
                // backed by StartTime.
                TouchHeart_Game_WaitTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat.MiddleTime;
            }
            return TouchHeart_Game_WaitTime;
        }
    }

    static private float TouchHeart_Game_ResultTime = 0.0f;
    static public float TOUCHHEART_GAME_RESULTTIME
    {
        get
        {
            if (TouchHeart_Game_ResultTime <= 0.0f && null != GlobalScriptInstanceMgr.Instance._DataLoader && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner != null && GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat != null)
            {
                TouchHeart_Game_ResultTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DancePartner.HeartBeat.FinishTime;
            }
            return TouchHeart_Game_ResultTime;
        }
    }

    /// <summary>
    /// These are public mutable statics, not const, so any assignment changes them for all callers.
    /// </summary>
    public static float TOUCHHEART_MOVE_HEART_DURTIME = 0.5f;
    public static float TOUCHHEART_ADD_GAS_DURTIME = 0.2f;

    // new player
    static public int PRELOAD_MUSIC_PAGE_LEFT
    {
        get
        {
            // Not cached: each read queries the ini. Without a loader this returns 0, while a
            // missing key gives 4, so a 0 can mean either "not loaded" or "configured as 0".
            if (null == GlobalScriptInstanceMgr.Instance._DataLoader || GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader == null)
            {
                return 0;
            }
            // The key is spelled perloadmusicpageleft and must match the ini exactly as written.
            return GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("selectmusic", "perloadmusicpageleft", 4);
        }
    }

    static public int PRELOAD_MUSIC_PAGE_RIGHT
    {
        get
        {
            if (null == GlobalScriptInstanceMgr.Instance._DataLoader || GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader == null)
            {
                return 0;
            }
            // Matches the left count, with key perloadmusicpageright and default 4.
            return GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("selectmusic", "perloadmusicpageright", 4);
        }
    }

    static public int MUSIC_ITME_PRE_PAGE
    {
        get
        {
            if (null == GlobalScriptInstanceMgr.Instance._DataLoader || GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader == null)
            {
                // Before the loader is ready this returns 0. Passing that to CalcShowPage as the
                // per-page count throws DivideByZeroException.
                return 0;
            }
            return GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("selectmusic", "musicitemperpage", 2);
        }
    }

    static public int RECORD_NUM
    {
        get
        {
            if (null == GlobalScriptInstanceMgr.Instance._DataLoader || GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader == null)
            {
                return 0;
            }
            // The key is recordnum with default 3; the value is re-read on every access.
            return GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("selectmusic", "recordnum", 3);
        }
    }

    static public float MUSICLIST_LOADING_TICK_TIME
    {
        get
        {
            if (null == GlobalScriptInstanceMgr.Instance._DataLoader || GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader == null)
            {
                // The int 0 is converted to float here. Once the ini is available, the default is
                // 5.
                return 0;
            }
            return GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("selectmusic", "musiclistloadingticktime", 5f);
        }
    }

    static public int FRESHMAN_LIMIT
    {
        get
        {
            if (null == GlobalScriptInstanceMgr.Instance._DataLoader || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().LobbyCfg == null)
            {
                // Falls back to 10 when the loader, the base config or LobbyCfg is missing.
                return 10;
            }
            // When the config is present, FreeModelMinLevel is returned as is, with no lower bound
            // applied.
            return GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().LobbyCfg.FreeModelMinLevel;
        }
    }

    /// <summary>
    /// Ceiling division into pages. For example, 10 items at 4 per page gives 10 % 4 = 2, so 10 / 4
    /// + 1 = 3 pages. 8 items give exactly 2 pages, and 0 items give 0 pages. A per-page count of 0
    /// throws DivideByZeroException at the % operator.
    /// </summary>
    static public int CalcShowPage(int nItemCount, int nPerPageCount)
    {
        if (nItemCount % nPerPageCount == 0)
        {
            return nItemCount / nPerPageCount;
        }
        else
        {
            return (nItemCount / nPerPageCount) + 1;
        }
    }

    /** 设置GameObject和它的所有子节点的层级(Layer) */
    public static void SetLayerRecurrence(GameObject Obj, string szLayerName)
    {
        // A null object or an empty layer name leaves everything unchanged. LayerMask.NameToLayer
        // returns -1 for a name not defined in the project.
        if (null == Obj || string.IsNullOrEmpty(szLayerName))
        {
            return;
        }

        Obj.layer = LayerMask.NameToLayer(szLayerName);

        // Enumerating a Transform yields only its direct children; the recursive call covers each
        // child's own subtree down to the leaves.
        foreach (Transform transform in Obj.transform)
        {
            transform.gameObject.layer = LayerMask.NameToLayer(szLayerName);
            SetLayerRecurrence(transform.gameObject, szLayerName);
        }
    }

    public static void Swap(ref int item1, ref int item2)
    {
        int tmp = item1;
        item1 = item2;
        item2 = tmp;
    }

    public static bool CheckRegex(string szText)
    {
        return false;
    }

    //播放震动
    public static void Vibrate()
    {
        if (!SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.Power))
            return;
    }

    //voice type
    public enum EVOICE_TYPE
    {
        /// <summary>
        /// Numbering starts at 1, so default(EVOICE_TYPE), which is 0, matches no named member.
        /// </summary>
        COMMON = 1,
        FRIEND = 2,
        KEEP = 3,
    }

    /// <summary>
    /// Maps each message ID to the earliest realtimeSinceStartup at which it may be sent again.
    /// Entries are never removed, so the map grows by one entry per distinct ID.
    /// </summary>
    static private Dictionary<short, float> gMap_SendMsgTick = new Dictionary<short, float>();
    public static bool CheckSendMsg(short MsgID)
    {
        return CheckSendMsg(MsgID, 1.0f);
    }

    /// <summary>
    /// Returns true and moves the deadline forward when sending is allowed; it returns false while
    /// the ID is still inside its window and leaves the deadline unchanged. For example, with
    /// Interval 2, a call at 10 sets the deadline to 12, a call at 11 returns false, and a call at
    /// 12 returns true and sets 14. The first call for an ID, or any Interval of 0 or less, always
    /// passes.
    /// </summary>
    public static bool CheckSendMsg(short MsgID, float Interval)
    {
        if (gMap_SendMsgTick.ContainsKey(MsgID))
        {
            // The strict less-than lets a call made exactly at the deadline through.
            if (Time.realtimeSinceStartup < gMap_SendMsgTick[MsgID])
                return false;

            gMap_SendMsgTick[MsgID] = Time.realtimeSinceStartup + Interval;
        }
        else
        {
            gMap_SendMsgTick.Add(MsgID, (Time.realtimeSinceStartup + Interval));
        }
        return true;
    }

    /// <summary>
    /// Builds a one-bit mask and checks that the bit is set. For example, iBit 3 gives mask 8, so
    /// 10 (binary 1010) returns true and 5 (0101) returns false. C# masks an int shift count to its
    /// low five bits, so iBit 35 tests the same bit as 3.
    /// </summary>
    public static bool IsAtrribute(int iAttribute, int iBit)
    {
        int iDesBit = 1 << iBit;
        if ((iAttribute & iDesBit) == iDesBit)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The &amp; 0x1f keeps the index in 0 to 31, matching the wrap IsAtrribute gets from C# shift
    /// rules, so both agree on out-of-range bits. For example, setting bit 1 on 5 (0101) gives 7,
    /// and clearing bit 0 on 5 gives 4.
    /// </summary>
    public static void SetAttri(ref int iAttribute, int iBit, bool bset)
    {
        if (bset)
            iAttribute |= (1 << (iBit & 0x1f));
        else
            iAttribute &= ~(1 << (iBit & 0x1f));
    }

	//////////////////////////////////////////////////////////////////////
    // 动态加载添加
    public static Transform ScreenCenterTrans
    {
        // Finds the object at that root path on first use and caches its Transform.
        // GameObject.Find returns only active objects, so an absent or inactive node gives null
        // and the search repeats on every later read. Unity's overloaded null comparison also
        // treats a destroyed Transform as null, so the cached value is looked up again in that
        // case.
        get
        {
            if (null == m_CenterTrans)
            {
                GameObject _Game = GameObject.Find("/CommonScript/ScreenPoint/Center");
                if (null != _Game)
                {
                    m_CenterTrans = _Game.transform;
                }
            }

            return m_CenterTrans;
        }
    }
    //////////////////////////////////////////////////////////////////////
};

/// <summary>
/// Holds one process-wide flag, true by default. As a public static field, it can be changed by any
/// code, and every reader sees the new value.
/// </summary>
public class GamePlayConfig
{
    public static bool bReflectionOnAndroid = true;
}
