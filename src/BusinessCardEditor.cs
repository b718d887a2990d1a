/*
 * Edit form for a player's business card. Awake finds the child widgets by hierarchy path and
 * registers event handlers, which OnDestroy unregisters. InitBusinessCardInfo copies a
 * BusinessCardInfo into properties whose setters also push each value into the matching widget.
 * OnEditDone reads the widgets back into the fields, clamping height and weight. Head icon and
 * photo uploads report to a static callback that reaches the live editor through a static
 * reference.
 */
using System;
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("welroro/BusinessCard/BusinessCardEditor")]
public class BusinessCardEditor : MonoBehaviour
{
    private ZenmeTec.BusinessCardInfo origBusinessCardInfo;

    #region 数据域
    /// <summary>
    /// Stored with the opposite sense to KeepSecret: the card carries Open, while the checkbox
    /// shows secrecy.
    /// </summary>
    private bool open;
    private string location;
    private double latitude;
    private double longitude;
    private string headIconId;
    private byte constellationId;
    private int height;
    private int weight;
    private string moodMessage;
    private string voiceMessage;
    private short tagid;

    #endregion

    #region 显示数据域
    UILabel TagTitle;
    UISlicedSprite TagBack;
    UILabel SmallTagTitle;
    UISlicedSprite SmallTagBack;
    // 头像
    UITexture photoTexture;
    private UserHeadIconWidget headIconWidget = null;
    // 位置
    UILabel txtCity;
    // 保密
    UICheckbox chkKeepSecret;
    // 生日
    BirthdayCtrl cboBirthday;
    string birthday = string.Empty;
    // 身高
    UIInput txtHeight;
    // 体重
    UIInput txtWeight;
    // 心情文字
    UIInput cboTextMoodInput;
    // 声音
    UIVoiceCtrl cboVoiceMood;

    //城市选择脚本
    CityEditorCtrl cboCityEditorCtrl;
    PlayerTagSelectPanel cboPlayerTagSelectPanel;

	/// <summary>
	/// 编辑头像相关
	/// </summary>
	private GameObject objPrePhotoPicker; //上传头像拾取器相关按钮的显示控制


    public void InitBusinessCardInfo(ZenmeTec.BusinessCardInfo info)
    {
        origBusinessCardInfo = info;
        // Setters skip widgets Awake did not find, so values set before Awake reach the fields but
        // not the UI.
        this.Location = info.Location;
        // Coordinates have no setters and are written straight to the fields.
        this.latitude = info.Latitude;
        this.longitude = info.Longitude;

        // Inverted because the checkbox means keep secret, while the card stores Open.
        this.KeepSecret = !info.Open;
        // The TagID setter looks up the tag and shows or hides the tag widgets.
        this.TagID = info.TagId;
        this.HeadIconId = info.HeadIconId;
        this.Birthday = info.Birthday;
        this.ConstellationId = info.ConstellationId;
        this.Height = info.Height;
        this.Weight = info.Weight;
        this.MoodMessage = info.MoodMessage;
        this.VoiceMessage = info.MoodMessageByVoice;

        // The Birthday setter only stores the string, so the birthday control is filled here.
        if (null != cboBirthday)
            cboBirthday.InitDate(this.Birthday);
        // FilterSex is set before InitTagPanel so the panel is built for the card owner's sex.
        if (null != cboPlayerTagSelectPanel)
            cboPlayerTagSelectPanel.FilterSex = info.Sex;
        
        if (null != cboPlayerTagSelectPanel)
            cboPlayerTagSelectPanel.InitTagPanel();
        // The detected city is read back later in OnEditDone from CityEditorCtrl's static values.
        if (null != cboCityEditorCtrl)
            cboCityEditorCtrl.ManualStartUpdatingLocation();
    }
    /// <summary>
    /// Write-only switch that shows or hides all four tag widgets together, skipping any that were
    /// not found.
    /// </summary>
    private bool VisiableTag
    {
        set
        {
            if (null != TagTitle) TagTitle.gameObject.SetActive(value);
            if (null != TagBack) TagBack.gameObject.SetActive(value);
            if (null != SmallTagTitle) SmallTagTitle.gameObject.SetActive(value);
            if (null != SmallTagBack) SmallTagBack.gameObject.SetActive(value);
        }
    }
    /// <summary>
    /// Handler for PlayerTagSelectTag. The payload must be a boxed int, since unboxing any other
    /// type, even short, throws. A value such as 40000 wraps to -25536 when narrowed to short.
    /// </summary>
    private void UpdateTagID(object obj)
    {
        if (null != obj)
        {
            int i = (int)obj;
            TagID = (short)i;
        }
    }

