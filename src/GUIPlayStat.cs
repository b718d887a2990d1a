/*
 * Builds and fills the results screen shown after a song. OnInitMainUI runs once: it finds every
 * child widget by hierarchy path and caches it, hides the online, offline, rank, match-room and
 * quick-start parts, shows the share mark, and only then calls PlayStatLogic.Instance.Begin().
 * Other code then drives the screen through the public Vis*, Set*, TP* methods and the exposed
 * result holders. Team results use two four-slot row arrays, A and B, filled by SetResultInfoA/B,
 * which map a player's rank to a slot through GetIndexByRank. Each setter skips a widget whose
 * lookup failed, so a missing prefab child leaves that part blank. OnDestroyUI drops the cached
 * references and releases the head-icon widgets.
 */
using UnityEngine;
using System;

public class GUIPlayStat : GUIBase
{
    /// <summary>
    /// Attach point for the music-info effect, exposed as a Transform through MusicInfoEffRoot. The
    /// effect itself is loaded in OnPreLoadUI.
    /// </summary>
    GameObject m_ObjInfoEffRoot = null;             //特效
    //信息
    GameObject m_ObjInfoGroup = null;               //信息组
    /// <summary>
    /// Tween on the info group. OnInitMainUI moves the group to the tween's start x, and
    /// TPInfoGroup later plays the tween forward.
    /// </summary>
    TweenPosition m_TpInfoGroup = null;             //位置
    UILabel m_LabMusicName = null;                  //音乐名
    UILabel m_LabMusicDiff = null;                  //难度
    UILabel m_LabMusicLevel = null;                 //等级
    //联网信息
    GameObject m_ObjOnlineGroup = null;             //组
    GameObject m_ObjExpGroup = null;                //经验
    UILabel m_LabExp = null;
    GameObject m_ObjMoneyGroup = null;              //金钱（爱币）
    UILabel m_LabMoney = null;
    GameObject m_ObjCupGroup = null;                //杯子
    UILabel m_LabCup = null;
    //离线信息
    GameObject m_ObjOfflineGroup = null;            //组
    UILabel m_LabOfflineScore = null;               //系统奖励

    //结果信息
    GameObject m_ObjResultGroup = null;             //结果信息组
    TweenPosition m_TpResultGroup = null;           //位置
    /// <summary>
    /// Exposed read-only through DotScrollBar. It stays null if the "Scroll Bar" child is missing.
    /// </summary>
    UIDotScrollBar m_DotScrollBar = null;           //下面的点状栏
    /// <summary>
    /// m_CenterResult and m_GridResult come from the same "ResultInfoPanel/Grid" object. All four
    /// result pages, GameResult0 to GameResult3, are looked up under it.
    /// </summary>
    UICenterOnChild m_CenterResult = null;          //预定大小和位置
    UIGrid m_GridResult = null;                     //排序

    //--------------如果是团队模式设计到下面几个结果
    GameObject m_ObjGameStat = null;                //个人游戏数据
    /// <summary>
    /// Widget references for one statistics page. The personal page (GameResult0) fills the rank,
    /// icon, name, stat, VIP and title fields. The room page (GameResult3) fills only the stat
    /// labels, the score-percent label and the grade effect root, so its other fields stay null.
    /// </summary>
    public class GameStatRlt
    {
        public UISprite _SprRank = null;
        public UITexture _TexIcon = null;
        public UILabel _LabName = null;
        public UILabel _LabPerfect = null;
        public UILabel _LabGreat = null;
        public UILabel _LabGood = null;
        public UILabel _LabMiss = null;
        public UILabel _LabCombo = null;
        public UILabel _LabPerfectCombo = null;
        public UILabel _LabMasterPerfect = null;
        public UILabel _LabGameScore = null;
        public GameObject _ObjGradeEffRoot = null;
        public VipName _vipName = null;
        public VipHeadIcon _vipHead = null;
        public UIPlayerTitle _PlayerTitle = null;
        public UILabel _LabGameScoreppercent = null;
    }
    /// <summary>
    /// Personal statistics page, exposed as GameStatResult. It is null when GameResult0 or the grid
    /// is not found.
    /// </summary>
    GameStatRlt m_GameStatRlt = null;

    GameObject m_ObjGameRankA = null;               //游戏排名A
    /// <summary>
    /// Widget references for one player row in a team ranking. _bIsSet marks the slot as taken, and
    /// GetIndexByRank reads it in the lovers modes to decide which of two slots to use. Team A rows
    /// fill name, score, grade and city. Team B rows fill combo and perfect-combo labels instead,
    /// so the fields a team does not look up stay null.
    /// </summary>
    public class GameRankRlt
    {
        public GameObject _ObjMain = null;
        public UISprite _SprRank = null;
        public TweenScale _TSRank = null;
        public TweenPosition _TPRank = null;
        public UITexture _TexIcon = null;
        public UILabel _LabName = null;
        public UILabel _LabScore = null;
        public UISprite _SprGrade = null;
        public TweenScale _TSGrade = null;
        public TweenPosition _TPGrade = null;
        public UILabel _LabCity = null;
        public GameObject _ObjAddFriend = null;
        public VipName _vipName = null;
        public VipHeadIcon _vipHead = null;
        public UIPlayerTitle _PlayerTitle = null;
        public UILabel _LabCombo = null;
        public UILabel _LabPerfectCombo = null;
        public bool _bIsSet = false;
    }
    /// <summary>
    /// Four slots. Index i holds the child "Player(i+1)", so slot 0 is "Player1".
    /// </summary>
    GameRankRlt[] m_GameRankRltA = null;
    /// <summary>
    /// A single highlight background. SetResultInfoA moves it under the row of the locally
    /// controlled player.
    /// </summary>
    GameObject m_ObjSelBackA = null;                //玩家选择背景

    GameObject m_ObjGameRankB = null;               //游戏排名B
    GameRankRlt[] m_GameRankRltB = null;
    GameObject m_ObjSelBackB = null;                //玩家选择背景

    GameObject m_ObjGameRoomStat = null;            //房间整体信息
    /// <summary>
    /// Room-wide statistics page, exposed as GameRoomStatResult. Only its stat labels, score
    /// percent and grade effect root are filled.
    /// </summary>
    GameStatRlt m_GameRoomStatRlt = null;
    //------------------------------------

