/*
 * Shows one contact row in the friend list. Awake finds the name, sex, photo, vip head, title,
 * mask and background widgets under fixed paths, and turns the button's hover sprite into the
 * offline background. SetContactInfo binds a ChatContactInfo and pushes its fields into those
 * widgets. Selected and Online together decide the background, circle and mask, and visual updates
 * happen only while the row is active in the hierarchy. Clicks report the bound contact's charId
 * through onClickCallBack.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Chat/ChatFriendSummary")]
public class ChatFriendSummary : MonoBehaviour
{
    public delegate void OnCtrlClickCallBack(long charId);

    private bool bSelected = false;
    private string szNormalSprite = null;
    private string szPressedSprite = null;
    private string szOfflineSprite = null;
    private UISprite imgBackGrd = null;
    private UIImageButton btnContainer = null;
    private ChatContactInfo contactInfo = null;
    private UserHeadIconWidget headIconWidget = null;
    private UILabel txtName = null;
    private UISprite imgSex = null;
    private UITexture imgPhotoIcon = null;
    private TweenPosition tweenPostion = null;
    private UISprite m_CircleSprite = null;
    private UISprite m_MaskSprite = null;
    private VipHeadIcon vipHead = null;
    private UIPlayerTitle PlayerTitleScript = null;

	public bool Online
	{
        // Reads and writes the flag on the bound ChatContactInfo object itself, so anything else
        // holding that object sees the change; with nothing bound it reads false.
        get {
            return contactInfo != null ? contactInfo.online : false;
        }
        set {
            if (contactInfo != null) {
                contactInfo.online = value;
            }
            // Re-assigning Selected recomputes the sprites for the new online state.
            this.Selected = this.Selected;
        }
	}
	
	public bool Selected
	{
		get
		{
			return this.bSelected;
		}
		set
		{
			this.bSelected = value;
			
			// Background choice: the pressed sprite when selected, else the original normal sprite
			// when online, else the offline sprite taken from the hover slot in Awake.
			string offlineColor = this.Online?this.szNormalSprite:this.szOfflineSprite;
			
			// Visuals are skipped while the row is inactive, but bSelected is still stored, so a
			// later assignment applies it.
			if (null != this.btnContainer && isActive)
			{
				this.btnContainer.normalSprite = (this.bSelected) ? this.szPressedSprite : offlineColor;
			    if (null != this.imgBackGrd) {
			        this.imgBackGrd.spriteName = this.btnContainer.normalSprite;
                }
			}
            
            if (null != this.m_CircleSprite && isActive)
            {
                this.m_CircleSprite.spriteName = (this.bSelected) ? "YellowCircle" : "RedCircle";
            }

            if (null != this.m_MaskSprite && isActive)
            {
                // The mask is shown exactly when the contact is offline.
                this.m_MaskSprite.gameObject.SetActive(!this.Online);
            }
		}
	}
	
    public long CharId {
        get {
            // 0 stands for 'no bound contact', and setting the id with no contact bound does
            // nothing.
            return contactInfo == null ? 0 : contactInfo.charId;
        }
        set {
            if (contactInfo != null) {
                contactInfo.charId = value;
            }
        }
    }

    public void SetContactInfo(ChatContactInfo info)
    {
        // A null info is ignored and the previous binding is kept.
        if (info == null)
        {
            return;
        }

        this.contactInfo = info;
		
        if (null != this.txtName && isActive)
        {
            // Empty names show as "???"; the name and outline colours come from the data loader by
            // sex.
            this.txtName.text = string.IsNullOrEmpty(contactInfo.name) ? "???" : this.contactInfo.name;
            this.txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(info.sex);
            this.txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(info.sex);
            
        }

        if (null != this.imgSex && isActive)
        {
            // Sex 0 shows the Male sprite; every other value shows Female.
            this.imgSex.spriteName = (this.contactInfo.sex == 0) ? "Male" : "Female";
        }

        // Assigning through Online refreshes the background, circle and mask for the new contact.
        this.Online = info.online;

        if (this.isActive)
        {
            // An empty photo falls back to "0"; the returned widget is kept so the next call
            // passes it back in and OnDestroy can release it.
            string szPhoto = string.IsNullOrEmpty(contactInfo.photo) ? "0" : contactInfo.photo;
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, szPhoto, this.imgPhotoIcon);
        }

        if (null != vipHead  && isActive)
        {
            vipHead.Reset(contactInfo.iVipHead);
        }

        if (null != PlayerTitleScript && isActive)
        {
            PlayerTitleScript.ResetInfo(contactInfo.name, contactInfo.sex, contactInfo.iVipLevel, contactInfo.iTagId, contactInfo.szGuildName);
        }
    }
	
    public void RockNow()
    {
        if (null != this.tweenPostion && isActive)
        {
            this.tweenPostion.enabled = true;
        }
    }

    public void RockStop()
    {
        ResetHeadPos();

        if (null != this.tweenPostion && isActive)
        {
            this.tweenPostion.enabled = false;
        }
    }

    private void ResetHeadPos()
    {
        if (null == tweenPostion)
        {
            return;
        }

        // Puts the photo offset back at the tween's start point so a stopped rock leaves no
        // displacement; unlike RockNow and RockStop, this runs even while inactive.
        tweenPostion.transform.localPosition = tweenPostion.from;
    }

    private bool isActive
    {
        get
        {
            return this.gameObject.activeInHierarchy;
        }
    }

    private void Awake()
    {
        this.txtName = NGUITools.FindChildComponent<UILabel>(this.gameObject, "Label");
        this.imgSex = NGUITools.FindChildComponent<UISprite>(this.gameObject, "Sex");
        this.imgPhotoIcon = NGUITools.FindChildComponent<UITexture>(this.gameObject, "PhotoOffset/PhotoTexture");
        this.tweenPostion = NGUITools.FindChildComponent<TweenPosition>(this.gameObject, "PhotoOffset");
        // Each row starts stopped and at its tween start position.
        this.RockStop();

        this.m_MaskSprite = NGUITools.FindChildComponent<UISprite>(this.gameObject, "Mask");
        this.imgBackGrd = NGUITools.FindChildComponent<UISprite>(this.gameObject, "Background");

        this.btnContainer = this.gameObject.GetComponent<UIImageButton>();
        if (null != this.btnContainer)
        {
            this.szNormalSprite =  this.btnContainer.normalSprite;
            this.szPressedSprite = this.btnContainer.pressedSprite;
            this.szOfflineSprite = this.btnContainer.hoverSprite;
            // Pressed and hover both show the pressed sprite, which frees the former hover sprite,
            // now in szOfflineSprite, to serve as the offline background.
            this.btnContainer.pressedSprite = this.btnContainer.hoverSprite = this.szPressedSprite;
        }
        
        this.m_CircleSprite = NGUITools.FindChildComponent<UISprite>(this.gameObject, "RedCircle");

        vipHead = NGUITools.FindChildComponent<VipHeadIcon>(gameObject, "PhotoOffset/VipHead");

        PlayerTitleScript = NGUITools.FindChildComponent<UIPlayerTitle>(this.gameObject, "Player");
    }

    private void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }

    private void OnClick()
    {
        // NGUI sends OnClick to this object; the callback gets CharId, which is 0 when no contact
        // is bound.
        if (onClickCallBack != null)
        {
            onClickCallBack(CharId);
        }
    }

    public OnCtrlClickCallBack onClickCallBack;
}