    /// <summary>
    /// Tag
    /// </summary>
    public short TagID
    {
        get { return tagid; }
        set
        {
            tagid = value;
            // An id with no tag entry hides every tag widget and changes no text or colour.
            PlayerTag cli_PlayerTag = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerTag(tagid);
            if (cli_PlayerTag == null)
            {
                VisiableTag = false;
                return;
            }
            VisiableTag = true;
            // Each widget is skipped if it is missing or its colour string is null. The centre
            // label shows Title and the left label shows Word.
            if (null != TagTitle && null != cli_PlayerTag.FontColor)
            {
                TagTitle.text = cli_PlayerTag.Title;
                // The hex colour is parsed starting at index 0 of the string.
                TagTitle.color = NGUITools.ParseColor(cli_PlayerTag.FontColor, 0);
            }
            if (null != TagBack && null != cli_PlayerTag.BgColor)
            {
                TagBack.color = NGUITools.ParseColor(cli_PlayerTag.BgColor, 0);
            }
            if (null != SmallTagTitle && null != cli_PlayerTag.FontColor)
            {
                SmallTagTitle.text = cli_PlayerTag.Word;
                SmallTagTitle.color = NGUITools.ParseColor(cli_PlayerTag.FontColor, 0);
            }
            if (null != SmallTagBack && null != cli_PlayerTag.BgColor)
            {
                SmallTagBack.color = NGUITools.ParseColor(cli_PlayerTag.BgColor, 0);
            }
        }
    }

    /// <summary>
    /// 位置，城市
    /// </summary>
    public string Location
    {
        get { return location; }
        set
        {
            location = value;
            if (null != txtCity)
            {
                txtCity.text = location;
            }
        }
    }

    /// <summary>
    /// 保密
    /// </summary>
    public bool KeepSecret
    {
        // Derived from open, so KeepSecret and open can never disagree.
        get { return !open; }
        set
        {
            open = !value;
            if (null != chkKeepSecret)
            {
                chkKeepSecret.isChecked = value;
            }
        }
    }

    /// <summary>
    /// 生日
    /// </summary>
    public string Birthday
    {
        get { return birthday; }
        set
        {
            birthday = value;
        }
    }

    /// <summary>
    /// 星座
    /// </summary>
    public byte ConstellationId
    {
        get { return constellationId; }
        set
        {
            constellationId = value;
        }
    }

    /// <summary>
    /// 所在城市经纬度
    /// </summary>
    public double Latitude
    {
        // Set only by InitBusinessCardInfo and by OnEditDone when a city was detected.
        get { return latitude; }
    }
    public double Longitude
    {
        get { return longitude; }
    }

    /// <summary>
    /// 身高
    /// </summary>
    public int Height
    {
        get { return height; }
        set
        {
            height = value;
            if (null != txtHeight)
            {
                txtHeight.text = height.ToString();
            }
        }
    }

    /// <summary>
    /// 体重
    /// </summary>
    public int Weight
    {
        get { return weight; }
        set
        {
            weight = value;
            if (null != txtWeight)
            {
                txtWeight.text = weight.ToString();
            }
        }
    }