    //游戏按钮
    GameObject m_ObjButtonGroup = null;             //按钮组
    GameObject m_ObjMatchRoom = null;               //比赛房间计时器
    UILabel m_LabMatchRoomCounter = null;           //比赛房间计数器
    GameObject m_ObjQuickStart = null;              //快速开始
    GameObject m_ObjReSelMusic = null;         //重选歌曲按钮

    //排名信息
    GameObject m_ObjRankInfo = null;                //排名信息
    TweenScale m_TSRankGroup = null;                //播放动画
    UILabel m_LabRank = null;                       //排名文字

    /// <summary>
    /// Assigned from outside through SelfIconWidget and released in OnDestroyUI.
    /// </summary>
    UserHeadIconWidget m_SelfIconWidget = null;     //个人头像
    /// <summary>
    /// Allocated with four entries in OnInitMainUI. SetResultInfoA stores the widget returned by
    /// ChangeUserHeadIconWidget at the same index as the row, so OnDestroyUI can release every
    /// widget in use.
    /// </summary>
    UserHeadIconWidget[] m_headIconWidgetA = null;  //队伍A的队员头像
    UserHeadIconWidget[] m_headIconWidgetB = null;  //队伍B的队员头像

    GameObject m_objMark = null;//分享分数栏目
    GameObject m_objNextBtn = null;//下一步按钮
    /// <summary>
    /// Caches all widgets and sets the default visibility. If m_UIObject is null it returns before
    /// doing anything, including PlayStatLogic.Instance.Begin(), so every field stays null and each
    /// later setter does nothing.
    /// </summary>
    public override void    OnInitMainUI( AssetBundle AssetData )
    {
        if ( null == m_UIObject )
        {
            return;
        }
        m_ObjInfoEffRoot = GetChildObject(m_UIObject.transform, "InfoGroup/InfoEffRoot");
        //信息
        m_ObjInfoGroup = GetChildObject( m_UIObject.transform, "InfoGroup/GameRltPanel/Group" );
        if ( null != m_ObjInfoGroup )
        {
            m_TpInfoGroup = m_ObjInfoGroup.GetComponent<TweenPosition>();
            if ( null != m_TpInfoGroup )
            {
                // Keeps y and z but sets x to the tween's start value, so the group sits at the
                // starting point until TPInfoGroup plays the slide.
                m_ObjInfoGroup.transform.localPosition = new Vector3(m_TpInfoGroup.from.x, m_ObjInfoGroup.transform.localPosition.y, m_ObjInfoGroup.transform.localPosition.z);
            }

            m_LabMusicName = NGUITools.FindChildComponent<UILabel>( m_ObjInfoGroup, "MusicInfo/MusicName" );
            m_LabMusicDiff = NGUITools.FindChildComponent<UILabel>(m_ObjInfoGroup, "MusicInfo/Diff");
            m_LabMusicLevel = NGUITools.FindChildComponent<UILabel>( m_ObjInfoGroup, "MusicInfo/LV" );

            // The reward rows are looked up only when the online group exists. Otherwise they stay
            // null and SetOnlineAwardInfo skips them.
            m_ObjOnlineGroup = GetChildObject( m_ObjInfoGroup.transform, "OnlineGroup" );
            if ( null != m_ObjOnlineGroup )
            {
                m_ObjExpGroup = GetChildObject( m_ObjOnlineGroup.transform, "ExpPoint" );
                m_LabExp = NGUITools.FindChildComponent<UILabel>( m_ObjOnlineGroup, "ExpPoint/Label" );

                m_ObjMoneyGroup = GetChildObject( m_ObjOnlineGroup.transform, "IBPoint" );
                m_LabMoney = NGUITools.FindChildComponent<UILabel>( m_ObjOnlineGroup, "IBPoint/Label" );

                m_ObjCupGroup = GetChildObject( m_ObjOnlineGroup.transform, "CupPoint" );
                m_LabCup = NGUITools.FindChildComponent<UILabel>(m_ObjOnlineGroup, "CupPoint/Label");
            }

            m_ObjOfflineGroup = GetChildObject( m_ObjInfoGroup.transform, "OfflineGroup" );
            if ( null != m_ObjOfflineGroup )
            {
                m_LabOfflineScore = NGUITools.FindChildComponent<UILabel>( m_ObjOfflineGroup, "OfflineLabel" );
            }
        }

        //结果信息
        m_ObjResultGroup = GetChildObject( m_UIObject.transform, "ResultInfoGroup" );
        if ( null != m_ObjResultGroup )
        {
            //原本在ResultInfoGroup中存在Widget组件，
            //但Widget是负责对UI进行排序的重要部分，不能即使重设
            //只要在UI预设中重设透明度即可

            //结束按钮
            m_objNextBtn = GetChildObject(m_ObjResultGroup.transform, "NextButton");

            //滚动条
            m_DotScrollBar = NGUITools.FindChildComponent<UIDotScrollBar>(m_ObjResultGroup, "Scroll Bar");

            // Same start-position snap as the info group, so TPResultGroup slides the result panel
            // in from the tween's start x.
            m_TpResultGroup = m_ObjResultGroup.GetComponent<TweenPosition>();
            if ( null != m_TpResultGroup )
            {
                m_ObjResultGroup.transform.localPosition = new Vector3(m_TpResultGroup.from.x, m_ObjResultGroup.transform.localPosition.y, m_ObjResultGroup.transform.localPosition.z);
            }

            m_CenterResult = NGUITools.FindChildComponent<UICenterOnChild>(m_ObjResultGroup, "ResultInfoPanel/Grid");
            m_GridResult = NGUITools.FindChildComponent<UIGrid>(m_ObjResultGroup, "ResultInfoPanel/Grid");
            // Without the grid, none of the four pages are cached. m_GameRankRltA and
            // m_GameRankRltB then stay null, and SetResultInfoA/B return early.
            if ( null != m_CenterResult && null != m_CenterResult.gameObject )
            {
                m_ObjGameStat = GetChildObject(m_CenterResult.gameObject.transform, "GameResult0");
                if ( null != m_ObjGameStat )
                {
                    m_GameStatRlt = new GameStatRlt();
                    m_GameStatRlt._SprRank = NGUITools.FindChildComponent<UISprite>( m_ObjGameStat, "MyRank/Rank" );
                    m_GameStatRlt._TexIcon = NGUITools.FindChildComponent<UITexture>( m_ObjGameStat, "MyRank/Photo" );
                    m_GameStatRlt._LabName = NGUITools.FindChildComponent<UILabel>( m_ObjGameStat, "MyRank/Name" );
                    m_GameStatRlt._LabPerfect = NGUITools.FindChildComponent<UILabel>( m_ObjGameStat, "StatValue/PerfectStat" );
                    m_GameStatRlt._LabGreat = NGUITools.FindChildComponent<UILabel>(m_ObjGameStat, "StatValue/GreatStat");
                    m_GameStatRlt._LabGood = NGUITools.FindChildComponent<UILabel>( m_ObjGameStat, "StatValue/GoodStat" );
                    m_GameStatRlt._LabMiss = NGUITools.FindChildComponent<UILabel>( m_ObjGameStat, "StatValue/MissStat" );
                    m_GameStatRlt._LabCombo = NGUITools.FindChildComponent<UILabel>( m_ObjGameStat, "StatValue/MaxComboStat" );
                    m_GameStatRlt._LabPerfectCombo = NGUITools.FindChildComponent<UILabel>( m_ObjGameStat, "StatValue/MaxPerfectComboStat" );
                    m_GameStatRlt._LabMasterPerfect = NGUITools.FindChildComponent<UILabel>( m_ObjGameStat, "StatValue/MasterPerfectStat" );
                    m_GameStatRlt._LabGameScore = NGUITools.FindChildComponent<UILabel>( m_ObjGameStat, "StatValue/GameScore" );
                    m_GameStatRlt._ObjGradeEffRoot = GetChildObject( m_ObjGameStat.transform, "GradeEffRoot" );
                    m_GameStatRlt._vipHead = NGUITools.FindChildComponent<VipHeadIcon>(m_ObjGameStat, "MyRank/VipHead");
                    m_GameStatRlt._vipName = NGUITools.FindChildComponent<VipName>(m_ObjGameStat, "MyRank/VipName");
                    m_GameStatRlt._PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(m_ObjGameStat, "MyRank/Player");
                }

                m_ObjGameRankA = GetChildObject( m_CenterResult.gameObject.transform, "GameResult1" );
                if ( null != m_ObjGameRankA )
                {
                    // Each of the four rows is hidden here, together with its "+Button", so a row
                    // stays invisible until SetResultInfoA makes it visible for a player. A
                    // missing "Player" child still leaves a GameRankRlt object in the slot, with
                    // every widget null.
                    m_GameRankRltA = new GameRankRlt[4];
                    for ( int i = 0; i < 4; i++ )
                    {
                        m_GameRankRltA[i] = new GameRankRlt();
                        m_GameRankRltA[i]._bIsSet = false;
                        m_GameRankRltA[i]._ObjMain = GetChildObject( m_ObjGameRankA.transform, "Player" + (i + 1) );
                        if ( null != m_GameRankRltA[i]._ObjMain )
                        {
                            m_GameRankRltA[i]._SprRank = NGUITools.FindChildComponent<UISprite>(m_GameRankRltA[i]._ObjMain, "Rank" );
                            if ( null != m_GameRankRltA[i]._SprRank )
                            {
                                m_GameRankRltA[i]._TPRank = m_GameRankRltA[i]._SprRank.gameObject.GetComponent<TweenPosition>();
                                m_GameRankRltA[i]._TSRank = m_GameRankRltA[i]._SprRank.gameObject.GetComponent<TweenScale>();
                            }

                            m_GameRankRltA[i]._TexIcon = NGUITools.FindChildComponent<UITexture>( m_GameRankRltA[i]._ObjMain, "Photo");

                            m_GameRankRltA[i]._LabName = NGUITools.FindChildComponent<UILabel>( m_GameRankRltA[i]._ObjMain, "Name" );

                            m_GameRankRltA[i]._LabScore = NGUITools.FindChildComponent<UILabel>( m_GameRankRltA[i]._ObjMain, "Score" );

                            m_GameRankRltA[i]._SprGrade = NGUITools.FindChildComponent<UISprite>( m_GameRankRltA[i]._ObjMain, "Grade" );
                            if ( null != m_GameRankRltA[i]._SprGrade )
                            {
                                m_GameRankRltA[i]._TPGrade = m_GameRankRltA[i]._SprGrade.gameObject.GetComponent<TweenPosition>();
                                m_GameRankRltA[i]._TSGrade = m_GameRankRltA[i]._SprGrade.gameObject.GetComponent<TweenScale>();
                            }

                            m_GameRankRltA[i]._LabCity = NGUITools.FindChildComponent<UILabel>( m_GameRankRltA[i]._ObjMain, "City" );

                            // The add-friend button is hidden by default. SetResultInfoA shows it
                            // only for players who qualify.
                            m_GameRankRltA[i]._ObjAddFriend = GetChildObject( m_GameRankRltA[i]._ObjMain.transform, "+Button" );
                            if ( null != m_GameRankRltA[i]._ObjAddFriend )
                            {
                                m_GameRankRltA[i]._ObjAddFriend.SetActive( false );
                            }
                            m_GameRankRltA[i]._vipHead = NGUITools.FindChildComponent<VipHeadIcon>(m_GameRankRltA[i]._ObjMain, "VipHead");
                            m_GameRankRltA[i]._vipName = NGUITools.FindChildComponent<VipName>(m_GameRankRltA[i]._ObjMain, "VipName");
                            m_GameRankRltA[i]._PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(m_GameRankRltA[i]._ObjMain, "Player");

                            m_GameRankRltA[i]._ObjMain.SetActive( false );
                        }
                    }

                    // Highlight for team A's local player. It is found once here and later moved
                    // between rows.
                    m_ObjSelBackA = GetChildObject( m_ObjGameRankA.transform, "SelectSliceBack" );
                }
                m_ObjGameRankB = GetChildObject( m_CenterResult.gameObject.transform, "GameResult2" );
                if ( null != m_ObjGameRankB )
                {
                    // Same four-slot setup as team A. These rows look up combo and perfect-combo
                    // labels instead of name, score, grade and city.
                    m_GameRankRltB = new GameRankRlt[4];
                    for ( int i = 0; i < 4; i++ )
                    {
                        m_GameRankRltB[i] = new GameRankRlt();
                        m_GameRankRltB[i]._bIsSet = false;
                        m_GameRankRltB[i]._ObjMain = GetChildObject( m_ObjGameRankB.transform, "Player" + (i + 1) );
                        if ( null != m_GameRankRltB[i]._ObjMain )
                        {
                            m_GameRankRltB[i]._SprRank = NGUITools.FindChildComponent<UISprite>( m_GameRankRltB[i]._ObjMain, "Rank" );
                            if ( null != m_GameRankRltB[i]._SprRank )
                            {
                                m_GameRankRltB[i]._TPRank = m_GameRankRltB[i]._SprRank.gameObject.GetComponent<TweenPosition>();
                                m_GameRankRltB[i]._TSRank = m_GameRankRltB[i]._SprRank.gameObject.GetComponent<TweenScale>();
                            }

                            m_GameRankRltB[i]._TexIcon = NGUITools.FindChildComponent<UITexture>( m_GameRankRltB[i]._ObjMain, "Photo" );

                            m_GameRankRltB[i]._ObjAddFriend = GetChildObject( m_GameRankRltB[i]._ObjMain.transform, "+Button" );
                            if ( null != m_GameRankRltB[i]._ObjAddFriend )
                            {
                                m_GameRankRltB[i]._ObjAddFriend.SetActive( false );
                            }

                            m_GameRankRltB[i]._LabCombo = NGUITools.FindChildComponent<UILabel>( m_GameRankRltB[i]._ObjMain, "Combo" );
                            m_GameRankRltB[i]._LabPerfectCombo = NGUITools.FindChildComponent<UILabel>( m_GameRankRltB[i]._ObjMain, "PCombo" );
                            m_GameRankRltB[i]._vipHead = NGUITools.FindChildComponent<VipHeadIcon>(m_GameRankRltB[i]._ObjMain, "VipHead");
                            m_GameRankRltB[i]._vipName = NGUITools.FindChildComponent<VipName>(m_GameRankRltB[i]._ObjMain, "VipName");
                            m_GameRankRltB[i]._PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(m_GameRankRltB[i]._ObjMain, "Player");

                            m_GameRankRltB[i]._ObjMain.SetActive( false );
                        }
                    }

                    m_ObjSelBackB = GetChildObject( m_ObjGameRankB.transform, "SelectSliceBack" );
                }

                // The room page caches only stat labels, the score-percent label and the grade
                // effect root.
                m_ObjGameRoomStat = GetChildObject( m_CenterResult.gameObject.transform, "GameResult3" );
                if ( null != m_ObjGameRoomStat )
                {
                    m_GameRoomStatRlt = new GameStatRlt();
                    m_GameRoomStatRlt._LabPerfect = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/PerfectStat" );
                    m_GameRoomStatRlt._LabGreat = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/GreatStat" );
                    m_GameRoomStatRlt._LabGood = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/GoodStat" );
                    m_GameRoomStatRlt._LabMiss = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/MissStat" );
                    m_GameRoomStatRlt._LabCombo = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/MaxComboStat" );
                    m_GameRoomStatRlt._LabPerfectCombo = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/MaxPerfectComboStat" );
                    m_GameRoomStatRlt._LabMasterPerfect = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/MasterPerfectStat" );
                    m_GameRoomStatRlt._LabGameScore = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/GameScore" );
                    m_GameRoomStatRlt._LabGameScoreppercent = NGUITools.FindChildComponent<UILabel>( m_ObjGameRoomStat, "StatValue/ScorePesent" );
                    m_GameRoomStatRlt._ObjGradeEffRoot = GetChildObject(m_ObjGameRoomStat.transform, "GradeEffRoot");
                }
            }
        }

        //按钮
        m_ObjButtonGroup = GetChildObject( m_UIObject.transform, "UIButtonGroup" );
        if ( null != m_ObjButtonGroup )
        {
            m_ObjMatchRoom = GetChildObject( m_ObjButtonGroup.transform, "MatchRoom" );
            if ( null != m_ObjMatchRoom )
            {
                // Label behind the MatchRoomCounter property. It stays null when the MatchRoom
                // button is missing.
                m_LabMatchRoomCounter = NGUITools.FindChildComponent<UILabel>( m_ObjMatchRoom, "RetrunMatchRoom/Label" );
            }

            m_ObjQuickStart = GetChildObject( m_ObjButtonGroup.transform, "QuickStart" );
            // The re-select button is a child of QuickStart. Hiding QuickStart with
            // VisQuickStartButton(false) therefore hides it too, whatever VisReSelMusicButton last
            // set.
            m_ObjReSelMusic = NGUITools.FindChild(m_ObjButtonGroup, "QuickStart/ReSelMusic");
        }

        //排名信息
        m_ObjRankInfo = GetChildObject( m_UIObject.transform, "InfoGroup/RankInfo" );
        if ( null != m_ObjRankInfo )
        {
            m_LabRank = NGUITools.FindChildComponent<UILabel>(m_ObjRankInfo, "Panel/Label");
            // The scale tween sits on "Panel", and TSRankGroup plays it.
            m_TSRankGroup = NGUITools.FindChildComponent<TweenScale>(m_ObjRankInfo, "Panel");
        }

        m_objMark = GetChildObject(m_UIObject.transform, "Mark");

        // Default state: online, offline, rank, match-room and quick-start are hidden, and the
        // share mark is shown. Callers must reveal the parts that apply.
        VisOnlineGroup(false);
        VisOfflineGroup(false);
        VisRankInfo(false);
        VisMark(true);
        VisMatchRoomButton( false );
        VisQuickStartButton( false );

        // Four head-icon slots per team, matching the four row slots so an index selects the same
        // player in both arrays.
        m_headIconWidgetA = new UserHeadIconWidget[4];
        m_headIconWidgetB = new UserHeadIconWidget[4];

        UICamera.TouchEffFlag = true;

        // Time.realtimeSinceStartup ignores Time.timeScale, so the recorded end time is wall-clock
        // time since startup.
        MatchRoom.Instance.MatchEndTime = Time.realtimeSinceStartup;
        
        // For an observer, the personal statistics page and the next button are hidden, because an
        // observer has no personal result to show.
        if (GUIBase.m_PlayerControl.IsObserver(GUIBase.m_PlayerControl.ControlPlayer.CharId))
        {
            if (null != m_ObjGameStat) 
            { 
                m_ObjGameStat.SetActive(false); 
            }
            if (null != m_objNextBtn)
            {
                m_objNextBtn.SetActive(false);
            }
        }

        // Called last, after every widget is cached and the default visibility is set, so calls
        // back into this screen find its references in place.
        PlayStatLogic.Instance.Begin();

        //确保战斗结算不会有聊天表情
        EventMgr.Instance.FireEvent(EEventType.PublicUI_CheckChatMsg, true);
    }

