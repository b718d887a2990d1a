/*
 * Shows one mail in the mail list and tracks which list entry is selected. Awake looks up the
 * child widgets by name, and assigning setMailSingleItemData then writes time, sender, title, gift
 * flag and read state into them. If Awake has not run first, those fills skip silently. Selection
 * is shared through static fields: selecting one item deselects the previous one, records its mail
 * id and asks MailLogic to show that mail. OnClick is the entry point for selection.
 */
using UnityEngine;
using ZenmeTec;

//one item of the mail list, filled by setMailSingleItemData and selected by click
public class MailSingleItem : MonoBehaviour
{
	private UISprite m_MailItemBackGround;						//back ground graph			
    private UILabel  m_MailItemSenderName;			//mail sender name
	private GameObject m_MailItemGiftIcon;			//gift flag		
    private UISprite m_MailItemStateIcon; 			//mail state
    private UILabel m_MailItemTitle;         		//mail title
	private UILabel m_MailItemTime;					//time to sent		
    private GameObject m_MailItemDelBtn;           //destroy this mail
    private bool bSelect = false;                   //tag this mail selected
	/// <summary>
	/// Static, so every item in the list sees the same current selection; the Selected setter uses
	/// it to deselect the previous item.
	/// </summary>
	public static MailSingleItem lastSelectSummary = null;
	public OnCtrlClickCallBack onClickCallBack;

    private static long lastSelectMailId = 0;		//mail id of the last selected item

    /// <summary>
    /// Written by the Selected setter only when a different item becomes selected. Neither this
    /// setter nor ForceSetLastSelectMailId touches lastSelectSummary, so the id and the selected
    /// item can differ.
    /// </summary>
    public static long LastSelectMailId
    {
        get { return lastSelectMailId; }
        set { lastSelectMailId = value; }
    }

    private Color m_SenderNameColor = Color.white;	//sender name color as set up in the prefab

    //store mail item data
    private MailLogic.MailDataInfo MailSingleItemData = new MailLogic.MailDataInfo();
	/// <summary>
	/// Returns 0 when there is no data or no mailItem, so an empty item reports id 0.
	/// </summary>
	public long MailID{
		get{
			if(MailSingleItemData == null || MailSingleItemData.mailItem == null)
			{return 0;}
			return MailSingleItemData.mailItem.MailId;
		}
	}
	
	public static void ForceSetLastSelectMailId (long mailId)
	{
		lastSelectMailId = mailId;
	}

    /// <summary>
    /// The data is stored before the fills run, since the gift and state checks read
    /// MailSingleItemData rather than the passed value.
    /// </summary>
    public MailLogic.MailDataInfo setMailSingleItemData
    {
        get { return MailSingleItemData; }
        set 
        { 
            MailSingleItemData = value;
            SetMailItemData(MailSingleItemData);
            setGiftIcon(isShowGiftIcon());
            setMailState(isOpenMail());
        }
    }

	private void Awake()			//find all the widgets of this item
	{
        m_MailItemBackGround = NGUITools.FindChildComponent<UISprite>(gameObject, "Background");
        m_MailItemSenderName = NGUITools.FindChildComponent<UILabel>(gameObject, "Info");
        // Keeps the prefab's own color before any fill changes the label.
        if (null != m_MailItemSenderName) { m_SenderNameColor = m_MailItemSenderName.color; }
        m_MailItemGiftIcon = NGUITools.FindChild(gameObject, "PresentLabel");
        m_MailItemStateIcon = NGUITools.FindChildComponent<UISprite>(gameObject, "Sprite");
        m_MailItemTitle = NGUITools.FindChildComponent<UILabel>(gameObject, "Style");
        m_MailItemTime = NGUITools.FindChildComponent<UILabel>(gameObject, "Time");
        m_MailItemDelBtn = NGUITools.FindChild(gameObject, "DelButton");
        bSelect = false;
	}

    //fill the widget with the mail data
    private void SetMailItemData(MailLogic.MailDataInfo info)
    {
		// Returns before touching any label if the data or any of the three labels is missing; the
		// title is then left unset too, since setMailContent is only reached at the end.
		if (info == null){return;}
		if (info.mailItem == null){return;}
        if (null == m_MailItemSenderName) { return; }
        if (null == m_MailItemTitle) { return; }
        if (null == m_MailItemTime) { return; }

		//set mail time
        System.DateTime datetime = MathUtility.TransSrvTimeStampToLocalTime(info.mailItem.CreateTime);
        // Only the minute is zero-padded: minute 5 becomes "05", while month, day and hour are
        // written as plain numbers, so hour 9 stays "9".
        string minute = datetime.Minute.ToString();
        if (minute.Length == 1)
        {
        	minute = "0" + minute;
        }
        string ElapseTime = StringFormat.Format("{0}-{1}-{2} {3}:{4}", datetime.Year, datetime.Month, datetime.Day,datetime.Hour,minute);
        m_MailItemTime.text = ElapseTime;
        
        //set sender		
        if(info.mailItem.Type != MailType.GIFT &&
			info.mailItem.Type != MailType.SHOPING_DONATE)
        {
            // Every type except GIFT and SHOPING_DONATE shows the localized system-message text as
            // sender.
            string SystemMessage = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_SYSTEMMESSAGE);
            m_MailItemSenderName.text = SystemMessage;

            m_MailItemSenderName.color = new Color(255, 0, 0, 255);
        }
        else
        {
            // Restores the color captured in Awake, because an earlier system-mail fill on the
            // same label may have recolored it.
            m_MailItemSenderName.text = info.mailItem.Name;
            m_MailItemSenderName.color = m_SenderNameColor;
        }
		
