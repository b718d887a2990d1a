/*
 * Drives a player's profile card screen and three child widgets on it. GUIBusinessCard finds its
 * sub panel, editor and gift panel under fixed paths at init. Through the EditMode and Show*
 * setters it keeps one of these panels, with its background collider, in front, and on saving it
 * sends only the edited fields. GroupCloseFriendLoverWidget and GroupPhotoWidget query data for a
 * character only when the character changes and the widget is visible, then fill a fixed number of
 * avatar or thumbnail slots from event replies. Each slot keeps its previous head icon widget
 * until the new texture has been shown. GroupCompetionWidget turns match totals and wins into
 * two-decimal percentage labels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;


/// <summary>
/// 个人名片GUI
/// </summary>

#region GUIBusinessCard                     // 个人名片GUI;
public class GUIBusinessCard : GUIBase
{
    #region MainUI Param                    // 可见UI界面;
    #region PlayerBodyPanel Param           // 可见UI界面;
    /// <summary>
    /// Component under MainUI/PlayerBodyPanel; setBusinessCardInfo passes every card it receives to
    /// it, whatever panel is in front.
    /// </summary>
    private BusinessCardInfoDetail detailInfo;   	        // 名片信息;
    #endregion

    #region InfoPanel Param                 // 可见UI界面;
    /// <summary>
    /// Read-only sub panel; EditBusinessCard seeds the editor from the card this panel currently
    /// holds.
    /// </summary>
    private BusinessCardPanel panel;    	// 名片面板;

    #region edit panel
    private PresentDetailPanel presentPanel;	// 礼物详情面板;
    private BusinessCardEditor editor;	        // 名片编辑器;
    #endregion

    /// <summary>
    /// Root of the gift panel; ShowPresentPanel toggles this object rather than presentPanel
    /// itself.
    /// </summary>
    private GameObject presentPanelObj;	// 个人名片赠送礼物界面

    /// <summary>
    /// Background objects, one per panel (sub, editor, gift); each Show* setter toggles its own
    /// collider with its panel and, when showing, deactivates the other two.
    /// </summary>
    private GameObject panelCollider;
    private GameObject editorPanelCollider;
    private GameObject presentPanelCollider;
    #endregion

    /// <summary>
    /// Title sprite of the gift panel, switched between two sprite names by
    /// OnShowPresentListPanelTip.
    /// </summary>
    private UISprite sppresentPanelTip;
    #endregion

    /// <summary>
    /// Returned by showBackgroundPos; set once at the end of OnInitMainUI.
    /// </summary>
    private Vector3 vShowBackgroundPos = Vector3.zero;
    /// <summary>
    /// While true, EditBusinessCardDone only shows a wait tip and saves nothing; only OnInitMainUI
    /// and the isHeadIconIdChange setter clear it.
    /// </summary>
    private bool bHeadIconIdChange = false;	//头像id是否发生改变
    /// <summary>
    /// Set by EditBusinessCardDone and cleared whenever EditMode is set to false, so it is true
    /// only between a save and leaving edit mode.
    /// </summary>
    private bool bDoneByPlayer = false;		//通过点击完成按钮, 用来决定点击关闭是关闭编辑界面 or 个人名片界面
    #region Internal Methods

    /// <summary>
    /// 初始化界面元素;
    /// </summary>
    /// <param name="AssetData"></param>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Both flags live on this instance, so they are reset here on every open rather than
        // carried over from a previous showing.
        bHeadIconIdChange = false; //每次打开个人名片界面, 初始化为false
        bDoneByPlayer = false; //每次打开个人名片界面, 初始重置为编辑界面的状态

        GameObject go = null;

        #region edit panel
        // Each child root is activated if it is inactive, putting it in a known active state; the
        // Show* setters further down then decide what is finally visible.
        go = NGUITools.FindChild(m_UIObject, "MainUI/InfoPanel/EditPannel/Table");
        if (null != go && !go.activeInHierarchy)
        {
            go.SetActive(true);
        }
        this.editor = NGUITools.FindChildComponent<BusinessCardEditor>(m_UIObject, "MainUI/InfoPanel/EditPannel/Table");
        editorPanelCollider = NGUITools.FindChild(m_UIObject, "MainUI/InfoPanel/Back/EditPanelBack");
        if (null != editor)
        {
            // The head icon picker starts closed each time the card opens.
            this.editor.showHeadIconPicker = false;
        }
        // panelCollider and presentPanelCollider are still null here, so only the editor and its
        // own collider are hidden; their null checks in the setter make this early call harmless.
        ShowEditorPanel = false;
        #endregion

        go = NGUITools.FindChild(m_UIObject, "MainUI/InfoPanel/SubPanel/Table");
        if (null != go && !go.activeInHierarchy)
        {
            go.SetActive(true);
        }
        this.panel = NGUITools.FindChildComponent<BusinessCardPanel>(m_UIObject, "MainUI/InfoPanel/SubPanel/Table");
        panelCollider = NGUITools.FindChild(m_UIObject, "MainUI/InfoPanel/Back/SubPanelBack");
        // Runs after the editor is hidden, so the sub panel and its collider end up in front;
        // together with the line that hides the gift panel, the card opens on the sub panel.
        ShowSubPanel = true;

        go = NGUITools.FindChild(m_UIObject, "MainUI/InfoPanel/PresentPanel/PresentDetailPanel");
        if (null != go && !go.activeInHierarchy)
        {
            go.SetActive(true);
        }
        this.presentPanel = NGUITools.FindChildComponent<PresentDetailPanel>(m_UIObject, "MainUI/InfoPanel/PresentPanel/PresentDetailPanel");
        presentPanelObj = NGUITools.FindChild(m_UIObject, "MainUI/InfoPanel/PresentPanel");
        presentPanelCollider = NGUITools.FindChild(m_UIObject, "MainUI/InfoPanel/Back/PresentBack");
        this.sppresentPanelTip = NGUITools.FindChildComponent<UISprite>(m_UIObject, "MainUI/InfoPanel/PresentPanel/Title/TitleTip");
        ShowPresentPanel = false;

        go = NGUITools.FindChild(m_UIObject, "MainUI/PlayerBodyPanel");
        if (null != go && !go.activeInHierarchy)
        {
            go.SetActive(true);
        }
        this.detailInfo = NGUITools.FindChildComponent<BusinessCardInfoDetail>(m_UIObject, "MainUI/PlayerBodyPanel");

        // Notifies the manager only after all child components are looked up, so anything it
        // triggers can already reach panel, editor and detailInfo.
        BusinessCardMgr.Instance.OnUIInit();

		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo_ShowPresentListPanel, new HandleEvent(this.OnShowPresentListPanel));
		EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo_ShowPresentListPanelTip, new HandleEvent(this.OnShowPresentListPanelTip));

        vShowBackgroundPos = new Vector3(0, 0, 1500f);
    }

    /// <summary>
    /// 销毁界面;
    /// </summary>
    public override void OnDestroyUI()
    {
		// Unregisters the same two handlers registered in OnInitMainUI, with matching event types
		// and methods.
		EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo_ShowPresentListPanel, new HandleEvent(this.OnShowPresentListPanel));
		EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo_ShowPresentListPanelTip, new HandleEvent(this.OnShowPresentListPanelTip));

        BusinessCardMgr.Instance.OnUIClose();

        // Asks for unused assets to be unloaded once the card is closed.
        GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
    }
	
	public override void OnFocus(object obj)
	{
		// Public chat widget is hidden while the CHAT UI is open and shown otherwise, re-evaluated
		// every time this UI gains focus.
		if (GUIBase.m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
		{
			PublicUIMgr.Instance.ShowChatWidget = false;
		}
		else
		{
			PublicUIMgr.Instance.ShowChatWidget = true;
		}
	}
    #endregion

    #region Background Override Methods
    /// <summary>
    /// GUI背景显示状态;
    /// </summary>
    public override EBackgroundState showBackgroundState
    {
        get
        {
            return EBackgroundState.Show;
        }
    }

    /// <summary>
    /// GUI背景运行时位置;
    /// </summary>
    public override Vector3 showBackgroundPos
    {
        get
        {
            return vShowBackgroundPos;
        }
    }
    #endregion

    #region Business Card Method

	/// <summary>
	/// Pushes a card to both the sub panel and the body detail view; returns without doing anything
	/// if either component was not found.
	/// </summary>
	public void setBusinessCardInfo(BusinessCardInfo info)
    {

        if (null == panel || null == detailInfo)
            return;

		// In edit mode the sub panel is not forced in front, so incoming data does not cover the
		// editor; the data is still applied below.
		if(!EditMode)
		{
        	ShowSubPanel = true;
		}

        panel.setBusinessCardInfo(info);
        detailInfo.ShowDetail(info);
    }

    /// <summary>
    /// Enters edit mode (editor in front, other panels hidden) and fills the editor from the card
    /// shown on the sub panel, not from the player's own stored card.
    /// </summary>
    public void EditBusinessCard()
    {

        if (null == panel || null == editor)
            return;

        EditMode = true;

        editor.InitBusinessCardInfo(panel.BusinessCardInfo);
    }

    /// <summary>
    /// Saves the editor's values, comparing each one to the player's own stored card so only
    /// changed fields carry a real value.
    /// </summary>
    public void EditBusinessCardDone()
    {
        if (null == editor)
        {
            return;
        }

        // A previous head icon change is still pending; a second save is refused with a tip shown
        // for 2.0 seconds.
        if (true == isHeadIconIdChange)
        {//头像id发生变化, 显示等待提示
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.SAVEING_HEAD_ICON_WAIT_TIP, 2.0f);
            return;
        }

        bDoneByPlayer = true;

        //do update
        BusinessCardInfo currentInfo = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;

        // Unchanged fields are sent as null (strings), 255 (ConstellationId) or int.MaxValue
        // (Height, Weight). Example: editor Height 170 and stored Height 170 give int.MaxValue;
        // editor Height 172 gives 172.
        string Birthday = editor.Birthday == currentInfo.Birthday ? null : editor.Birthday;
        byte ConstellationId = editor.ConstellationId == currentInfo.ConstellationId ? (byte)255 : editor.ConstellationId;

        string MoodMessage = editor.MoodMessage == currentInfo.MoodMessage ? null : editor.MoodMessage;
        string MoodMessageByVoice = editor.VoiceMessage == currentInfo.MoodMessageByVoice ? null : editor.VoiceMessage;
        int Height = editor.Height == currentInfo.Height ? int.MaxValue : editor.Height;
        int Weight = editor.Weight == currentInfo.Weight ? int.MaxValue : editor.Weight;
        
        // The first argument is always null; KeepSecret is passed negated, and TagID is passed
        // as-is whether or not it changed.
        BusinessCardMgr.Instance.SendSaveBusinessCardInfoMsg(null, Birthday, ConstellationId, MoodMessage, MoodMessageByVoice, Height, Weight, !editor.KeepSecret, editor.TagID);

        // A head icon change is not part of the save message; instead the upload events are fired
        // and the pending flag blocks further saves.
        if (editor.HeadIconId != currentInfo.HeadIconId)
        {//头像id发生了变化
            isHeadIconIdChange = true;
            EventMgr.Instance.FireEvent(EEventType.PhotoPick_DoUploadHeadIcon, true);

            // The photo upload event fires only while the album has not reached its maximum count.
            if (!PhotoAlbumMgr.Instance.selfReachMaxCount)
            {//如果未超过最大数量，则保存上次的选择
                EventMgr.Instance.FireEvent(EEventType.PhotoPick_DoUploadPhoto, true);
            }
        }
    }
    #endregion

    /// <summary>
    /// Pending head icon upload flag; the setter has no side effects beyond storing the value.
    /// </summary>
    public bool isHeadIconIdChange
    {
        set
        {
            bHeadIconIdChange = value;
        }
        get
        {
            return bHeadIconIdChange;
        }
    }

    /// <summary>
    /// Read-only view of bDoneByPlayer.
    /// </summary>
    public bool isDoneByPlayer
    {
        get
        {
            return this.bDoneByPlayer;
        }
    }

    #region mutex ui element show setting---
    /// <summary>
    /// Setting true brings the editor and its collider to the front and hides the sub panel; false
    /// restores the sub panel. Either way the gift panel is hidden. Nothing changes if the panel or
    /// editor is missing.
    /// </summary>
    public bool EditMode
    {
        set
        {
            // Checking gameObject as well as the component guards against a component whose object
            // has been destroyed.
            if (null == this.panel || null == this.editor
                || null == this.panel.gameObject
                || null == this.editor.gameObject)
                return;

            ShowEditorPanel = value;
            ShowSubPanel = !value;
            ShowPresentPanel = false;

			// Leaving edit mode, by any route, forgets that the player pressed done.
			if(!value)
			{
				bDoneByPlayer = false;
			}
        }
        // Edit mode is not stored; it is read from whether the editor is active in the hierarchy,
        // so a hidden parent also reports false.
        get
        {
            if (null == this.editor || null == this.editor.gameObject)
                return false;

            return this.editor.gameObject.activeInHierarchy;
        }
    }

    /// <summary>
    /// Write-only; showing the sub panel turns off the editor and gift colliders, but hiding it
    /// leaves those colliders as they are.
    /// </summary>
    public bool ShowSubPanel
    {
        set
        {
            if (value)
            {
                if (null != editorPanelCollider)
                {
                    editorPanelCollider.SetActive(false);
                }
                if (null != presentPanelCollider)
                {
                    presentPanelCollider.SetActive(false);
                }
            }

            if (null != panelCollider)
            {
                panelCollider.SetActive(value);
            }

            if (null != panel)
            {
                panel.gameObject.SetActive(value);
            }
        }
    }

    /// <summary>
    /// Write-only; showing turns off the sub and editor colliders and fires ShowPresentSimpleTip.
    /// Hiding touches only the gift panel's own objects and fires nothing.
    /// </summary>
    public bool ShowPresentPanel
    {
        set
        {
            if (value)
            {
                if (null != panelCollider)
                {
                    panelCollider.SetActive(false);
                }
                if (null != editorPanelCollider)
                {
                    editorPanelCollider.SetActive(false);
                }
            }

            if (null != presentPanelCollider)
            {
                presentPanelCollider.SetActive(value);
            }

            if (null != presentPanelObj)
            {
                presentPanelObj.SetActive(value);
            }

            if (value)
            {
                EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_ShowPresentSimpleTip, null);
            }
        }
    }
	
	/// <summary>
	/// Write-only; works like ShowSubPanel but for the editor, and toggles the editor's GameObject
	/// directly.
	/// </summary>
	public bool ShowEditorPanel
    {
        set
        {
            if (value)
            {
                if (null != panelCollider)
                {
                    panelCollider.SetActive(false);
                }
                if (null != presentPanelCollider)
                {
                    presentPanelCollider.SetActive(false);
                }
            }

            if (null != editorPanelCollider)
            {
                editorPanelCollider.SetActive(value);
            }

            if (null != editor)
            {
                editor.gameObject.SetActive(value);
            }
        }
    }
    #endregion

    #region Business Card Detail Query Method

    /// <summary>
    /// Read-only access to the sub panel found during init; null if it was not found.
    /// </summary>
    public BusinessCardPanel businessCardPanel
    {
        get
        {
            return panel;
        }
    }
	
	public BusinessCardEditor businessCardEditor
	{
		get
		{
			return editor;
		}
	}

    /// <summary>
    /// param must be a boxed bool. true shows the gift panel and hides the sub panel; false hides
    /// the gift panel and then shows the sub panel. The editor is hidden in both cases without
    /// clearing bDoneByPlayer.
    /// </summary>
    private void OnShowPresentListPanel(object param)
    {
        bool bSend = (bool)param;
        this.ShowPresentPanel = bSend;
        this.ShowSubPanel = !bSend;
		this.ShowEditorPanel = false;
    }

	private void OnShowPresentListPanelTip(object param)
	{
		if (null == param)
		{
			return;
		}
		
		// param must be a boxed int; null is ignored. Gift selects "MyPresent", every other page
		// value selects "MyGive".
		EPresentUIPage eTip = (EPresentUIPage)((int)param);
		if (eTip == EPresentUIPage.Gift)
		{
			sppresentPanelTip.spriteName = "MyPresent";
		}
		else
		{
			sppresentPanelTip.spriteName = "MyGive";
		}
	}
    #endregion
}
#endregion                                  // 个人名片GUI;

/// <summary>
/// 闺蜜、恋人显示小组件;
/// </summary>
[AddComponentMenu("rrmusic/BusinessCard/GroupCloseFriendLoverWidget")]
public class GroupCloseFriendLoverWidget : MonoBehaviour
{
    /// <summary>
    /// 最大显示数量;
    /// </summary>
    private const int MAX_SHOW_WIDGET_COUNT = 4;

    /// <summary>
    /// Nearest parent UIPanel, used by ShowDetail to skip queries while neither the praise label
    /// nor the first friend slot is visible.
    /// </summary>
    private UIPanel panel = null;
    /// <summary>
    /// Character whose data was last requested; together with isQueried it suppresses repeat
    /// queries for the same character.
    /// </summary>
    private long queryCharId = 0;
    /// <summary>
    /// Set by either receive handler and never cleared, so after the first reply only a different
    /// charId starts a new query.
    /// </summary>
    private bool isQueried = false;

    private UILabel txtPraise = null;

    /// <summary>
    /// Slot Grid/Item0 holds the partner's avatar.
    /// </summary>
    private PlayerPhotoSummary loverPhotoSummary = new PlayerPhotoSummary();
    /// <summary>
    /// Slots Grid/Item1 to Item4, filled in order with close friends' avatars.
    /// </summary>
    private List<PlayerPhotoSummary> listPlayerPhotoSummary = new List<PlayerPhotoSummary>();

    /// <summary>
    /// Write-only; shown as plain integer text in the TopLabel/Point label.
    /// </summary>
    public int praise
    {
        set
        {
            if (null != txtPraise)
            {
                txtPraise.text = value.ToString();
            }
        }
    }

    public bool Show
    {
        set
        {
            this.gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// Requests close friend and partner data for charId, or replays cached replies when the logic
    /// managers already hold data for that character. Results arrive through RecvCloseFriendDetail
    /// and RecvLoverDetail.
    /// </summary>
    public void ShowDetail(long charId)
    {
        if (this.isQueried && queryCharId == charId)
        {//已查询且角色id未发生变更;
            return;
        }

        if (null == GlobalScriptInstanceMgr.selfBusinessCardInfo)
        {
            return;
        }

        if (null == panel || null == txtPraise)
        {
            return;
        }

        // No query is made for the player's own card.
        if (BusinessCardMgr.Instance.isSelf)
        {//自己不查询;
            return;
        }

        if (!panel.IsVisible(txtPraise) && !panel.IsVisible(listPlayerPhotoSummary[0].texWidget))
        {//面板不可见；
            return;
        }

        // Recorded before any reply arrives, so a second call for the same charId before the reply
        // still queries again, because isQueried is only set on receipt.
        this.queryCharId = charId;

        ZenmeTec.SCCloseFriendsListMsg tmpCloseFriendsListMsg = CloseFriendLogicMain.Instance.CurrCloseFriendsListMsg;
        // The query asks for as many entries as there are friend slots (4). A cached list for the
        // same character is re-fired on the reply event instead, reaching the same handler.
        if (null == tmpCloseFriendsListMsg || tmpCloseFriendsListMsg.CharId != charId)
        { CloseFriendLogicMain.Instance.QueryCloseFriend(charId, this.listPlayerPhotoSummary.Count); }
        else
        { EventMgr.Instance.FireEvent(EEventType.CloseFriend_FriendListMsg, tmpCloseFriendsListMsg); }

        ZenmeTec.SCLoverInfoMsg tmpLoverInfo = LoverLogicMain.Instance.CurrLoverMsg;
        if (null == tmpLoverInfo || tmpLoverInfo.CharId != charId)
        { LoverLogicMain.Instance.QueryLover(charId); }
        else
        { EventMgr.Instance.FireEvent(EEventType.Lover_LoverMsg, tmpLoverInfo); }
    }

    /// <summary>
    /// Fills friend slots in order from the received list. Example: 2 friends put avatars in slots
    /// 0 and 1 and hide and release slots 2 and 3. Friends beyond the fourth are ignored, and a
    /// null message or list clears every slot.
    /// </summary>
    public void RecvCloseFriendDetail(object param)
    {
        this.isQueried = true;

        ZenmeTec.SCCloseFriendsListMsg tmpCloseFriendsListMsg = (ZenmeTec.SCCloseFriendsListMsg)param;
        List<ZenmeTec.CloseFriendInfo> listCloseFriend = null;
        if (null == tmpCloseFriendsListMsg || null == tmpCloseFriendsListMsg.CloseFriendList)
        {
            listCloseFriend = new List<ZenmeTec.CloseFriendInfo>();
        }
        else
        {
            listCloseFriend = tmpCloseFriendsListMsg.CloseFriendList;
        }

        if (null != listCloseFriend)
        {
            int tmpCloseFriendCount = listCloseFriend.Count;
            int tmpPhotoSummaryCount = listPlayerPhotoSummary.Count;
            for (int tmp_index1 = 0; tmp_index1 < tmpPhotoSummaryCount; tmp_index1++)
            {
                PlayerPhotoSummary tmp_photo_summary = listPlayerPhotoSummary[tmp_index1];
                if (null == tmp_photo_summary)
                {
                    continue;
                }
                
                if (tmpCloseFriendCount > tmp_index1)
                {
                    // The replaced widget is kept in lastHeadIconWidget and released only in
                    // DelayShowWidget, after the new texture has been shown.
                    tmp_photo_summary.lastHeadIconWidget = tmp_photo_summary.headIconWidget;
                    tmp_photo_summary.headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(tmp_photo_summary.headIconWidget,
                        listCloseFriend[tmp_index1].PlayerBaseInfo.HeadIcon,
                        tmp_photo_summary.texWidget, this.OnLoadCallBack, true);
                }
                else
                {
                    if (null != tmp_photo_summary.texWidget)
                    {
                        tmp_photo_summary.texWidget.gameObject.SetActive(false);
                    }
                    // Hidden slots drop their widget now; lastHeadIconWidget is left untouched.
                    UserHeadIconWidget.ReleaseUserHeadIconWidget(tmp_photo_summary.headIconWidget);
                    tmp_photo_summary.headIconWidget = null;
                }
            }
        }

    }

    /// <summary>
    /// Same slot handling as the friend list, for the single partner slot: a partner avatar is
    /// loaded into Item0, or the slot is hidden and released when there is no partner.
    /// </summary>
    public void RecvLoverDetail(object param)
    {
        this.isQueried = true;

        ZenmeTec.SCLoverInfoMsg tmpLoverInfoMsg = (ZenmeTec.SCLoverInfoMsg)param;
        ZenmeTec.CloseFriendInfo loverInfo = null;
        if (null != tmpLoverInfoMsg && null != tmpLoverInfoMsg.LoverInfo)
        {
            loverInfo = tmpLoverInfoMsg.LoverInfo;
        }

        if (null != this.loverPhotoSummary)
        {
            if (null != loverInfo)
            {
                this.loverPhotoSummary.lastHeadIconWidget = this.loverPhotoSummary.headIconWidget;
                this.loverPhotoSummary.headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(this.loverPhotoSummary.headIconWidget,
                    loverInfo.PlayerBaseInfo.HeadIcon,
                    this.loverPhotoSummary.texWidget, this.OnLoadCallBack, true);
            }
            else
            {
                if (null != this.loverPhotoSummary.texWidget)
                {
                    this.loverPhotoSummary.texWidget.gameObject.SetActive(false);
                }
                UserHeadIconWidget.ReleaseUserHeadIconWidget(this.loverPhotoSummary.headIconWidget);
                this.loverPhotoSummary.headIconWidget = null;
            }
        }
    }

    /// <summary>
    /// Load completion for any slot. A null texture leaves the old image in place, but the widget
    /// is still hidden and queued to reappear.
    /// </summary>
    private void OnLoadCallBack(UITexture texWidget, Texture2D tex2D)
    {
        if (null != texWidget)
        {
            if (null != tex2D)
            {
                texWidget.shader = Shader.Find("Unlit/Transparent Colored");
                texWidget.mainTexture = tex2D;
                texWidget.MarkAsChanged();
            }
            texWidget.gameObject.SetActive(false);
            // Re-showing is queued on EventMgr rather than done here, and the old widget is
            // released in that queued call.
            EventMgr.Instance.PushEvent(DelayShowWidget, texWidget);
        }
    }

    /// <summary>
    /// Shows the loaded widget, then releases the previous head icon widget of whichever slot,
    /// friend or partner, owns that UITexture.
    /// </summary>
    private void DelayShowWidget(object param)
    {
        UITexture texWidget = (UITexture)param;
        if (null != texWidget)
        {
            texWidget.gameObject.SetActive(true);
        }

        if (null != this.listPlayerPhotoSummary)
        {
            for (int tmp_index1 = 0; tmp_index1 < this.listPlayerPhotoSummary.Count; tmp_index1++)
            {
                PlayerPhotoSummary tmp_photo_summary = this.listPlayerPhotoSummary[tmp_index1];
                if (null != tmp_photo_summary && texWidget == tmp_photo_summary.texWidget)
                {
                    UserHeadIconWidget.ReleaseUserHeadIconWidget(tmp_photo_summary.lastHeadIconWidget);
                }
            }
        }


        if (null != this.loverPhotoSummary && texWidget == this.loverPhotoSummary.texWidget)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(this.loverPhotoSummary.lastHeadIconWidget);
        }
    }

    protected void Awake()
    {
        // Found in Awake so that ShowDetail's visibility check has a panel before any query is
        // made.
        panel = NGUITools.FindInParents<UIPanel>(gameObject);

        this.loverPhotoSummary.texWidget = NGUITools.FindChildComponent<UITexture>(this.gameObject,
            "Grid/Item0/Photo");


        // Builds exactly MAX_SHOW_WIDGET_COUNT slots, numbered from Item1 because Item0 is the
        // partner slot; slot 0 of this list is the one ShowDetail checks for visibility.
        for (int index = 1; index <= MAX_SHOW_WIDGET_COUNT; ++index)
        {
            PlayerPhotoSummary tmp_element = new PlayerPhotoSummary();

            tmp_element.texWidget = NGUITools.FindChildComponent<UITexture>(this.gameObject,
                "Grid/Item" + index.ToString() + "/Photo");

            listPlayerPhotoSummary.Add(tmp_element);
        }

        txtPraise = NGUITools.FindChildComponent<UILabel>(this.gameObject,
            "TopLabel/Point");

        // Handlers are registered for this widget's lifetime and removed in OnDestroy.
        EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_FriendListMsg, this.RecvCloseFriendDetail);
        EventMgr.Instance.RegisterEvent(EEventType.Lover_LoverMsg, this.RecvLoverDetail);
    }

    /// <summary>
    /// Releases both the current and previous widget of every slot, and the partner slot's, before
    /// unregistering.
    /// </summary>
    protected void OnDestroy()
    {
        foreach (PlayerPhotoSummary tmp_photo_summary in this.listPlayerPhotoSummary)
        {
            if (null == tmp_photo_summary)
            {
                continue;
            }

            UserHeadIconWidget.ReleaseUserHeadIconWidget(tmp_photo_summary.lastHeadIconWidget);
            UserHeadIconWidget.ReleaseUserHeadIconWidget(tmp_photo_summary.headIconWidget);
        }

        if (null != this.loverPhotoSummary)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(this.loverPhotoSummary.lastHeadIconWidget);
            UserHeadIconWidget.ReleaseUserHeadIconWidget(this.loverPhotoSummary.headIconWidget);
        }

        EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_FriendListMsg, this.RecvCloseFriendDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.Lover_LoverMsg, this.RecvLoverDetail);
    }

    class PlayerPhotoSummary
    {
        public UITexture texWidget;
        public UserHeadIconWidget headIconWidget;
        public UserHeadIconWidget lastHeadIconWidget;
    }
}


/// <summary>
/// 竞技信息小组件;
/// </summary>
[AddComponentMenu("rrmusic/BusinessCard/GroupCompetionWidget")]
public class GroupCompetionWidget : MonoBehaviour
{
    private UILabel txtDynTotalCount;
    private UILabel txtDynWinRate;
    private UILabel txtTrdTotalCount;
    private UILabel txtTrdWinRate;

    /// <summary>
    /// Computes win rate as wins over total, zero when total is zero, then shows it as a percentage
    /// with two decimals. Example: dynTotal 8, dynWin 3 gives 0.375, shown as "37.50%"; dynTotal 0
    /// shows "0.00%".
    /// </summary>
    public void SetCompetion(int dynTotal, int dynWin, int trdTotal, int trdWin)
    {
        float dynWinRate = dynTotal == 0 ? 0.0f : dynWin / (float)dynTotal;
        if (null != txtDynTotalCount)
        {
            this.txtDynTotalCount.text = dynTotal.ToString();
        }
        if (null != txtDynWinRate)
        {
            dynWinRate *= 100;
            this.txtDynWinRate.text = dynWinRate.ToString("F2") + "%";
        }

        float trdWinRate = trdTotal == 0 ? 0.0f : trdWin / (float)trdTotal;
        if (null != txtTrdTotalCount)
        {
            this.txtTrdTotalCount.text = trdTotal.ToString();
        }
        if (null != txtTrdWinRate)
        {
            trdWinRate *= 100;
            this.txtTrdWinRate.text = trdWinRate.ToString("F2") + "%";
        }

        // The title sprite is looked up on every call rather than cached in Awake; it shows one
        // sprite for the player's own card and another for anyone else's.
        UISprite sp = NGUITools.FindChildComponent<UISprite>(this.gameObject, "TopLabel/MyPresent");
        

        if ( null != sp )
        {
			sp.spriteName = BusinessCardMgr.Instance.isSelf ? "MyCompetition": "OtherCompetition";
        }
    }

    protected void Awake()
    {
        this.txtDynTotalCount = NGUITools.FindChildComponent<UILabel>(this.gameObject,
            "Grid/Dyn/Times");
        this.txtDynWinRate = NGUITools.FindChildComponent<UILabel>(this.gameObject,
            "Grid/Dyn/WinRate");

        this.txtTrdTotalCount = NGUITools.FindChildComponent<UILabel>(this.gameObject,
            "Grid/Trd/Times");
        this.txtTrdWinRate = NGUITools.FindChildComponent<UILabel>(this.gameObject,
            "Grid/Trd/WinRate");
    }
}

/// <summary>
/// 相册小组件;
/// </summary>
[AddComponentMenu("rrmusic/BusinessCard/GroupPhotoWidget")]
public class GroupPhotoWidget : MonoBehaviour
{
    /// <summary>
    /// 最大显示数量;
    /// </summary>
    private const int MAX_SHOW_WIDGET_COUNT = 3;

    /// <summary>
    /// Nearest parent UIPanel, used to skip queries while neither the praise label nor the first
    /// thumbnail is visible.
    /// </summary>
    private UIPanel panel = null;
    private long queryCharId = 0;
    /// <summary>
    /// Set by RecvDetail and never cleared; after the first reply only a different charId triggers
    /// a new query.
    /// </summary>
    private bool isQueried = false;

    private UILabel txtPraise = null;
    /// <summary>
    /// Three thumbnail slots, PhotoAlbumGrid/EditPhoto1 to EditPhoto3, each with a Reward object
    /// shown when the slot is empty.
    /// </summary>
    private List<PlayerPhotoSummary> listPlayerPhotoSummary = new List<PlayerPhotoSummary>();

    private GameObject objNoPhotoTip = null;
    private GameObject objPhotoAlbum = null;

    class PlayerPhotoSummary
    {
        public UITexture texWidget;
        public GameObject objReward = null;
        public UserHeadIconWidget headIconWidget;
        public UserHeadIconWidget lastHeadIconWidget;
    }

    public int praise
    {
        set
        {
            if (null != txtPraise)
            {
                txtPraise.text = value.ToString();
            }
        }
    }

    /// <summary>
    /// 无相册提示，需要优先于相册赋值（相册赋值有时会触发校验赋值）；
    /// </summary>
    public bool showSelfPhotoTip
    {
        set
        {
            bool tmp_value = value;
            bool tmp_bool1 = BusinessCardMgr.Instance.PhotoCount > 0;

            if (null != objNoPhotoTip)
            {
                objNoPhotoTip.SetActive(!tmp_value && !tmp_bool1);
            }

            if (null != objPhotoAlbum)
            {
                objPhotoAlbum.SetActive(tmp_value || tmp_bool1);
            }
        }
    }

    /// <summary>
    /// Queries the first page of the album (offset 0, one entry per slot) when PhotoAlbumMgr holds
    /// another character; otherwise it re-fires the cached list on the refresh event. Unlike the
    /// friend widget, the player's own card is queried too.
    /// </summary>
    public void ShowDetail(long charId)
    {
        if (this.isQueried && queryCharId == charId)
        {//已查询且角色id未发生变更;
            return;
        }

        if (null == panel || null == txtPraise)
        {
            return;
        }

        if (!panel.IsVisible(txtPraise) && !panel.IsVisible(listPlayerPhotoSummary[0].texWidget))
        {//面板不可见；
            return;
        }

        this.queryCharId = charId;

        if (charId != PhotoAlbumMgr.Instance.CharId)
        { PhotoAlbumMgr.Instance.QueryPhotoAlbum(charId, 0, listPlayerPhotoSummary.Count); }
        else
        { EventMgr.Instance.FireEvent(EEventType.PhotoAlbum_RefreshPhotoList, PhotoAlbumMgr.Instance.PhotoAlbumInfoList); }
    }

    /// <summary>
    /// A null or non-list param becomes an empty list, so every slot is reset. Example: 1 picture
    /// puts a thumbnail in slot 0 and shows Reward in slots 1 and 2.
    /// </summary>
    public void RecvDetail(object param)
    {
        this.isQueried = true;

        List<Picture> listPic = param as List<Picture>;
        if (null == listPic)
        {
            listPic = new List<Picture>();
        }

        if (null != listPic)
        {
            int tmpPicCount = listPic.Count;

            #region 提示校验;
            // With no pictures, another player's card shows the tip. The player's own card keeps
            // the album visible, so its empty slots with their Reward objects stay reachable.
            bool tmp_bool0 = (0 == tmpPicCount && !BusinessCardMgr.Instance.isSelf);
            bool tmp_bool1 = (0 < tmpPicCount || BusinessCardMgr.Instance.isSelf);

            if (null != objNoPhotoTip)
            {
                objNoPhotoTip.SetActive(tmp_bool0);
            }

            if (null != objPhotoAlbum)
            {
                objPhotoAlbum.SetActive(tmp_bool1);
            }
            #endregion

            int tmpPhotoSummaryCount = listPlayerPhotoSummary.Count;
            for (int tmp_photo_summary_index1 = 0; tmp_photo_summary_index1 < tmpPhotoSummaryCount; tmp_photo_summary_index1++)
            {
                PlayerPhotoSummary tmp_photo_summary = listPlayerPhotoSummary[tmp_photo_summary_index1];
                if (null == tmp_photo_summary)
                {
                    continue;
                }

                if (tmpPicCount > tmp_photo_summary_index1)
                {
                    if (null != tmp_photo_summary.objReward)
                    {
                        tmp_photo_summary.objReward.SetActive(false);
                    }

                    // As in the friend widget, the old widget waits in lastHeadIconWidget until
                    // DelayShowWidget has shown the new thumbnail.
                    tmp_photo_summary.lastHeadIconWidget = tmp_photo_summary.headIconWidget;
                    tmp_photo_summary.headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(tmp_photo_summary.headIconWidget,
                        listPic[tmp_photo_summary_index1].Thumbnails, tmp_photo_summary.texWidget,
                        this.OnLoadCallBack, true);
                }
                else
                {
                    if (null != tmp_photo_summary.objReward)
                    {
                        tmp_photo_summary.objReward.SetActive(true);
                    }
                    if (null != tmp_photo_summary.texWidget)
                    {
                        tmp_photo_summary.texWidget.gameObject.SetActive(false);
                    }
                    // Empty slots release their current widget at once; lastHeadIconWidget is left
                    // as it is.
                    UserHeadIconWidget.ReleaseUserHeadIconWidget(tmp_photo_summary.headIconWidget);
                    tmp_photo_summary.headIconWidget = null;
                }
            }
        }
    }

    /// <summary>
    /// Same load handling as the friend widget: the texture is applied only if it loaded, and the
    /// widget is always hidden and re-shown by a queued DelayShowWidget.
    /// </summary>
    private void OnLoadCallBack(UITexture texWidget, Texture2D tex2D)
    {
        if (null != texWidget)
        {
            if (null != tex2D)
            {
                texWidget.shader = Shader.Find("Unlit/Transparent Colored");
                texWidget.mainTexture = tex2D;
                texWidget.MarkAsChanged();
            }
            texWidget.gameObject.SetActive(false);
            EventMgr.Instance.PushEvent(DelayShowWidget, texWidget);
        }
    }

    /// <summary>
    /// Re-shows the thumbnail, then releases the previous widget of the slot that owns this
    /// UITexture.
    /// </summary>
    private void DelayShowWidget(object param)
    {
        UITexture texWidget = (UITexture)param;
        if (null != texWidget)
        {
            texWidget.gameObject.SetActive(true);
        }

        if (null != this.listPlayerPhotoSummary)
        {
            for (int tmp_index1 = 0; tmp_index1 < this.listPlayerPhotoSummary.Count; tmp_index1++)
            {
                PlayerPhotoSummary tmp_photo_summary = this.listPlayerPhotoSummary[tmp_index1];
                if (null != tmp_photo_summary && texWidget == tmp_photo_summary.texWidget)
                {
                    UserHeadIconWidget.ReleaseUserHeadIconWidget(tmp_photo_summary.lastHeadIconWidget);
                }
            }
        }
    }


    protected void Awake()
    {
        panel = NGUITools.FindInParents<UIPanel>(gameObject);

        // Exactly MAX_SHOW_WIDGET_COUNT slots are built; missing child objects leave texWidget or
        // objReward null, and the null checks elsewhere tolerate that.
        for (int index = 1; index <= MAX_SHOW_WIDGET_COUNT; ++index)
        {
            PlayerPhotoSummary tmp_element = new PlayerPhotoSummary();

            tmp_element.texWidget = NGUITools.FindChildComponent<UITexture>(this.gameObject,
                "PhotoAlbumGrid/EditPhoto" + index.ToString() + "/Photo");
            tmp_element.objReward = NGUITools.FindChild(this.gameObject, "PhotoAlbumGrid/EditPhoto" + index.ToString() + "/Reward");


            listPlayerPhotoSummary.Add(tmp_element);
        }

        txtPraise = NGUITools.FindChildComponent<UILabel>(this.gameObject,
            "Labels/Like/Val");

        this.objNoPhotoTip = NGUITools.FindChild(this.gameObject, "Nophoto");
        this.objPhotoAlbum = NGUITools.FindChild(this.gameObject, "PhotoAlbumGrid");

        // Replies arrive through BusinessCardInfo_ShowPhotoList, removed again in OnDestroy.
        EventMgr.Instance.RegisterEvent(EEventType.BusinessCardInfo_ShowPhotoList, this.RecvDetail);
    }

    /// <summary>
    /// Releases both the current and previous widget of every slot before unregistering the
    /// handler.
    /// </summary>
    protected void OnDestroy()
    {
        foreach (PlayerPhotoSummary tmp_photo_summary in this.listPlayerPhotoSummary)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(tmp_photo_summary.lastHeadIconWidget);
            UserHeadIconWidget.ReleaseUserHeadIconWidget(tmp_photo_summary.headIconWidget);
        }

        EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo_ShowPhotoList, this.RecvDetail);
    }
}
