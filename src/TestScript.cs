/*
 * Development test hooks on a MonoBehaviour, each parameterless method firing one action directly.
 * They send run-state messages, create the UI chosen by uid, post the system message chosen by
 * mid, and drive the trade hall UI. Others work the ScreenLog or feed fake level-up and bag-expand
 * messages to their managers. The uid and mid fields are public, so the target UI and message can
 * be picked for each instance.
 */
using UnityEngine;
using ZenmeTec;
using GUIDefines;

public class TestScript : MonoBehaviour
{
    int n = 0;
    public UI_ASSET_ID uid = UI_ASSET_ID.PLAYSTAT;
	public MESSAGE_ID mid = MESSAGE_ID.ACTIVECODE_SUCCESS;

    bool bvis = true;
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

	public void Log()
	{
		Debug.LogError("TestScriptTestScriptTestScriptTestScriptTestScript"); 
	}

	//方法暂时做为OnPauseApp()被代码调用，哪位同学来下UI界面的时候可以注册guievent事件，可以实时返回UI界面的事件
	void OnPauseApp()
	{
		CSRunStateMsg msg = new CSRunStateMsg();
		// Reports the app as in the background; OnActiveApp sends the same message with the
		// foreground state.
		msg.State = (int)CSRunStateType.IN_BACKGROUND;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);

	}
	//方法暂时做为OnActiveApp()被代码调用，哪位同学来下UI界面的时候可以注册guievent事件，可以实时返回UI界面的事件
	void OnActiveApp()
	{
		CSRunStateMsg msg = new CSRunStateMsg();
		msg.State = (int)CSRunStateType.IN_FORENT;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}
	
	//创建UI界面，具体可以参阅GUIDefines.UI_ASSET_ID枚举类型，里面定义了所有的UI界面
	void OnCreateUI()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(uid,GUIBase.EUIShowType.PopMain);
	}

	//添加系统日志栏提示信息，具体可以参阅MESSAGE_ID枚举类型，里面定义了所有的系统消息
	void OnAddSysInfo()
	{
		MessageBox.Instance.CreateTipIdBox(mid);
	}

	void OnObserverMusic()
	{
		GlobalScriptInstanceMgr.Instance._MusicMain.CheckMusicDownloadOk("");
	}

	//摇一摇
	void TradShake()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.TrdtMainUI.Shake(new UnityEngine.Vector3(0.01f,0.01f, 0), 0.5f);
	}

	//交易大厅主UI向上移动
	void MoveTradMainUp()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.TrdtMainUI.MoveMainUI(true,0);
	}

	//交易大厅主UI向下移动
	void MoveTradMainDown()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.TrdtMainUI.MoveMainUI(false,2);
	}

    void Visiable()
    {
        // bvis starts true, so the first call hides the log panel and the next call shows it
        // again.
        bvis = !bvis;
        ScreenLog.Instance.Visiable(bvis);
    }

    void repositionNow()
    {
        ScreenLog.Instance.Reposition();
    }

    void ClearLog()
    {
        ScreenLog.Instance.Clear();
    }

    void Addlog()
    {
        ScreenLog.Instance.AddLog("dasdasdasdasdasdasdasd");
    }

    void OnDownloadOK()
    {
        GlobalScriptInstanceMgr.Instance._MusicMain.CheckMusicDownloadOk(null);
    }
    void PlayMusic()
    {
    }

    void Offline()
    {
        OfflinePlay.Offline = true;
    }

    void OnAddPopLev()
    {
        SCPopularityLevelUpMsg msg = new SCPopularityLevelUpMsg();
        // Fakes a popularity level rise from 1 to 3 through the same path a server message takes.
        // AddLev and AddVipLev do the same for plain level (1 to 3) and VIP level (1 to 4).
        msg.CurrentLevel = 3;
        msg.SourceLevel = 1;

        LevUpWithUIMgr.Instance.AddItem(ELevKind.PopularLev, msg);
    }

    void AddLev()
    {
        SCLevelUpMsg msg = new SCLevelUpMsg();
        msg.CurrentLevel = 3;
        msg.SourceLevel = 1;

        LevUpWithUIMgr.Instance.AddItem(ELevKind.Lev, msg);
    }

    void AddVipLev()
    {
        SCVipLevelUpMsg msg = new SCVipLevelUpMsg();
        msg.SourceLevel = 1;
        msg.CurrentLevel = 4;
        LevUpWithUIMgr.Instance.AddItem(ELevKind.VipLvl, msg);
    }

    void bagcount()
    {
        SCExpandBagResultMsg msg = new SCExpandBagResultMsg();
        // Feeds a fake bag-expand result with a bag count of 400 straight into Wardrobe.
        msg.BagCount = 400;
        Wardrobe.Instance.RecvExpandBag(msg);
    }
}
