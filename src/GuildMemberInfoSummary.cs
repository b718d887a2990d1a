/*
 * Drives one row of a guild member or applicant list. On Awake it finds its child widgets by path
 * and records the button's original sprites. setInfo then binds a GuildMemInfo and pushes its
 * fields through write-only property setters into those widgets. Each setter does nothing if its
 * widget was not found or the row is inactive in the hierarchy. Selection is shared through static
 * fields, so selecting one row clears the previous one. Agree and reject buttons appear only on a
 * selected row of the apply list when the local player leads the guild.
 */
using System;
using UnityEngine;
using ZenmeTec;

public class GuildMemberInfoSummary : MonoBehaviour
{
	private static int MAX_MOOD_LEN = 20;	// 心情最大长度

	/// <summary>
	/// Shared by every row. It starts at 0, the same value CharId returns when no member data is
	/// bound.
	/// </summary>
	private static long lastSelectCharId = 0;
    
    // 公会成员面板的点击事件
    public OnGuildMemberCtrlClickCallBack onGuildMemberClickCallBack = null;
    //所有公会成员按钮的最后选择按钮
    public static GuildMemberInfoSummary lastSelectSummary = null;
    
    public static long LastSelectCharId
    {
        set
        {
            lastSelectCharId = value;
        }

        get
        {
            return lastSelectCharId;
        }
    }
    
    /// <summary>
    /// Has the same effect as the setter. It changes only the id, not lastSelectSummary or any
    /// row's highlight.
    /// </summary>
    public static void ForceSetLastSelectCharId(long charId)
    {
        lastSelectCharId = charId;

    }

	/// <summary>
	/// Setters below drop writes while this is false. The data stays in guildMemberInfo, so setInfo
	/// must run again after the row is activated for the widgets to show it.
	/// </summary>
	public bool isActive
	{
		get
		{
			return this.gameObject.activeInHierarchy;
		}
	}
	public GuildMemInfo guildMemberInfo;
    
	//界面元素
	private UserHeadIconWidget headIconWidget;
	private UILabel txtTag;
	private UILabel txtName;
	private UILabel txtDistance;
	private UILabel txtMoodNote;
	private UILabel txtSignIn;
	private UILabel txtDonateValue;
	private UILabel txtDegree;
	private UISprite imgSex;
	private UISprite imgBackGrd;
	private UISprite imgForeGrd;
	private UITexture imgPhotoIcon;
	private UIImageButton btnContainer;
	private CountTip countTip;
	private VipHeadIcon vipHead;
	private VipName vipName;
    private UIPlayerTitle PlayerTitle;
    private GameObject agreeBtn;
    private GameObject disagreeBtn;
    private GameObject objSignIn;
    private GameObject objDonateValue;
    private GameObject objDegree;

    //状态数据
    private bool bShowTag = false;
	private bool bSelected = false;
	/// <summary>
	/// These three sprite names are captured from the button in InitCtrl; the third holds the
	/// button's original hover sprite, which is used as the offline look.
	/// </summary>
	private String szNormalSprite = String.Empty;
	private String szPressedSprite = String.Empty;
    private String szOfflineSprite = string.Empty;

	public long CharId
	{
		get
		{
            if (guildMemberInfo == null || guildMemberInfo.PlayBaseInfo == null)
                return 0;
			return guildMemberInfo.PlayBaseInfo.CharId;
		}
	}
	
	public UILabel nameLabel
	{
		get
		{
			return txtName;
		}
	}

	public String Name
	{
		get
		{
            return (guildMemberInfo == null || guildMemberInfo.PlayBaseInfo == null) ? String.Empty : guildMemberInfo.PlayBaseInfo.Name;
		}
		
		set
		{
			// Besides the text, the color and outline come from the member's sex, but only when
			// member data is bound.
			if (null != txtName && isActive)
            {
				txtName.text = value;
                if (guildMemberInfo != null && guildMemberInfo.PlayBaseInfo != null)
                {
                    txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(guildMemberInfo.PlayBaseInfo.Sex);
                    txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(guildMemberInfo.PlayBaseInfo.Sex);
                }
            }
		}
	}

	public int Tag
	{
		set
		{
			if (null != txtTag && isActive)
			{
				PlayerTag tag = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTag(value);
				// An unknown tag id gives an empty label instead of failing.
				txtTag.text = (tag == null) ? String.Empty : tag.Word;
			}
		}
	}