    /// <summary>
    /// Drops the cached references and releases the head-icon widgets. Any widget stored in the
    /// icon arrays or through SelfIconWidget is released here.
    /// </summary>
    public override void OnDestroyUI()
    {
        m_ObjInfoEffRoot = null;
        //信息
        m_ObjInfoGroup = null;
        m_TpInfoGroup = null;
        m_LabMusicName = null;
        m_LabMusicDiff = null;
        m_LabMusicLevel = null;

        //联网信息
        m_ObjOnlineGroup = null;
        m_ObjExpGroup = null;
        m_LabExp = null;
        m_ObjMoneyGroup = null;
        m_LabMoney = null;
        m_ObjCupGroup = null;
        m_LabCup = null;

        //离线信息
        m_ObjOfflineGroup = null;
        m_LabOfflineScore = null;

        //结果信息
        m_ObjResultGroup = null;
        m_TpResultGroup = null;
        m_CenterResult = null;
        m_GridResult = null;

        //--------------如果是团队模式设计到下面几个结果
        m_ObjGameStat = null;
        m_GameStatRlt = null;

        m_ObjGameRoomStat = null;
        m_GameRoomStatRlt = null;

        m_ObjGameRankA = null;
        m_GameRankRltA = null;
        m_ObjSelBackA = null;

        m_ObjGameRankB = null;
        m_GameRankRltB = null;
        m_ObjSelBackB = null;
        //------------------------------------

        //按钮
        m_ObjButtonGroup = null;
        m_ObjMatchRoom = null;
        m_LabMatchRoomCounter = null;
        m_ObjQuickStart = null;

        // Only the widget currently stored is released. Replacing it through the SelfIconWidget
        // setter does not release the previous one.
        if (null != m_SelfIconWidget)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_SelfIconWidget);
        }
        m_SelfIconWidget = null;
        // Goes through all four entries of each team, including slots that SetResultInfoA never
        // filled.
        if (null != m_headIconWidgetA)
        {
            for (int i = 0; i < m_headIconWidgetA.Length; ++i )
            {
                UserHeadIconWidget.ReleaseUserHeadIconWidget(m_headIconWidgetA[i]);
            }
        }
        m_headIconWidgetA = null;
        if (null != m_headIconWidgetB)
        {
            for (int i = 0; i < m_headIconWidgetB.Length; ++i)
            {
                UserHeadIconWidget.ReleaseUserHeadIconWidget(m_headIconWidgetB[i]);
            }
        }
        m_headIconWidgetB = null;

        //清除音乐，以免遗留在下一个界面继续播放
        MusicPlayerMgr.Instance.Create();
    }


    /// <summary>
    /// Looks up the table row for the play-stat music-info effect. When the row exists, it loads
    /// that effect with the given asset name and stores the returned id in
    /// PlayStatLogic.Instance.MusicInfoEffUId. It returns 0 on both paths.
    /// </summary>
    public override int OnPreLoadUI(string strAsset)
    {
        //音乐信息的挂载特效
        ParticleTabLine EffLine = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData( (int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_PLAYSTAT_MUSICINFO );
        if ( null != EffLine )
        {
            PlayStatLogic.Instance.MusicInfoEffUId = EffectTools.LoadAsset( EffLine.M_szPKGName, (EFFECT_ID)EffLine.M_wId, EffLine.M_szName, true, strAsset );
        }
        return 0;
    }

    /// <summary>
    /// Shows the public chat widget only while the CHAT UI is not open, so the two never appear
    /// together.
    /// </summary>
    public override void OnFocus(object obj)
    {
        if(GUIBase.m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
            PublicUIMgr.Instance.ShowChatWidget = false;
        else
            PublicUIMgr.Instance.ShowChatWidget = true;
    }


    //-------------------------------------------------------------------------------
    //按钮
    public void VisMatchRoomButton( bool bVis )
    {
        // Does nothing when the MatchRoom child was not found.
        if ( null == m_ObjMatchRoom )
        {
            return;
        }
        m_ObjMatchRoom.SetActive( bVis );
    }
    /// <summary>
    /// Reading returns string.Empty when the counter label is missing, and writing is then ignored.
    /// </summary>
    public string MatchRoomCounter
    {
        get
        {
            if ( null != m_LabMatchRoomCounter )
            {
                return m_LabMatchRoomCounter.text;
            }
            return string.Empty;
        }
        set
        {
            if ( null != m_LabMatchRoomCounter )
            {
                m_LabMatchRoomCounter.text = value;
            }
        }
    }
	public UIDotScrollBar DotScrollBar
	{
		get
		{
            return m_DotScrollBar;
		}
	}
    /// <summary>
    /// Because ReSelMusic is nested under QuickStart, this call also controls whether the re-select
    /// button can appear.
    /// </summary>
    public void VisQuickStartButton( bool bVis )
    {
        if ( null == m_ObjQuickStart )
        {
            return;
        }
        m_ObjQuickStart.SetActive( bVis );
    }
    public void VisReSelMusicButton(bool bVis)
    {
        // SetActive only changes the button itself. It shows only while QuickStart is also active.
        if (null == m_ObjReSelMusic)
        {
            return;
        }
        m_ObjReSelMusic.SetActive(bVis);
    }

    //-------------------------------------------------------------------------------
    public void TPInfoGroup( float fTime )
    {
        // Sets the tween length in seconds, then plays it forward from the start position set in
        // OnInitMainUI. For example, 0.5 slides the group in over half a second.
        if ( null == m_TpInfoGroup )
        {
            return;
        }
        m_TpInfoGroup.duration = fTime;
        m_TpInfoGroup.Play(true);
    }
    public void TPResultGroup( float fTime )
    {
        // Same as TPInfoGroup but for the result panel. Does nothing if the panel has no
        // TweenPosition.
        if ( null == m_TpResultGroup )
        {
            return;
        }
        m_TpResultGroup.duration = fTime;
        m_TpResultGroup.Play(true);
    }

    //音乐信息
    #region 设置音乐信息
    public void SetMusicInfo( string szMusicName, string szDiff, int iLevel )
    {
        // Each label is written only if found. The level gets the "LV" prefix, so level 12 shows
        // "LV12".
        if ( null != m_LabMusicName )
        {
            m_LabMusicName.text = szMusicName;
        }
        if (null != m_LabMusicDiff)
        {
            m_LabMusicDiff.text = szDiff;
        }
        if ( null != m_LabMusicLevel )
        {
            m_LabMusicLevel.text = "LV" + iLevel.ToString();
        }
    }

    #endregion

    //联网信息
    #region 设置联网奖励信息
    public void VisOnlineGroup( bool bVis )
    {
        // Controls the whole online reward block. The single rows inside it are hidden by
        // SetOnlineAwardInfo.
        if ( null == m_ObjOnlineGroup )
        {
            return;
        }
        m_ObjOnlineGroup.SetActive( bVis );
    }
    //设置信息
    public void SetOnlineAwardInfo( int iExp, int iMoney, int iCup, short sAppendCoupon, short sAppExp )
    {
        //经验
        if ( iExp <= 0 )
        {
            if ( null != m_ObjExpGroup )
            {
                m_ObjExpGroup.SetActive( false );
            }
        }
        else
        {
            if ( null != m_LabExp )
            {
                m_LabExp.text = "+" + iExp.ToString();

                // A bonus of 0 adds nothing, so exp 120 shows just "+120".
                if ( sAppExp != 0 )
                {
                    string preStr = sAppExp >= 0 ? "+" : "-";
                    // The short is widened to int before Math.Abs because Math.Abs(short) throws
                    // OverflowException for -32768. As an int the result is 32768.
                    m_LabExp.text = m_LabExp.text + "(" + preStr + Math.Abs((int)sAppExp).ToString() + ")";
                }
            }
        }

        //金钱（爱币）
        if ( iMoney <= 0 )
        {
            if ( null != m_ObjMoneyGroup )
            {
                m_ObjMoneyGroup.SetActive( false );
            }
        }
        else
        {
            if ( null != m_LabMoney )
            {
                m_LabMoney.text = "+" + iMoney.ToString();

                if ( sAppendCoupon != 0 )
                {
                    m_LabMoney.text = m_LabMoney.text + "(+" + sAppendCoupon.ToString() + ")";
                }
            }
        }

        //杯数
        if ( iCup <= 0 )
        {
            if ( null != m_ObjCupGroup )
            {
                m_ObjCupGroup.SetActive( false );
            }
        }
        else
        {
            if ( null != m_LabCup )
            {
                m_LabCup.text = iCup.ToString();
            }
        }
    }

    #endregion

    //离线信息
    #region 设置离线奖励信息
    public void VisOfflineGroup( bool bVis )
    {
        // Offline and online groups are both hidden in OnInitMainUI, and callers show whichever
        // applies.
        if ( null == m_ObjOfflineGroup )
        {
            return;
        }
        m_ObjOfflineGroup.SetActive( bVis );
    }
    public void SetOfflineAwardInfo( int iOfflineScore )
    {
        // Unlike the online rows, a non-positive offline score hides the whole offline group. A
        // score of 50 shows "+50".
        if ( iOfflineScore <= 0 )
        {
            VisOfflineGroup( false );
        }
        else
        {
            if ( null != m_LabOfflineScore )
            {
                m_LabOfflineScore.text = "+" + iOfflineScore.ToString();
            }
        }
    }

    #endregion

    //排名信息
    #region 排名信息
    public void VisRankInfo( bool bVis )
    {
        if ( null == m_ObjRankInfo )
        {
            return;
        }
        m_ObjRankInfo.SetActive( bVis );
    }
    public void TSRankGroup()
    {
        // Plays the rank panel's scale tween forward. Does nothing if "Panel" has no TweenScale.
        if ( null == m_TSRankGroup )
        {
            return;
        }
        m_TSRankGroup.Play( true );
    }
    public void SetRank( int iRank )
    {
        // A rank of 0 or below leaves the label's current text unchanged. Rank 3 shows "No.3".
        if ( iRank <= 0 || null == m_LabRank )
        {
            return;
        }
        m_LabRank.text = "No." + iRank.ToString();
    }

    #endregion

    //专用数据
    //特效
    public Transform MusicInfoEffRoot
    {
        // Returns null when InfoEffRoot was not found, so callers attaching the effect must check.
        get
        {
            if ( null != m_ObjInfoEffRoot )
            {
                return m_ObjInfoEffRoot.transform;
            }
            return null;
        }
    }

    //游戏统计数据
    public GameStatRlt GameStatResult
    {
        get
        {
            // Callers fill the personal page through these references. It is null when the page
            // was not found.
            return m_GameStatRlt;
        }
    }

    //游戏统计数据
    public GameStatRlt GameRoomStatResult
    {
        get
        {
            // Null when GameResult3 was not found. Only the stat, percent and grade-effect fields
            // are set.
            return m_GameRoomStatRlt;
        }
    }

    //个人头像
    public UserHeadIconWidget SelfIconWidget
    {
        get
        {
            // The screen takes charge of the stored widget: OnDestroyUI releases it.
            return m_SelfIconWidget;
        }
        set
        {
            m_SelfIconWidget = value;
        }
    }

    //分享分数框
    public void VisMark(bool bVis)
    {
        // Shown by default in OnInitMainUI, unlike the other optional groups.
        if (null == m_objMark)
        {
            return;
        }
        m_objMark.SetActive(bVis);
    }
    public UICenterOnChild ResultCenter
    {
        get
        {
            // The same grid object as ResultGrid, holding the four result pages.
            return m_CenterResult;
        }
    }
    public UIGrid ResultGrid
    {
        get
        {
            return m_GridResult;
        }
    }

    //等级排名图集名获得
    string GetGradeSpriteName( EScoreRank eGrade )
    {
        string szGradeSpriteName = string.Empty;
        switch ( eGrade )
        {
            case EScoreRank.EScoreRank_SSS:
                {
                    szGradeSpriteName = "Rank_SSS";
                }
                break;
            case EScoreRank.EScoreRank_SS:
                {
                    szGradeSpriteName = "Rank_SS";
                }
                break;
            case EScoreRank.EScoreRank_S:
                {
                    szGradeSpriteName = "Rank_S";
                }
                break;
            case EScoreRank.EScoreRank_A:
                {
                    szGradeSpriteName = "Rank_A";
                }
                break;
            case EScoreRank.EScoreRank_B:
                {
                    szGradeSpriteName = "Rank_B";
                }
                break;
            case EScoreRank.EScoreRank_C:
                {
                    szGradeSpriteName = "Rank_C";
                }
                break;
        }
        return szGradeSpriteName;
    }

    //游戏内玩家排行图集名获得
    public string GetRankSpriteName(int iRank)
    {
        // Sprite names follow the same "No." + rank format as the rank label, so rank 2 gives
        // "No.2".
        string szRankSpriteName = "No." + iRank.ToString();
        return szRankSpriteName;
    }

    //玩家名次转换为位置下标
    public int GetIndexByRank( int iRank, GameRankRlt[] rankRltGroup )
    {
        // Turns a 1-based rank into a row slot. A null group returns 0.
        if ( null == rankRltGroup )
        {
            return 0;
        }

        //转换为下标模式
        //例如名次为1的下标是0
        int iIndex = iRank - 1;
        if ( GUIBase.m_MusicDemoMain.DanceMode == EDanceMode.DANCE_MODE_LOVERS_DYNAMIC ||
            GUIBase.m_MusicDemoMain.DanceMode == EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL )
        {
            //夫妻模式为名次减1再乘2
            //例如名次为1的下标是0和1
            //             名次为2的下标是2和3
            iIndex *= 2;
            // In the lovers modes, a doubled index past the array or a null slot returns 0. For
            // example, rank 3 doubles to 4, and with four slots it maps to slot 0.
            if ( iIndex >= rankRltGroup.Length || null == rankRltGroup[iIndex] )
            {
                return 0;
            }

            //如果这个位置已经有人设置过了
            //那么往下顺一位
            if ( rankRltGroup[iIndex]._bIsSet )
            {
                iIndex++;
            }
        }
        return iIndex;
    }
    public GameRankRlt GetResultInfoA( int iIndex )
    {
        // Returns null when team A's rows were never created or the index is outside 0 to 3.
        if ( null == m_GameRankRltA || iIndex < 0 || iIndex >= m_GameRankRltA.Length )
        {
            return null;
        }
        return m_GameRankRltA[iIndex];
    }

    //设置结果信息
    public void SetResultInfoA( MusicDemoMain.DancePlayerData PlayerData )
    {
        // Does nothing unless a controlled player exists, the data has mark info and a non-zero
        // CharId, the screen is created, and team A's rows exist.
        if ( null == GUIBase.m_PlayerControl || null == GUIBase.m_PlayerControl.ControlPlayer ||
            null == PlayerData || null == PlayerData.MarkInfo ||
            0 == PlayerData.CharId || false == IsCreate() || null == m_GameRankRltA )
        {
            return;
        }

        int iIndex = GetIndexByRank( PlayerData.MarkInfo.Rank, m_GameRankRltA );
        // Rejects slots outside the four rows, such as rank 0 (index -1) or rank 5 in normal modes
        // (index 4).
        if ( iIndex < 0 || iIndex >= 4 || null == m_GameRankRltA[iIndex] )
        {
            return;
        }
        // Marked before the widgets are filled. In the lovers modes, the next player with the same
        // rank then gets the following slot.
        m_GameRankRltA[iIndex]._bIsSet = true;

        //主体
        if ( null != m_GameRankRltA[iIndex]._ObjMain )
        {
            m_GameRankRltA[iIndex]._ObjMain.SetActive( true );
        }

        //排名
        if ( null != m_GameRankRltA[iIndex]._SprRank )
        {
            m_GameRankRltA[iIndex]._SprRank.spriteName = GetRankSpriteName(PlayerData.MarkInfo.Rank);
            // MakePixelPerfect sizes the rank sprite from the sprite just assigned.
            m_GameRankRltA[iIndex]._SprRank.MakePixelPerfect();
        }

        //评级
        if ( null != m_GameRankRltA[iIndex]._SprGrade )
        {
            m_GameRankRltA[iIndex]._SprGrade.spriteName = GetGradeSpriteName((EScoreRank)PlayerData.MarkInfo.Grade);
            // The grade sprite's local scale is set to the width and height of its atlas sprite's
            // inner rect. For example, a 64×32 inner rect gives scale (64, 32, 1).
            m_GameRankRltA[iIndex]._SprGrade.transform.localScale = new Vector3(m_GameRankRltA[iIndex]._SprGrade.sprite.inner.width,
                m_GameRankRltA[iIndex]._SprGrade.sprite.inner.height, 1);
        }

        //选项背景
        if ( null != m_ObjSelBackA )
        {
            // Only the locally controlled player's row gets the highlight. Turning it off and on
            // again reruns OnDisable and OnEnable on its components. It is then moved under that
            // row at local origin so it follows the row.
            if ( PlayerData.CharId == GUIBase.m_PlayerControl.ControlPlayer.CharId )
            {
                m_ObjSelBackA.SetActive( false );
                m_ObjSelBackA.SetActive( true );
                m_ObjSelBackA.transform.parent = m_GameRankRltA[iIndex]._ObjMain.transform;
                m_ObjSelBackA.transform.localPosition = Vector3.zero;
            }
        }
        //头像
        if ( null != m_GameRankRltA[iIndex]._TexIcon )
        {
            // The slot's previous widget is handed in, and the returned widget is stored back at
            // the same index so OnDestroyUI releases the one in use.
            m_headIconWidgetA[iIndex] = UserHeadIconWidget.ChangeUserHeadIconWidget(m_headIconWidgetA[iIndex], 
                PlayerData.IconPerfabId, 
                m_GameRankRltA[iIndex]._TexIcon);
        }

        //昵称
        if ( null != m_GameRankRltA[iIndex]._LabName )
        {
            m_GameRankRltA[iIndex]._LabName.text = PlayerData.MarkInfo.Name;
            // The name text and outline colors both come from the data loader and depend on the
            // player's sex.
            m_GameRankRltA[iIndex]._LabName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor( PlayerData.Sex );
            m_GameRankRltA[iIndex]._LabName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor( PlayerData.Sex );
        }

        //分数
        if ( null != m_GameRankRltA[iIndex]._LabScore )
        {
            m_GameRankRltA[iIndex]._LabScore.text = PlayerData.MarkInfo.Mark.ToString();
        }

        //城市
        if ( null != m_GameRankRltA[iIndex]._LabCity )
        {
            // The city label shows the location followed by the distance string built from the
            // player's id, location and coordinates.
            m_GameRankRltA[iIndex]._LabCity.text = PlayerData.MarkInfo.Location + MathUtility.CalculateDistanceString(PlayerData.CharId, true, PlayerData.MarkInfo.Location, PlayerData.MarkInfo.Latitude, PlayerData.MarkInfo.Longitude);
        }

        //添加好友按钮
        if ( false == OfflinePlay.Offline && null != m_GameRankRltA[iIndex]._ObjAddFriend &&
            PlayerData.MarkInfo.Name != GUIBase.m_PlayerControl.ControlPlayer.PlayerName &&
            false == FriendLogicMain.Instance.HaveThisFriend( PlayerData.CharId ) )
        {
            m_GameRankRltA[iIndex]._ObjAddFriend.SetActive( true );
            StatusUIButtonEvent SUBEvent = m_GameRankRltA[iIndex]._ObjAddFriend.GetComponent<StatusUIButtonEvent>();
            if ( null != SUBEvent )
            {
                SUBEvent.CharId = PlayerData.CharId;
            }
        }

        //钻石会员相关
        if (null != m_GameRankRltA[iIndex]._vipHead)
        {
            // The VIP head and name decorations are reset from ids looked up in the player's base
            // info, one for each resource style.
            m_GameRankRltA[iIndex]._vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(PlayerData.MarkInfo.PlayerBaseInfo, EVipResStyle.Head));
        }
        if (null != m_GameRankRltA[iIndex]._vipName)
        {
            m_GameRankRltA[iIndex]._vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(PlayerData.MarkInfo.PlayerBaseInfo, EVipResStyle.Name));
        }
        //称号相关
        if (null != m_GameRankRltA[iIndex]._PlayerTitle)
        {
            // The title widget is refreshed from the same base info used for the VIP decorations.
            m_GameRankRltA[iIndex]._PlayerTitle.ResetInfo(PlayerData.MarkInfo.PlayerBaseInfo);
        }
    }

    //设置结果信息
    public void SetResultInfoB( MusicDemoMain.DancePlayerData PlayerData )
    {
        // Same guard as SetResultInfoA, checked against team B's rows.
        if ( null == GUIBase.m_PlayerControl || null == GUIBase.m_PlayerControl.ControlPlayer ||
            null == PlayerData || null == PlayerData.MarkInfo ||
            0 == PlayerData.CharId || false == IsCreate() || null == m_GameRankRltB )
        {
            return;
        }

        // Slot choice, bounds check and set flag work as in SetResultInfoA. Team B rows show combo
        // counts instead of name, score and city.
        int iIndex = GetIndexByRank( PlayerData.MarkInfo.Rank, m_GameRankRltB );
        if ( iIndex < 0 || iIndex >= 4 || null == m_GameRankRltB[iIndex] )
        {
            return;
        }
        // Set before filling, so a lovers-mode partner with the same rank gets the next slot in
        // team B.
        m_GameRankRltB[iIndex]._bIsSet = true;

        //主体
        if ( null != m_GameRankRltB[iIndex]._ObjMain )
        {
            m_GameRankRltB[iIndex]._ObjMain.SetActive( true );
        }

        //排名
        if ( null != m_GameRankRltB[iIndex]._SprRank )
        {
            m_GameRankRltB[iIndex]._SprRank.spriteName = GetRankSpriteName(PlayerData.MarkInfo.Rank);
            m_GameRankRltB[iIndex]._SprRank.MakePixelPerfect();
        }

        //评级
        if ( null != m_GameRankRltB[iIndex]._SprGrade )
        {
            m_GameRankRltB[iIndex]._SprGrade.spriteName = GetGradeSpriteName((EScoreRank)PlayerData.MarkInfo.Grade);
            m_GameRankRltB[iIndex]._SprGrade.transform.localScale = new Vector3(m_GameRankRltB[iIndex]._SprGrade.sprite.inner.width,
                m_GameRankRltB[iIndex]._SprGrade.sprite.inner.height, 1);
        }

        //选项背景
        if ( null != m_ObjSelBackB )
        {
            // The highlight is moved only for the controlled player's row, using team B's own
            // background object.
            if ( PlayerData.CharId == GUIBase.m_PlayerControl.ControlPlayer.CharId )
            {
                m_ObjSelBackB.SetActive( false );
                m_ObjSelBackB.SetActive( true );
                m_ObjSelBackB.transform.parent = m_GameRankRltB[iIndex]._ObjMain.transform;
                m_ObjSelBackB.transform.localPosition = Vector3.zero;
            }
        }
        //头像
        if ( null != m_GameRankRltB[iIndex]._TexIcon )
        {
            // Stored back at the same index so OnDestroyUI releases the team B widget currently in
            // use.
            m_headIconWidgetB[iIndex] = UserHeadIconWidget.ChangeUserHeadIconWidget(m_headIconWidgetB[iIndex], 
                PlayerData.IconPerfabId,
                m_GameRankRltB[iIndex]._TexIcon);
        }

        //添加好友按钮
        if (false == OfflinePlay.Offline && null != m_GameRankRltB[iIndex]._ObjAddFriend &&
            PlayerData.MarkInfo.Name != GUIBase.m_PlayerControl.ControlPlayer.PlayerName &&
            false == FriendLogicMain.Instance.HaveThisFriend( PlayerData.CharId ) )
        {
            m_GameRankRltB[iIndex]._ObjAddFriend.SetActive( true );
            StatusUIButtonEvent SUBEvent = m_GameRankRltB[iIndex]._ObjAddFriend.GetComponent<StatusUIButtonEvent>();
            if ( null != SUBEvent )
            {
                SUBEvent.CharId = PlayerData.CharId;
            }
        }

        //钻石会员相关
        if (null != m_GameRankRltB[iIndex]._vipHead)
        {
            m_GameRankRltB[iIndex]._vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(PlayerData.MarkInfo.PlayerBaseInfo, EVipResStyle.Head));
        }
        if (null != m_GameRankRltB[iIndex]._vipName)
        {
            m_GameRankRltB[iIndex]._vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(PlayerData.MarkInfo.PlayerBaseInfo, EVipResStyle.Name));
        }
        //称号相关
        if ( null != m_GameRankRltB[iIndex]._PlayerTitle )
        {
            m_GameRankRltB[iIndex]._PlayerTitle.ResetInfo( PlayerData.MarkInfo.PlayerBaseInfo );
        }

        //连击
        if ( null != m_GameRankRltB[iIndex]._LabCombo )
        {
            // Shows the player's maximum combo as a plain number.
            m_GameRankRltB[iIndex]._LabCombo.text = PlayerData.MarkInfo.MaxCombo.ToString();
        }

        //完美连击
        if ( null != m_GameRankRltB[iIndex]._LabPerfectCombo )
        {
            // Shows the maximum perfect combo. Both combo labels exist only on team B rows.
            m_GameRankRltB[iIndex]._LabPerfectCombo.text = PlayerData.MarkInfo.MaxPerfectCombo.ToString();
        }
    }
}
