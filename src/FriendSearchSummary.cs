/*
 * Fills one row of the search result list from a business card. OptListCtrl hands each row an item
 * through OnLoadData, which unwraps the card and passes it to setInfo; setInfo shows or hides the
 * row, sets name, tag, distance, city, sex icon, VIP decorations, title and photo, and decides
 * whether the add-friend button is visible. Child controls are looked up once in Awake, and the
 * head icon widget acquired for the photo is released on destroy.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("rrmusic/Friend/FriendSearchSummary")]
public class FriendSearchSummary : OptListCtrl.OptListSummary
{
    /// <summary>
    /// Replaced on each Photo set and released in OnDestroy.
    /// </summary>
    private UserHeadIconWidget headIconWidget;

    private long charId;
	private UILabel txtTag;
	private UILabel txtName;
	private UILabel txtDistance;
	private UILabel txtCity;
	private UISprite imgSex;
	private UITexture imgPhotoIcon;
	private UIButton btnAddFriend;
    private VipHeadIcon vipHead;
    private VipName vipName;
    private UIPlayerTitle PlayerTitle;

    public override long UniqueId { get { return CharId;} }
	public long CharId { set { charId=value;} get { return charId;} }
	
	/// <summary>
	/// The tag id is resolved through the data loader; an unknown id clears the label.
	/// </summary>
	public int Tag { set {
            if(null != txtTag)
			    {
				    PlayerTag tag = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTag(value);
				    txtTag.text = (tag == null) ? string.Empty: tag.Word;
			    }
		        } }
	
	public string Name { set {
             if(txtName != null)
                {
                    txtName.text = value;
                }} 
                get
			    {
				    if (txtName != null)
				    {
					    return txtName.text;
				    }
				    return string.Empty;
			     } }

    public Color NameColor
    {
        set {
            if (txtName != null)
            {
                txtName.color = value;
            }
        } 
    }

	/// <summary>
	/// 0 selects the male sprite; any other value selects the female one.
	/// </summary>
	public byte Sex { set {
             if(imgSex != null)
                {
                      imgSex.spriteName = (value == 0)?
                                            "Male" : "Female"; 
                }
             } }
	
	public string Photo { set {
            if(imgPhotoIcon != null)
            {
                // The previous widget is passed in and the returned one kept, so only the latest
                // widget is held for release.
                headIconWidget =  UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, value, imgPhotoIcon);      
            }
            } }
	
	/// <summary>
	/// Write-only: true hides the add button, false shows it.
	/// </summary>
	public bool becomeFriend { set {
                if(null != btnAddFriend)
                {
                    btnAddFriend.gameObject.SetActive(!value);
                }
            }
    }
	
	public void setInfo(ZenmeTec.BusinessCardInfo friendInfo)
	{
        // A null card hides the row, which is how Awake leaves it until data arrives.
        if (friendInfo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        byte charSex = friendInfo == null ? (byte)0 : friendInfo.Sex;
        charId = (friendInfo == null)? 0 :friendInfo.CharId;		
		Name = (friendInfo == null)? "???" : friendInfo.Name;
        Tag = (friendInfo == null) ? 0 : friendInfo.TagId;
		
		if(txtDistance)
		{
			txtDistance.text = MathUtility.CalculateDistanceString(friendInfo);
			// The distance label and the name label share the same sex-based color and effect
			// color.
			txtDistance.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(charSex);
            txtDistance.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(charSex);
		}
		if(txtCity)
		{
            // City text is shown only for cards whose Open flag is set, matching the rule that
            // gates distance sorting in CompareSearchInfo.
            if(friendInfo.Open)
            {
			    txtCity.text = friendInfo.Location;
            }
            else
            {
                txtCity.text = string.Empty;
            }
		}
		if (null != txtName)
		{
			txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(charSex);
            txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(charSex);
		}
		Sex = charSex;

        if (null != vipHead)
        {
            vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(friendInfo, EVipResStyle.Head));
        }

        if (null != vipName)
        {
            vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(friendInfo, EVipResStyle.Name));
        }

        if (null != PlayerTitle)
        {
            PlayerTitle.ResetInfo(friendInfo);
        }
        Photo = (friendInfo == null) ? "0" : friendInfo.HeadIconId;       
        // Starts visible, then is hidden for a card with CharId 0 or for someone already in the
        // friend list, so the add button appears only for people not yet added.
        becomeFriend = false;
        if (friendInfo == null || friendInfo.CharId == 0)
        {
            becomeFriend = true;
        }
        else
        {
            becomeFriend = FriendLogicMain.Instance.HaveThisFriend(friendInfo.CharId);
        }
	}
		
	// Privates...
	private void InitCtrl()
	{
		txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "MyInfo/Name");
		txtDistance = NGUITools.FindChildComponent<UILabel>(gameObject, "MyInfo/Distance");
		imgSex = NGUITools.FindChildComponent<UISprite>(gameObject, "MyInfo/Sex");
		imgPhotoIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "MyInfo/Photo/PhotoTex");
		btnAddFriend = NGUITools.FindChildComponent<UIButton>(gameObject, "AddButton");
		txtCity = NGUITools.FindChildComponent<UILabel>(gameObject, "MyInfo/City");
        vipHead = NGUITools.FindChildComponent<VipHeadIcon>(gameObject, "MyInfo/Photo/VipHead");
        vipName = NGUITools.FindChildComponent<VipName>(gameObject, "MyInfo/VipName");
        PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "MyInfo/Player");
	}
	
	void Awake()
	{
		InitCtrl();
		setInfo(null);
	}
    void Start()
    {
    }
    		
	void OnAddButtonClick()
	{
        // Sends the request with the search UI as its source.
        FriendLogicMain.Instance.AddNewFriend(charId, EAddFriendUI.FriendSearch);
	}
	void OnClickBusinessCard()
	{
		BusinessCardMgr.Instance.ShowBusinessCard(charId, true);
	}

    public override void OnSelectItem(bool select)
    {
    }

    public override void OnClick()
    {
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        // A null item casts to null and returns early; an item of another type would make this
        // cast throw.
        FriendSearchPanel.SearchCharacterInfo cboFriendInfo = (FriendSearchPanel.SearchCharacterInfo)item;
        if(cboFriendInfo == null)
        {
            return;
        }

        setInfo(cboFriendInfo.cardInfo);
    }

    void OnDestroy()
    {
        // The widget exists only once Photo has been set, hence the check.
        if (headIconWidget != null)
        {
            UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
        }
    }
}
