/*
 * The level-mode main screen finds its labels, buttons and level detail panel, and sets which
 * buttons show from the invite-room state and the quick-start switch. It keeps the star and
 * quick-pass counts current every frame. The detail panel is filled from the current chapter on
 * init and again each time the show-level-detail event fires, until OnDestroyUI removes the
 * handler.
 */
using UnityEngine;

/// <summary>
/// 为闯关模式添加的UI
/// </summary>
public class GUIPassModeMain : GUIBase
{
    private UILabel txtTotalStars;
    private UILabel txtRemainQuickPassCount;
    private UISprite spCreateRoomFont;
    private GameObject objMatchRoomBtn;
    private GameObject objQuickPassBtn;

    private PassModeLevelDetail levelDetaiPanel;

    public GUIPassModeMain()
    {

    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Paired with the unregister in OnDestroyUI; without that unregister the destroyed UI's
        // handler would stay on the event.
        EventMgr.Instance.RegisterEvent(EEventType.PassMode_ShowLevelDetail, this.OnShowLevelDetail);

        txtTotalStars = NGUITools.FindChildComponent< UILabel >(this.m_UIObject, "MainUI/BaseInfo/Star/StarValue");
        txtRemainQuickPassCount = NGUITools.FindChildComponent< UILabel > ( this.m_UIObject,"MainUI/ButtonGroup/RushButton/LabelNum");
        objMatchRoomBtn = NGUITools.FindChild(m_UIObject, "MainUI/ButtonGroup/SearchButton");
        objQuickPassBtn = NGUITools.FindChild(m_UIObject, "MainUI/ButtonGroup/RushButton");
        spCreateRoomFont = NGUITools.FindChildComponent< UISprite > ( this.m_UIObject,"MainUI/ButtonGroup/CreateButton/Background");
        levelDetaiPanel = NGUITools.FindChildComponent< PassModeLevelDetail > ( this.m_UIObject, "MainUI/LevelInfo");
        // Read once here; a later change of the switch does not show until the UI is built again.
        bool isQuickGameOpen = PassModeMgr.Instance.IsPassModeQuickStartSwitchOpen;
        

        if (null != this.txtTotalStars)
        {
            this.txtTotalStars.text = PassModeMgr.Instance.TotalStarCount.ToString();
        }

        //戳那一下从房间点击过来.
        if (null != this.spCreateRoomFont)
        {
            // There are three cases. In an invite room the create button reads as continue and
            // both the match and quick-pass buttons hide. Otherwise, with quick start on it reads
            // as start and the match button hides; with quick start off it reads as create room
            // and the match button shows.
            if (MatchRoom.Instance.InInviteRoom)
            {
                this.spCreateRoomFont.spriteName = "BtnGoOn";
            }
            else
            {
                 this.spCreateRoomFont.spriteName =  isQuickGameOpen ? "BtnStart" : "BtnCreateRoom";
            }
        }

        if (null != this.objMatchRoomBtn)
        {
            this.objMatchRoomBtn.SetActive(!isQuickGameOpen && !MatchRoom.Instance.InInviteRoom);
        }
        
        if (null != this.objQuickPassBtn)
        {
            this.objQuickPassBtn.SetActive(!MatchRoom.Instance.InInviteRoom);
        }

        this.OnShowLevelDetail(null);
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.PassMode_ShowLevelDetail , this.OnShowLevelDetail);
    }

    public override void OnFocus(object obj)
    {
       
    }

    public override void Update()
    {
        // Refreshed every frame so that counts changed by server messages appear without an event.
        if (null != this.txtTotalStars)
        {
            this.txtTotalStars.text = PassModeMgr.Instance.TotalStarCount.ToString();
        }

        if (null != this.txtRemainQuickPassCount)
        {
            this.txtRemainQuickPassCount.text = PassModeMgr.Instance.RemainQuickPassCount.ToString();
        }
    }

    public override GUIBase.EBackgroundState showBackgroundState 
    {
        get
        {
            return EBackgroundState.Show;
        }
    }

    public bool ShowLevelDetaiPanel
    {
        get
        {
            // Returns false when the panel was not found, and the setter then does nothing.
            return (null == this.levelDetaiPanel) ? false : this.levelDetaiPanel.gameObject.activeInHierarchy;
        }
        set
        {
            if (null != this.levelDetaiPanel)
            {
                this.levelDetaiPanel.gameObject.SetActive(value);
            }
        }
    }

    private void OnShowLevelDetail(object param)
    {
        if (null != this.levelDetaiPanel)
        {
            // The event argument is ignored; the panel always shows the chapter currently held by
            // the level-mode manager.
            this.levelDetaiPanel.SetInfo(
                PassModeMgr.Instance.CollectCurrChapterInfo() );
        }
    }
}
