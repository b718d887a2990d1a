/*
 * Shows a scrollable list of contacts to pick as an invite target, with one row per contact and
 * tab buttons that switch the contact category. OnInitMainUI looks up the widgets, hides the
 * template row and builds the first list. Each rebuild goes through UpdateGrid, which clears the
 * old rows, highlights the chosen tab, fetches contacts from ChatContactInfoMgr and clones the
 * template into a TargetItem per contact. The static selection type must be set with SetType
 * before the window opens. It decides which list is loaded, which rows are skipped and whether the
 * tabs are visible. OnDestroyUI resets it to max.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// 选择邀请对象
/// </summary>
public class GUISelectTarget : GUIBase
{
	// select friend target
    private GameObject m_objCopy = null;
	
	// 按钮容器
	private GameObject m_BtnsGrid = null;
	
	private UIGrid m_Grid = null;
	
	private GameObject m_objParent = null;

	private UIDraggablePanel m_Panel = null;

	/// <summary>
	/// Rows currently shown. Each one owns a cloned GameObject and a head icon widget, and
	/// ClearGrid releases them before any rebuild.
	/// </summary>
	private List<TargetItem> m_lstItem = new List<TargetItem>();

    private UISprite m_RelaSprite = null;
    private UISprite m_FriendSprite = null;
    private UISprite m_DanceSprite = null;

    private UISprite m_AttentionSprite = null;

    private UISprite m_spTitle;

	public GUISelectTarget()
	{
      
	}
    /// <summary>
    /// Static, so it is shared by every instance and outlives the window. It is read in
    /// OnInitMainUI and UpdateGrid; max means no special mode.
    /// </summary>
    private static ESelectTargetType m_SelectTargetType = ESelectTargetType.max;
    public static void SetType(ESelectTargetType type)
    {
        m_SelectTargetType = type;
    }

    /// <summary>
    /// Inside this class, an unqualified GetType() call resolves to this static method, not to
    /// object.GetType.
    /// </summary>
    public static ESelectTargetType GetType()
    {
        return m_SelectTargetType;
    }
    
    // 初始化主界面
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;
        // After this, any UpdateItemSelectTarget event rebuilds the list through UpdateGrid. Its
        // argument must box an EChatType or int. OnDestroyUI removes the registration.
        EventMgr.Instance.RegisterEvent(EEventType.UpdateItemSelectTarget, UpdateGrid);

        GameObject obj = null;

		m_BtnsGrid =  GameObject.Find(m_strUIRoot + @"/Main/Back/Grid");

        obj = GameObject.Find(m_strUIRoot + @"/Main/Back/Grid/1FriendButton/Background");
        if (null != obj)
        {
            m_FriendSprite = obj.GetComponent<UISprite>();
        }
        obj = GameObject.Find(m_strUIRoot + @"/Main/Back/Grid/3ReleaButton/Background");
        if (null != obj)
        {
            m_RelaSprite = obj.GetComponent<UISprite>();
        }
        obj = GameObject.Find(m_strUIRoot + @"/Main/Back/Grid/4DanceButton/Background");
        if (null != obj)
        {
            m_DanceSprite = obj.GetComponent<UISprite>();
        }
        obj = GameObject.Find(m_strUIRoot + @"/Main/Back/Grid/2NoticeButton/Background");
        if (null != obj)
        {
            m_AttentionSprite = obj.GetComponent<UISprite>();
        }
        obj = GameObject.Find(m_strUIRoot + @"/Main/Panel");
        if (null != obj)
        {
            m_Panel = obj.GetComponent<UIDraggablePanel>();
        }

        //标题；
        obj = GameObject.Find(m_strUIRoot + @"/Main/Back/Title");
        if (null != obj)
        {
            m_spTitle = obj.GetComponent<UISprite>();
        }

        m_objParent = GameObject.Find(m_strUIRoot + @"/Main/Panel/Grid");
		if(null != m_objParent)
		{
			m_Grid = m_objParent.GetComponent<UIGrid>();
		}
		
		// The template is found while it is still active, because GameObject.Find skips inactive
		// objects. It is then hidden so that only its clones appear in the list.
		m_objCopy  = GameObject.Find(m_strUIRoot + @"/Main/Panel/Player0");
		if(null != m_objCopy)
		{
			m_objCopy.SetActive(false);
		}
		
		//公会转让时单独设置好友数据
		if (GetType() == ESelectTargetType.GuildLeaderTrans)
		{
			// Select highlights none of the four tabs for Company, and the tabs are hidden, so the
			// user cannot switch away from this list.
			UpdateGrid(EChatType.Company);
			if(m_BtnsGrid != null)
			{
				m_BtnsGrid.SetActive(false);
			}
		}
		else
		{
			// Every other mode opens on the friend tab with its button highlighted.
			UpdateGrid(EChatType.Friend);
		}

        //更换主持人邀请；
        if (GetType() == ESelectTargetType.Wedding_Invite && null != m_spTitle)
        {
            m_spTitle.spriteName = "WeddingTitle1";
        }
        // In this mode UpdateGrid has already run with Friend, but it loaded the Room list
        // instead. Hiding the tabs keeps the list from being switched.
        if (GetType() == ESelectTargetType.Wedding_InviteWitness)
        {
            if (null != m_spTitle)
            {
                m_spTitle.spriteName = "WeddingTitle2";
            }
            if (m_BtnsGrid != null)
            {
                m_BtnsGrid.SetActive(false);
            }
        }

    }
    
    // 清除主界面
    public override void OnDestroyUI()
    {
        // Resetting here means the next opening falls back to the default friend path unless
        // SetType is called again first.
        SetType(ESelectTargetType.max);
		
        ClearGrid();
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateItemSelectTarget, UpdateGrid);

        //  返还道具
        Bag.Instance.CancelUseItem();
    }
    
    // 实现GUIBase的虚函数
    public override void OnFocus(object obj)
    {
    }
	
	#region ItemMgr
	/// <summary>
	/// Destroys each row's GameObject immediately and releases its head widget, then empties the
	/// list. Null entries are skipped.
	/// </summary>
	private void ClearGrid()
	{
		if(null == m_lstItem)
			return;
		foreach(var item in m_lstItem)
		{
			if(null == item)
				continue;
			item.Desory();
		}
		m_lstItem.Clear();
	}

    /// <summary>
    /// Every tab is first reset to its base sprite, then only the chosen tab gets its "_1" variant.
    /// For Company or Room, all four tabs stay in the base state.
    /// </summary>
    private void Select(EChatType eType)
    {
        if (null != m_RelaSprite)
        {
            m_RelaSprite.spriteName = "Button2";
        }
        if (null != m_FriendSprite)
        {
            m_FriendSprite.spriteName = "Button1";
        }
        if (null != m_DanceSprite)
        {
            m_DanceSprite.spriteName = "Button3";
        }
        if (null != m_AttentionSprite)
        {
            m_AttentionSprite.spriteName = "Button4";
        }
        switch (eType)
        {
            case EChatType.Friend:
                if(null != m_FriendSprite)
                {
                     m_FriendSprite.spriteName = "Button1_1";
                }
                break;
            case EChatType.Dance:
                if (null != m_DanceSprite)
                {
                    m_DanceSprite.spriteName = "Button3_1";
                }
                break;
            case EChatType.Relation:
                if (null != m_RelaSprite)
                {
                    m_RelaSprite.spriteName = "Button2_1";
                }
                break;
            case EChatType.Attention:
                if (null != m_AttentionSprite)
                {
                    m_AttentionSprite.spriteName = "Button4_1";
                }
                break;
        }
    }

    /// <summary>
    /// Checks whether charid belongs to the room player at index 0, 1 or 2. A missing player or
    /// missing MemInfo at an index counts as no match.
    /// </summary>
    private bool bWeddingStandPlayer(long charid)
    {
        RoomPlayerInfo host = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);//主持人；
        RoomPlayerInfo witness1 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);//证婚人；
        RoomPlayerInfo witness2 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(2);//证婚人；
        
        if(host != null && host.MemInfo != null && host.MemInfo.CharId == charid)
        {
            return true;
        }
        if( witness1 != null && witness1.MemInfo != null && witness1.MemInfo.CharId == charid)
        {
            return true;
        }
        if( witness2 != null && witness2.MemInfo != null && witness2.MemInfo.CharId == charid)
        {
            return true;
        }

        return false;
    }

    private void UpdateGrid(object obj)
	{
		ClearGrid();
		if(null == obj || null == m_lstItem)
			return;
		// The unboxing needs an EChatType or int inside obj; any other boxed type throws here.
		EChatType eType = (EChatType)(int)obj;

        Select(eType);

		if(null == m_objCopy || null == m_objParent)
			return;

        List<ChatContactInfo> lstInfo = new List<ChatContactInfo>();

        // In witness mode the room contacts are listed whatever tab type was passed.
        if (GetType() == ESelectTargetType.Wedding_InviteWitness)
        {
            lstInfo = ChatContactInfoMgr.Instance.GetContactInfoList(EChatType.Room);
        }
        else
        {
            lstInfo = ChatContactInfoMgr.Instance.GetContactInfoList(eType);
        }

		if(null == lstInfo)
			return;

        // Counts the room players at indices 0–2 that were skipped. The count is only logged.
        int iInitWeddingPepoleCount = 0;//初始人员；
        ClientLog.Instance.LogErrorEx("WeddingPepoleCount=============>>>>>>DATA>>>>>>" + lstInfo.Count);
        //处理label显示
		for(int i = 0; i < lstInfo.Count; ++i)
		{
			ChatContactInfo info = lstInfo[i];
			if(null != info)
            {
                //本轮邀请，不显示已经同意的同学；
                if( GetType() == ESelectTargetType.Wedding_InviteWitness && 
                    bWeddingStandPlayer(info.charId))
                {
                    iInitWeddingPepoleCount++;
                    ClientLog.Instance.LogErrorEx("WeddingPepoleCount=============>>>>>>UI>>>>>>" + iInitWeddingPepoleCount);
                    continue;
                }
			
				// For example, with five room contacts where entries 1 and 3 are at room indices
				// 0–2, two are skipped and three rows are cloned.
				GameObject objItem = UnityEngine.Object.Instantiate(m_objCopy) as GameObject;
				if(null == objItem)
					continue;
				// Clones inherit the template's inactive state. The row must be active before
				// Init, because Init locates its children with GameObject.Find.
				objItem.SetActive(true);
				// The name uses the contact's index, so skipped contacts leave gaps, e.g. item0,
				// item2, item4. The path built from this name in Init must match it.
				objItem.name = "item" + i;
				objItem.transform.parent = m_objParent.transform;
				objItem.transform.localPosition = Vector3.zero;
				objItem.transform.localScale = Vector3.one; 
				
				TargetItem item = new TargetItem();
				item.Init(objItem, m_strUIRoot + @"/Main/Panel/Grid/" + objItem.name.ToString(), info);
				m_lstItem.Add(item);
			}
		}
		
		if(null != m_Grid)
		{
			// The UIGrid lays its children out again on its next update, and ResetPosition returns
			// the scroll panel to its start.
			m_Grid.repositionNow = true;
		}
		
		if(null != m_Panel)
		{
			m_Panel.ResetPosition();
		}
	}
	#endregion
	
	
	/// <summary>
	/// One list row that binds a ChatContactInfo to the widgets of its cloned GameObject.
	/// </summary>
	public class TargetItem
	{
		public TargetItem()
		{
			
		}
		
		private GameObject m_Object = null;
		/// <summary>
		/// strRoot must be the full hierarchy path of obj so that Find reaches its children. The
		/// name label gets the contact's name and sex-based colours, and the distance and info
		/// labels are blanked.
		/// </summary>
		public void Init(GameObject obj, string strRoot, ChatContactInfo info)
		{
			m_Object = obj;
			m_Info = info;
			
			GameObject objChild = null;
			objChild = GameObject.Find(strRoot + @"/Distance/Label");
			if(null != objChild)
			{
				m_DisLabel = objChild.GetComponent<UILabel>();
			}
			
			objChild = GameObject.Find(strRoot + @"/Label");
			if(null != objChild)
			{
				m_InfoLabel = objChild.GetComponent<UILabel>();
			}
			
			objChild = GameObject.Find(strRoot + @"/Name");
			if(null != objChild)
			{
				m_NameLabel = objChild.GetComponent<UILabel>();
			}
			
			objChild = GameObject.Find(strRoot + @"/OKButton");
			if(null != objChild)
			{
				m_Event = objChild.GetComponent<SelectTargetEventScript>();
			}

            objChild = GameObject.Find(strRoot + @"/HeadIcon");
            if (null != objChild)
            {
                m_HeadTex = objChild.GetComponent<UITexture>();
            }
			
			if(null != m_NameLabel)
			{
				m_NameLabel.text = m_Info.name;
                m_NameLabel.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(m_Info.sex);
                m_NameLabel.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(m_Info.sex);
			}
			
			if(null != m_InfoLabel)
			{
				m_InfoLabel.text = string.Empty;
			}
			
			if(null != m_DisLabel)
			{
				m_DisLabel.text = string.Empty;
			}
			
			//  设置引用
			if(null != m_Event)
			{
				// The OK button script receives the same info object, so a click on it refers to
				// this row's contact.
				m_Event.mInfo = m_Info;
			}

            // m_Widget is null on the first call. The returned widget is kept so that Desory can
            // release it.
            m_Widget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_Widget, m_Info.photo, m_HeadTex);
		}
        
		/// <summary>
		/// Releases the head icon first, then destroys the row object immediately rather than at
		/// frame end.
		/// </summary>
		public void Desory()
		{
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_Widget);
            m_Widget = null;
			if(null != m_Object)
			{
				UnityEngine.Object.DestroyImmediate(m_Object);
			}
		}
		
		private UILabel m_NameLabel = null;
		private UILabel m_DisLabel = null;
		private UILabel m_InfoLabel = null;
		private ChatContactInfo m_Info = null;
		private SelectTargetEventScript m_Event = null;
        private UITexture m_HeadTex = null;
        private UserHeadIconWidget m_Widget = null;
	}
}