        setMailContent(info);
    }

    //set the content according to mail type 
    private void setMailContent(MailLogic.MailDataInfo MailData)
    {
        if (MailData == null) { return; }
        if (MailData.mailItem == null) { return; }
		// The title comes from localized text chosen by type. The two donate types put the stored
		// sender name in place of the {0} placeholder, and any type not listed falls back to the
		// mail's own Title.
		if(MailData.mailItem.Type == MailType.SHOPING_DONATE)
		{
			string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_SHOP_DONATE_TITLE);
            // With Name "A", a template "{0} x" becomes "A x"; Replace swaps every occurrence of
            // {0}.
            mailText = mailText.Replace("{0}", MailData.mailItem.Name);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
		}
		else if(MailData.mailItem.Type == MailType.PACK_DONATE)
		{
			string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_PACK_DONATE_TITLE);
			mailText = mailText.Replace("{0}", MailData.mailItem.Name);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
		}
		else if(MailData.mailItem.Type == MailType.CREATE_PLAYER)
		{
			string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_CREATE_PLAYER_TITLE);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
		}
        else if (MailData.mailItem.Type == MailType.RANK_PRIZE)
        {
            string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_RANK_PRIZE_TITLE);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
        }
        else if (MailData.mailItem.Type == MailType.USEWAN_ACTIVECODE)
        {
            string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_USEWAN_ACTIVECODE_TITLE);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
        }
        else if (MailData.mailItem.Type == MailType.USERGRADE_MAIL)
        {
            string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.MAIL_USERGRADE_TITLE);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
        }
        else if (MailData.mailItem.Type == MailType.WEDDING_THANK)
        {
            string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.WEDDING_FINISHMAIL);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
        }
        else if (MailData.mailItem.Type == MailType.POINT_WALL)
        {
            string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.POINTWALL_MAILTITLE);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
        }
        else if (MailData.mailItem.Type == MailType.CHAPTER_PRIZE)
        {
            string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.PASSMODE_MAIL_TITLE);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
        }
        else if (MailData.mailItem.Type == MailType.SIGN_IN_AWARD)
        {
            string mailText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.SIGNIN_MAIL_TITLE);
            if (null != m_MailItemTitle)
            {
                m_MailItemTitle.text = mailText;
            }
        }
        else
        {
            if (null != m_MailItemTitle)
            {
                // Reached by every type not matched above, GIFT included.
                m_MailItemTitle.text = MailData.mailItem.Title;
            }
        }	
    }
	
    //this element is selected or not
    public bool Selected
    {
        get { return bSelect; }
        set
        {
            // The flag is stored before the widget checks. With a missing background or delete
            // button, the getter reports the new value but nothing else happens: the previous item
            // is not deselected and no query is sent.
            bSelect = value;
            if (null == m_MailItemBackGround)
            {
                return;
            }
            if (null == m_MailItemDelBtn)
            {
                return;
            }
            //if chose, change background and show delete button
            if (bSelect)
            {
				// Only a change of item swaps the static selection; the old item is deselected
				// through its own setter, which takes the else branch.
				if(lastSelectSummary != this)
                {
					if(null!=lastSelectSummary)
                    {
						lastSelectSummary.Selected = false;
					}
					lastSelectSummary = this;
                    LastSelectMailId = MailID;
				}
                m_MailItemBackGround.spriteName = "YellowBackSlice";
                m_MailItemDelBtn.SetActive(true);
				// Runs on every select, even a repeat click on the item that is already selected,
				// so the detail query is sent again each time.
				MailLogic.Instance.CurSelectMailItemID = MailID;
				MailLogic.Instance.QueryShowMailinfoMsg(MailID);
            }
            else
            {
                // Deselecting changes only the visuals; lastSelectSummary and the MailLogic
                // selection keep their values.
                m_MailItemBackGround.spriteName = "RedBackSlice";
                m_MailItemDelBtn.SetActive(false);
            }
        }
    }
    //set show gift icon
    private void setGiftIcon(bool bvisble)
    {
        if (null == m_MailItemGiftIcon)
        {
            return;
        }
        m_MailItemGiftIcon.SetActive(bvisble);
    }

    //update state icon, weather opened
    private void setMailState(bool bOpen)
    {
        if (null == m_MailItemStateIcon)
        {
            return;
        }
        if (bOpen)
        {
            m_MailItemStateIcon.spriteName = "Looked";
        }
        else
        {
            m_MailItemStateIcon.spriteName = "UnLooked";
        }
    }

    //check if the mail has been opened
    private bool isOpenMail()
    {
        if (MailSingleItemData == null) { return false; }
        // ClientMailState 1 and 2 both count as opened. Together with isShowGiftIcon: state 0
        // gives UnLooked with the gift flag, 1 gives Looked with the flag, and 2 gives Looked
        // without it.
        if (MailSingleItemData.ClientMailState == 1
            || MailSingleItemData.ClientMailState == 2)
        {
            return true;
        }
        return false;
    }

    //check if show gift icon
    private bool isShowGiftIcon()
    {
        // Null data hides the flag; any state other than 2 shows it.
        if (MailSingleItemData == null) { return false; }
        if (MailSingleItemData.ClientMailState == 2)
        {
            return false;
        }
        return true;
    }

    //call back the function when emulate click
    public virtual void OnClick()
    {
        // Goes through the Selected setter, so a click also deselects the previous item and
        // requests the mail details.
        Selected = true;
    }
}