    /// <summary>
    /// 头像
    /// </summary>
    public string HeadIconId
    {
        get { return headIconId; }
        set
        {
            headIconId = value;
            // The returned widget replaces the current one and is released in OnDestroy.
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, value, photoTexture);
        }
    }

    /// <summary>
    /// 心情和签名
    /// </summary>
    public string MoodMessage
    {
        get { return moodMessage; }
        set
        {
            moodMessage = value;
            if (null != cboTextMoodInput)
            {
                cboTextMoodInput.text = moodMessage;
            }
        }
    }
    public string VoiceMessage
    {
        get { return voiceMessage; }
        set
        {
            voiceMessage = value;
            if (null != cboVoiceMood)
            {
                // Each set rebuilds the speaker data with type Other, marks it played and resets
                // the control's length display.
                cboVoiceMood.speakerData = new SpeakerData(voiceMessage, ESpeakerType.Other);
                cboVoiceMood.played = true;
                cboVoiceMood.SetCtrlLenMin();
            }
        }
    }


    public bool showHeadIconPicker
    {

        // Reads false when the picker control was not found.
        get { return objPrePhotoPicker == null ? false : objPrePhotoPicker.activeInHierarchy; }
        set
        {
            if (objPrePhotoPicker != null)
            {
                objPrePhotoPicker.SetActive(value);
            }
        }

    }

    #endregion
    // 生日转换成string来显示
    public void SetBirthday(DateTime birth)
    {
        // DateTime.ToString uses the current culture's format, so the stored text depends on the
        // device locale.
        Birthday = birth.ToString();
    }
    public void SetHeight(string text)
    {
        int height = 0;
        // TryParse leaves 0 when the text is not a number.
        int.TryParse(text, out height);
        // Negative values become 1 and values above 300 become 300, while 0 is kept: "-5" gives 1,
        // "abc" gives 0, "420" gives 300.
        if (height < 0) height = 1; if (height > 300) height = 300;
        Height = height;
    }
    public void SetWeight(string text)
    {
        int weight = 0;
        int.TryParse(text, out weight);
        // Same rule as height: "-2" gives 1, "" gives 0, "999" gives 300.
        if (weight < 0) weight = 1; if (weight > 300) weight = 300;
        Weight = weight;
    }
    public void SetMoodMessage(string text)
    {
        MoodMessage = text;
    }
    public void OnEditDone()
    {
        // 城市位置
        if (CityEditorCtrl.isDetect)
        {
            Location = CityEditorCtrl.City;
            latitude = CityEditorCtrl.Latitude;
            longitude = CityEditorCtrl.Longitude;
        }

        // 星座/生日
        if (null != cboBirthday)
        {
            // Constellation and birthday both come from the birthday control.
            ConstellationId = (byte)cboBirthday.GetConstellation();
            SetBirthday(cboBirthday.GetBirthday());
        }

        // 身高
        if (null != txtHeight)
        {
            SetHeight(txtHeight.text);
        }

        // 体重
        if (null != txtWeight)
        {
            SetWeight(txtWeight.text);
        }

        // 心情文字
        if (null != cboTextMoodInput)
        {
            SetMoodMessage(cboTextMoodInput.text);
        }
    }

	//子UI实例
	private static BusinessCardEditor This = null;
    /// <summary>
    /// Sets the static This used by OnUploadHeadIconCallBack; OnDestroy clears it. If two editors
    /// exist, the last one awakened is the one reached.
    /// </summary>
    void Awake()
    {
        //获取子UI实例
        BusinessCardEditor.This = this;

        //找控件
		this.objPrePhotoPicker = NGUITools.FindChild(this.gameObject, "PrePhotoPickerCtrl");
		// An inactive picker is switched on so GetComponentsInChildren, which skips inactive
		// objects by default, finds its PrePhotoPickerEvent components, and each gets the static
		// upload callback. A picker that starts active gets no callback assigned here.
		if (this.objPrePhotoPicker != null && this.objPrePhotoPicker.activeSelf!=true)
		{
			this.objPrePhotoPicker.SetActive(true);
			PrePhotoPickerEvent[] ePrePhotoPickerEvents = this.objPrePhotoPicker.GetComponentsInChildren<PrePhotoPickerEvent>();
			if (ePrePhotoPickerEvents != null)
			{
				foreach (PrePhotoPickerEvent oPrePhotoPickerEvent in ePrePhotoPickerEvents)
				{
					oPrePhotoPickerEvent.callBack = new PhotoPickerMgr.UserPicUploadCallBack(OnUploadHeadIconCallBack);
				}
			}
		}

        // Paths are relative to this object. A missing child leaves its field null, and the
        // matching setter then skips it.
        photoTexture = NGUITools.FindChildComponent<UITexture>(this.gameObject, "Photo/PhotoTex");
        cboCityEditorCtrl = NGUITools.FindChildComponent<CityEditorCtrl>(this.gameObject, "EditDetail/Edit1/Input");
        txtCity = NGUITools.FindChildComponent<UILabel>(this.gameObject, "EditDetail/Edit1/Input/CoreLocation");
        chkKeepSecret = NGUITools.FindChildComponent<UICheckbox>(this.gameObject, "EditDetail/Edit1/Checkbox");
        cboBirthday = NGUITools.FindChildComponent<BirthdayCtrl>(this.gameObject, "EditDetail/Edit2");
        txtHeight = NGUITools.FindChildComponent<UIInput>(this.gameObject, "EditDetail/Edit3/Input");
        txtWeight = NGUITools.FindChildComponent<UIInput>(this.gameObject, "EditDetail/Edit4/Input");
        cboTextMoodInput = NGUITools.FindChildComponent<UIInput>(this.gameObject, "EditMood/SignName/Input");
        cboVoiceMood = NGUITools.FindChildComponent<UIVoiceCtrl>(this.gameObject, "EditMood/Voice/VoiceCtrl");

        //tag
        TagTitle = NGUITools.FindChildComponent<UILabel>(this.gameObject, "EditMood/Tag/MyTagGroup/MyTagCenter/Label");
        TagBack = NGUITools.FindChildComponent<UISlicedSprite>(this.gameObject, "EditMood/Tag/MyTagGroup/MyTagCenter/MyTagBack");
        SmallTagTitle = NGUITools.FindChildComponent<UILabel>(this.gameObject, "EditMood/Tag/MyTagGroup/MyTagLeft/Label");
        SmallTagBack = NGUITools.FindChildComponent<UISlicedSprite>(this.gameObject, "EditMood/Tag/MyTagGroup/MyTagLeft/MyTagBack");
        cboPlayerTagSelectPanel = NGUITools.FindChildComponent<PlayerTagSelectPanel>(this.gameObject, "EditMood/Tag/FriendTagPanel");

        //MoodMessage.Ctrl_UIInput.ignoreDrag属性设为false
        if (null != this.cboTextMoodInput) this.cboTextMoodInput.ignoreDrag = false;
        #region 事件注册
        // OnDestroy unregisters using fresh delegates to the same methods, which are equal to
        // these under delegate equality.
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_HeadIconClipOK, new HandleEvent(OnHeadIconClipOK));
		EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_ShowPrePickerCtrl, new HandleEvent(this.OnPrePickerShow));
        EventMgr.Instance.RegisterEvent(EEventType.PlayerTagSelectTag, new HandleEvent(UpdateTagID));
        #endregion
    }
	//子UI销毁
	void OnDestroy()
	{
        BusinessCardEditor.This = null;
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_HeadIconClipOK, new HandleEvent(OnHeadIconClipOK));
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_ShowPrePickerCtrl, new HandleEvent(this.OnPrePickerShow));
        EventMgr.Instance.UnRegisterEvent(EEventType.PlayerTagSelectTag, new HandleEvent(UpdateTagID));
        // Releases the widget most recently returned through the HeadIconId setter.
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
	}
	//上传头像的剪切成功后的回调
	void OnHeadIconClipOK(object param)
	{
        // An inactive editor ignores the clip result.
        if (!this.gameObject.activeInHierarchy) return;
        // Needs a non-null param of exactly HeadIconClipResult; derived types are ignored.
        if (param.GetType() != typeof(HeadIconClipResult)) return;
        HeadIconClipResult hicr = (HeadIconClipResult)param;

        //临时头像显示到界面上
        if (null != photoTexture)
        {
            photoTexture.mainTexture = hicr.texTempHeadIcon;
            // Turning the object off and on runs its disable and enable handling after the texture
            // change.
            photoTexture.gameObject.SetActive(false);
            photoTexture.gameObject.SetActive(true);
        }
        //头像文件id保存
		headIconId = hicr.fileName;
		PhotoPickerMgr.Instance.HideUI();
	}
	//上传头像窗口显示控制
	void OnPrePickerShow(object param)
	{
		this.showHeadIconPicker = (bool)param;
	}
	//上传头像的进度反馈
	public void OnUploadHeadIconProcess(UploadPicParam param)
	{
        if (!this.gameObject.activeInHierarchy) return;
		if (param == null)
		{
			return ;
		}
		// Only a failed head icon upload acts here: the business card leaves edit mode and its
		// head icon change flag is cleared.
		if (param.UploadType == EUploadPicType.HeadIcon && param.CurrState == EUploadPicState.Failure)
		{
            // 强制编辑头像失败，退到视图界面
            GlobalScriptInstanceMgr.Instance._DynamicUI.BusinessCard.EditMode = false;
            GlobalScriptInstanceMgr.Instance._DynamicUI.BusinessCard.isHeadIconIdChange = false;
			return;
		}
	}
	//上传头像的按照进度的进度 所有方法都要检查是否是自己上传的头像
	//使用静态方法
	static public void OnUploadHeadIconCallBack(UploadPicParam param){
        if (param == null)
        {
            return;
        }

        if (param.UploadType == EUploadPicType.HeadIcon)
        {
            if (param.CurrState == EUploadPicState.Failure)
            {
                //上传失败
                if (null != BusinessCardEditor.This) BusinessCardEditor.This.OnUploadHeadIconProcess(param);
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.UPLOAD_HEAD_ICON_FAILED, 3);
                PhotoPickerMgr.Instance.CloseUI();
                return;
            }
            else if (param.CurrState != EUploadPicState.Success) return;
			string strRelativePath = param.GetSrvFileName(EUploadSubPicType.HeadIcon);
			if (!string.IsNullOrEmpty(strRelativePath))
			{
                // An empty server path skips the reset request, but the picker still closes.
                BusinessCardMgr.Instance.SendResetHeadIcon(strRelativePath);
			}
            PhotoPickerMgr.Instance.CloseUI();
        }
		//相册
		else if (param.UploadType == EUploadPicType.Photo && param.CurrState == EUploadPicState.Success)
		{
			string fileName = param.GetSrvFileName(EUploadSubPicType.Photo);
			string thumbnailName = param.GetSrvFileName(EUploadSubPicType.PhotoThumbnail);
			// A photo needs both the full and thumbnail server names before it is added to the
			// album.
			if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(thumbnailName))
			{
				return;
			}
			
			PhotoAlbumMgr.Instance.UploadPhoto(fileName,thumbnailName);
		}
	}
}