	public String Distance
	{
		set
		{
			if (null != txtDistance && isActive)
            {
				txtDistance.text = value;
                if (guildMemberInfo != null && guildMemberInfo.PlayBaseInfo != null)
                {
                    txtDistance.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(guildMemberInfo.PlayBaseInfo.Sex);
                    txtDistance.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(guildMemberInfo.PlayBaseInfo.Sex);
                }
            }
		}
	}

	public String Mood
	{
		set
		{
			if (null == txtMoodNote || !isActive)
				return;
            // Null or empty mood falls back to the default mood message.
            String szText = string.IsNullOrEmpty(value) ? GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.DEFAULT_MOOD_MESSAGE) : value;
			txtMoodNote.text = szText;
		}
	}

	public int SignIn
	{
		set
		{
			if (null == txtSignIn || !isActive)
            {
				return;
            }
            String szText = String.Empty;

            System.DateTime datetime = new System.DateTime(1970, 1, 1);
            datetime = datetime.ToLocalTime();
            System.DateTime currentDt = System.DateTime.Now;
            System.TimeSpan ts = currentDt - datetime;
            int currentTime = (int)ts.TotalSeconds;

            // The value is treated as seconds since the Unix epoch in UTC and shown in local time.
            // Days count local calendar dates, not 24-hour spans: a sign-in at 23:50 yesterday,
            // read at 00:10, gives 1.
            datetime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(value).ToLocalTime();

            int days = (int)(currentDt.Date - datetime.Date).TotalDays;
            if (days == 0)
            {
                szText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GUILD_TODAY);
            }
            else
            {
                szText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GUILD_DAY);

                if (szText != null)
                {
                    // The count is prefixed to the message, so 3 days gives "3" followed by the
                    // text.
                    szText = days + szText;
                }
            }
			
            // A missing message text yields an empty label instead of a null one.
            if (szText != null)
            {
                txtSignIn.text = szText;
            }
            else
            {
                txtSignIn.text = String.Empty;
            }
            
		}
	}

	public int DonateValue
	{
		set
		{
			if (null == txtDonateValue || !isActive)
            {
				return;
            }
            txtDonateValue.text = value.ToString();
		}
	}

    public GuildDegree Degree
    {
        set
        {
            if (null == txtDegree || !isActive)
            {
                return;
            }
            String szText = String.Empty;

            // A degree other than these three leaves szText empty, which blanks the label.
            if (value == GuildDegree.DegreeLeader)
            {
                szText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GUILD_LEADER);
            }
            else if (value == GuildDegree.DegreeAssistance)
            {
                szText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GUILD_ASSIST);
            }
            else if (value == GuildDegree.DegreeMember)
            {
                szText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GUILD_MEMBER);
            }

            if (szText != null)
            {
                txtDegree.text = szText;
            }
            else
            {
                txtDegree.text = String.Empty;
            }
        }
    }

	public byte Sex
	{
		get
		{
            if (guildMemberInfo == null || guildMemberInfo.PlayBaseInfo == null)
            {
                return 0;
            }

            return guildMemberInfo.PlayBaseInfo.Sex;
		}
		
		set
		{
			if (null != imgSex && isActive)
            {
				// 0 shows the Male sprite; any other value shows Female.
				imgSex.spriteName = (value == 0) ? "Male" : "Female";
            }
		}
	}

	public String Photo
	{
		set
		{
			if (null != imgPhotoIcon && isActive)
            {
				// The returned widget replaces the stored one, so OnDestroy releases the latest.
				headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, value, imgPhotoIcon);
            }
		}
	}

    public bool Selected
    {
        get
        {
            return bSelected;
        }

        set
        {
            // Selecting a different row sets the old row's Selected to false first. That call does
            // not recurse further, since a false value skips this branch. Deselecting leaves
            // lastSelectSummary and lastSelectCharId unchanged.
            bSelected = value;
            if (bSelected && (GuildMemberInfoSummary.lastSelectSummary != this))
            {
                if (null != lastSelectSummary)
                {
                    lastSelectSummary.Selected = false;
                }
                lastSelectSummary = this;
                lastSelectCharId = this.CharId;                
            }
            RefreshBtnVisible(); 
            // Unselected rows show the normal sprite when online and the captured offline sprite
            // otherwise; selected rows always show the pressed sprite.
            string szTramsparentSprite = this.Online ? szNormalSprite : szOfflineSprite;
            if (null != btnContainer && isActive)
            {
                btnContainer.normalSprite = bSelected ? szPressedSprite : szTramsparentSprite;
                btnContainer.hoverSprite  = bSelected ? szPressedSprite : szTramsparentSprite;
                {
                    if (null != imgBackGrd)
                    {
                            imgBackGrd.spriteName = btnContainer.normalSprite;
                    }
                }
                if (null != imgForeGrd)
                {
                    // The foreground overlay shows only on rows that are unselected and offline.
                    imgForeGrd.gameObject.SetActive(!bSelected && !this.Online);
                }
            }
        }
    }

    public bool Online
    {
        get
        {
            return (guildMemberInfo == null) ? false : guildMemberInfo.Online;
        }
        set
        {
            // The assigned value is ignored. The setter re-runs Selected so the visuals follow
            // guildMemberInfo.Online.
            this.Selected = this.Selected;
        }
    }

    public int CountNum
    {
        set
        {
            if (null != countTip && isActive)
            {
                countTip.Count = value;
                // A count of 0 hides the tip.
                countTip.Visible = (0 == countTip.Count) ? false : true;
            }
        }
    }

    // --------------------------------------------------------------------
    //           初始化
    // --------------------------------------------------------------------
    public void setInfo(GuildMemInfo guildMemberInfo)
    {
        // Stored before the null check, so a null argument unbinds the row but leaves its previous
        // widget text in place.
        this.guildMemberInfo = guildMemberInfo;

        if (guildMemberInfo == null || guildMemberInfo.PlayBaseInfo == null)
            return;

        Tag      = guildMemberInfo.PlayBaseInfo.TagId;
        Name     = guildMemberInfo.PlayBaseInfo.Name;
        Sex      = guildMemberInfo.PlayBaseInfo.Sex;
        Mood     = guildMemberInfo.MoodMessage;
        Photo    = guildMemberInfo.PlayBaseInfo.HeadIcon;
        Distance = MathUtility.CalculateDistanceString(guildMemberInfo.PlayBaseInfo.CharId, guildMemberInfo.Open, guildMemberInfo.Location, guildMemberInfo.Latitude, guildMemberInfo.Longitude);
       
        //如果是申请列表则不显示以下信息
        if (GuildLogicMain.Instance.GuildMemShowType != GuildMemList_ShowType.ApplyList)
        {
            if (objSignIn != null)
            {
                objSignIn.SetActive(true);
                SignIn = guildMemberInfo.LastSignInDate; //上次签到时间戳
            }

            if (objDonateValue != null)
            {
                objDonateValue.SetActive(true);
                DonateValue = guildMemberInfo.DonateValue;//贡献度
            }

            if (objDegree != null)
            {
                objDegree.SetActive(true);
                Degree = guildMemberInfo.Degree;
            }
        }
        else
        {
            if (objSignIn != null)
            {
                objSignIn.SetActive(false);
            }

            if (objDonateValue != null)
            {
                objDonateValue.SetActive(false);
            }

            if (objDegree != null)
            {
                objDegree.SetActive(false);
            }
        }

        if (PlayerTitle != null)
        {
             PlayerTitle.ResetInfo(guildMemberInfo.PlayBaseInfo);
        }

        // PlayBaseInfo is already known to be non-null here, which ResetVip relies on.
        this.ResetVip(guildMemberInfo);
        
        //刷新按钮
        RefreshBtnVisible();
        // Subclass hook, run after every field and button has been refreshed.
        OnSetGuildMemberInfo();
    }

    public void ResetVip(GuildMemInfo guildMemberInfo)
    {
        if (null != vipHead)
        {
            // Reads PlayBaseInfo without a null check, so callers must pass member data with
            // PlayBaseInfo set.
            vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(guildMemberInfo.PlayBaseInfo, EVipResStyle.Head));
        }
    }

	public void ResetTagVisible()
	{ 
        if (null != PlayerTitle && isActive)
        {
            if (null != PlayerTitle.TagGroup)
            {
                // Shows or hides the title's tag group according to bShowTag.
                PlayerTitle.TagGroup.SetActive(bShowTag);
            }
        }

	}

    protected virtual void OnSetGuildMemberInfo() { }

    public void InitCtrl()
    {
        // Paths are relative to this row. A child that is not found stays null, and the matching
        // setter then skips its work.
        txtDistance = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Distance");
        txtMoodNote = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Mood");
        txtSignIn = NGUITools.FindChildComponent<UILabel>(this.gameObject, "SignIn/Label");
        txtDonateValue = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Donate/Label");
        txtDegree = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Degree");
        imgBackGrd = NGUITools.FindChildComponent<UISprite>(this.gameObject, "Background");
        imgForeGrd = NGUITools.FindChildComponent<UISprite>(this.gameObject, "Foreground");
        imgPhotoIcon = NGUITools.FindChildComponent<UITexture>(this.gameObject, "Photo");
        btnContainer = this.gameObject.GetComponent<UIImageButton>();
        vipHead = NGUITools.FindChildComponent<VipHeadIcon>(this.gameObject, "VipHead");
        vipName = NGUITools.FindChildComponent<VipName>(this.gameObject, "VipName");
        PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(this.gameObject, "Player");
        agreeBtn = NGUITools.FindChild(this.gameObject, "YesOrNoGroup/AgreeBtn");
        disagreeBtn = NGUITools.FindChild(this.gameObject, "YesOrNoGroup/DisagreeBtn");
        objSignIn = NGUITools.FindChild(this.gameObject, "SignIn");
        objDonateValue = NGUITools.FindChild(this.gameObject, "Donate");
        objDegree = NGUITools.FindChild(this.gameObject, "Degree");
        if (null != btnContainer)
        {
            szNormalSprite = btnContainer.normalSprite;
            szPressedSprite = btnContainer.pressedSprite;
            // Read in Awake, before Start replaces hoverSprite with the pressed sprite, so the
            // original hover sprite survives here.
            szOfflineSprite = btnContainer.hoverSprite;
        }
        // Clears the text and sets the Male sprite before any member data is bound.
        Name = String.Empty;
        Distance = String.Empty;
        Sex = (byte)0;//所有成员默认性别为男
        Mood = String.Empty;

    }
	
	private void Awake () 
	{
        InitCtrl();    
	}


	// Use this for initialization
	private void Start () 
	{
        if(btnContainer)
		{
			// Makes press and hover both show the pressed sprite; the Selected setter later
			// overwrites hoverSprite again.
			btnContainer.pressedSprite = btnContainer.hoverSprite = szPressedSprite;
		}
	}


    private void OnDestroy()
    {
		UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }
	
	public virtual void OnClick()
    {
        // A click always selects and never toggles, so the callback always receives true.
        Selected = true;
        if (onGuildMemberClickCallBack != null)
        {
            onGuildMemberClickCallBack(this.CharId, Selected);
        }
    }
    
    private void OnCtrlClick()
    {
        OnClick();
    }

    private void OnAgreeJoinGuildClick()
    {
        // Requires a bound member with PlayBaseInfo.
        GuildLogicMain.Instance.OnAgreeJoinGuildClick(guildMemberInfo.PlayBaseInfo.CharId);
    }

    private void OnDisAgreeJoinGuildClick()
    {
        GuildLogicMain.Instance.OnDisAgreeJoinGuildClick(guildMemberInfo.PlayBaseInfo.CharId);
    }

    private void RefreshBtnVisible()
    {
        if (this.Selected)
        {
            // All conditions must hold: guild screen open on the member list, apply-list mode, and
            // the local player being the guild leader. Otherwise both buttons are hidden.
            if (GlobalScriptInstanceMgr.Instance._DynamicUI.GuildMainUI != null && 
                GlobalScriptInstanceMgr.Instance._DynamicUI.GuildMainUI.ShowType == GuildUIShowType.GuildMemList &&
                GuildLogicMain.Instance.GuildMemShowType == GuildMemList_ShowType.ApplyList &&
                GuildLogicMain.Instance.MyGuildInfo != null && 
                GuildLogicMain.Instance.MyGuildInfo.LeaderInfo != null &&
                GuildLogicMain.Instance.MyGuildInfo.LeaderInfo.PlayBaseInfo != null &&
                GuildLogicMain.Instance.MyGuildInfo.LeaderInfo.PlayBaseInfo.CharId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
            {
                if (agreeBtn != null)
                {
                    agreeBtn.SetActive(true);
                }
                if (disagreeBtn != null)
                {
                    disagreeBtn.SetActive(true);
                }
            }
            else
            {
                if (agreeBtn != null)
                {
                    agreeBtn.SetActive(false);
                }

                if (disagreeBtn != null)
                {
                    disagreeBtn.SetActive(false);
                }
            }
        }
        else
        {
            if (agreeBtn != null)
            {
                agreeBtn.SetActive(false);
            }

            if (disagreeBtn != null)
            {
                disagreeBtn.SetActive(false);
            }
        }
    }
}
