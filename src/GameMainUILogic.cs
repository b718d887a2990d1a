/*
 * Main game screen behaviour. Start finds DynamicUI and PlayerControl on /CommonScript/GameLogic
 * and plays the rest animation, and Update replays it after a random 15–20 s interval. Every tenth
 * frame Update also refreshes the timed-activity countdown on the main UI. The static
 * EnterGameMainScene handles the move into the main scene, handing a newly created character to
 * the tutorial when it starts.
 */
using UnityEngine;

/// <summary>
/// 主游戏界面事件处理类
/// </summary>
public class GameMainUILogic : MonoBehaviour 
{
    /// <summary>
    /// 最大可装载功能项数量
    /// </summary>
    private const int              MAX_FUNC_COUNT = 5;
    /// <summary>
    /// 动态UI管理器
    /// </summary>
    private DynamicUI              m_DynamicUI = null;
    /// <summary>
    /// 动态创建的游戏主界面
    /// </summary>
    private GUIGameMain            m_GuiMameMain = null;
    /// <summary>
    /// Taken from the same object as DynamicUI. It stays null if that object is missing, and
    /// PlayRest then does nothing.
    /// </summary>
    private PlayerControl          m_PlayerControl = null;

    private UnityEngine.Vector3 m_PlayerScale;
    private UnityEngine.Vector3 m_PlayerPos;
    private UnityEngine.Quaternion m_PlayerRotation;

    /// <summary>
    /// 下一个播放动作的时间间隔
    /// </summary>
    private float m_intervalAni;
    /// <summary>
    /// Used with m_intervalAni: the rest animation replays once Time.time − m_fStartTime reaches
    /// the interval. Example: start 100 s, interval 17.3 s → replay at 117.3 s.
    /// </summary>
    private float m_fStartTime;

    private void Awark()
    {
   
    }

    void Start () 
    {
	    GameObject  objCommonScript = GameObject.Find( "/CommonScript/GameLogic" );
        if( null != objCommonScript )
        {
            m_DynamicUI = objCommonScript.GetComponent< DynamicUI >();
            m_PlayerControl = objCommonScript.GetComponent<PlayerControl>();
        }

        PlayRest();

	    // Unity's float Random.Range can return either end, so the interval lies in [15, 20]
	    // seconds.
	    m_intervalAni = UnityEngine.Random.Range( 15f, 20f );
	    m_fStartTime = Time.time;
    }

    void Update()
    {
        if (Time.time - m_fStartTime >= m_intervalAni)
        {
            m_intervalAni = UnityEngine.Random.Range(15f, 20f);
            m_fStartTime = Time.time;
            PlayRest();
        }

        //刷新限时活动活动时间倒计时显示
        if (Time.frameCount % 10 == 0)
        {
            // The countdown is polled every tenth frame rather than every frame. The start and end
            // times from TimeLimitLotteryActivityMgr are passed to GameMainUI.
            long startTime = 0;
            long endTime = 0;
            TimeLimitLotteryActivityMgr.Instance.GetActivityTime(out startTime, out endTime);
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.SetTimingActivityTime(startTime, endTime);
        }
    }

    void OnDisable()
    {
    }

    public void PlayRest()
    {
        if( null == m_PlayerControl || null == m_PlayerControl.ControlPlayer )
            return;

        // CanFlyUp is cleared before the animation plays. The cross-fade time comes from the
        // player itself.
        m_PlayerControl.ControlPlayer.CanFlyUp = false;
        m_PlayerControl.ControlPlayer.PlayAnimation( 3, 8, m_PlayerControl.ControlPlayer.GetCrossFadeTime() );
    }

    #region 界面载入相关
    /// <summary>
    /// 进入主场景载入主场景所需的资源
    /// </summary>
    public static void EnterGameMainScene()
    {
        // A new character's flags are cleared once. If the tutorial starts, the method returns
        // without creating the main UI or entering the stage.
        if ( CreatePlayerLogic.Instance.CreatedPlayer )
        {
            CreatePlayerLogic.Instance.CreatedPlayer = false;            
            ClientLogin.FirstLogin = false;

            // 供教学起步
            if(TutorialLogicMain.GetInstance().StartTutorial())
            {
                return;
            }
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI( GUIDefines.UI_ASSET_ID.GAMEMAIN, GUIBase.EUIShowType.Main );

        //直接要求刷新界面
        PublicUIMgr.Instance.FunReturn = null;
        // FunReturn is cleared first, and then the public UI parameters are set with the refresh
        // flag true.
        PublicUIMgr.Instance.SetPublicUIParam(null, null, true);
       
        // SELECTED_SEX 0 selects the Boy main stage index, and any other value selects Girl.
        EMainStageIndex mainStageIndex = (EMainStageIndex)((MusicDemoMain.SELECTED_SEX == 0) ? (int)EMainStageIndex.Boy : (int)EMainStageIndex.Girl);
        StageMgr.Instance.EnterStage(GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStage(), GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStageLightMap(),   new ParamData(new LoadStageParam(EStageType.Main, (int)mainStageIndex)));
    }
    #endregion

    public void OpenFriend()
    {
        FriendLogicMain.Instance.OpenFriendUI(EFriendUIPage.Friend);
    }

    //-->begin 长期活动显示感谢语
    public void ShowActiveMsg()
    {
        // The tip shows for 2 seconds, and clearing the flag keeps it from repeating.
        if(ActiveMgr.Instance.ShowActiveMsg)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACTIVE_AWARD_MSG, 2.0f);
            ActiveMgr.Instance.ShowActiveMsg = false;            
        }
    }
    //-->end
}
