/*
 * Builds the character list screen for account binding from the list held in
 * SeverBandLogin.Instance and shows which character is selected. OnInitMainUI looks up the grid,
 * buttons, row template and detail panel, then calls updateGrid and setSelect in that order, since
 * setSelect finds rows among the grid's children by name. updateGrid clones the hidden template
 * once per character and fills in level, head icon, name, VIP head and the row's SeverBandEvent
 * ID. setSelect runs again through SeverBandLogin when a row is clicked or a bind fails.
 * OnDestroyUI removes the rows and releases every head icon widget collected while building them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZenmeTec;

public class GUISeverBand : GUIBase
{
	private GameObject m_btnLogin;
	private GameObject m_btnBand;
	private GameObject m_SeverItemBase;
	
	private UIGrid m_Grid;
    private ShowBindPlayer cboFriendInfoDetails;

    /// <summary>
    /// Filled with one widget per row in updateGrid and released as a whole in OnDestroyUI.
    /// </summary>
    List<UserHeadIconWidget> m_PlayerIconWidgetLst = new List<UserHeadIconWidget>();
	#region InitUI
	
	public override void OnInitMainUI (AssetBundle AssetData)
    {
		m_Grid = NGUITools.FindChildComponent<UIGrid> (m_UIObject, m_strUIRoot + "/MainUI/AccountListPanel/AccountListInfo/Offset");
        m_btnLogin = GameObject.Find(m_strUIRoot + "/MainUI/AccountListPanel/ButtonGroup/ButtonLogin");
        m_btnBand = GameObject.Find(m_strUIRoot + "/MainUI/AccountListPanel/ButtonGroup/ButtonBand");
        m_SeverItemBase = GameObject.Find(m_strUIRoot + "/MainUI/AccountListPanel/AccountListInfo/Account0");

        cboFriendInfoDetails = NGUITools.FindChildComponent<ShowBindPlayer>(m_UIObject, m_strUIRoot + "/MainUI/Detail");

        // The template is hidden so that it never shows as a row; each clone is activated on its
        // own in updateGrid.
        if (null != m_SeverItemBase)
			m_SeverItemBase.SetActive(false);

		updateGrid ();
		setSelect(SeverBandLogin.Instance.CurSelectCharId);
	}

    public override void OnDestroyUI()
    {
		ClearGrid();

        // 释放
        if (m_PlayerIconWidgetLst != null)
        {
            for (int i = 0; i < m_PlayerIconWidgetLst.Count; i++)
            {
                UserHeadIconWidget.ReleaseUserHeadIconWidget(m_PlayerIconWidgetLst[i]);
            }
            m_PlayerIconWidgetLst.Clear();
        }

    }

    public override void OnFocus(System.Object obj)
    {
         
	}

	public override EBackgroundState showBackgroundState
	{
		get { return EBackgroundState.Show; }
	}

    #endregion

	public void updateGrid()
	{
		// Clearing first lets repeated calls rebuild the rows without duplicates; with no list,
		// the grid is left empty.
		ClearGrid ();
		if (SeverBandLogin.Instance.m_SCUserCharListMsgList == null)
		{
			return;
		}

		if (SeverBandLogin.Instance.m_SCUserCharListMsgList.CharList == null)
		{
			return;
		}

		SCUserCharListMsg MSGList = SeverBandLogin.Instance.m_SCUserCharListMsgList;
		
		for (int i=0;i<MSGList.CharList.Count;i++)
		{
			// 克隆一份新的
			GameObject MusicItem = null;
			// If a clone fails, the method returns at once, so later characters get no row and the
			// grid is not repositioned.
			MusicItem = UnityEngine.Object.Instantiate(m_SeverItemBase) as GameObject;
			
			if (null == MusicItem)
				return;

			MusicItem.SetActive (true);
			MusicItem.transform.parent = m_Grid.transform;
			MusicItem.transform.localPosition = m_SeverItemBase.transform.localPosition;
			MusicItem.transform.localScale = m_SeverItemBase.transform.localScale;
			// The row name is the character ID as text, which setSelect compares against
			// curCharId.ToString().
			MusicItem.name = MSGList.CharList[i].CharId.ToString();
			
			// 等级
			GameObject objlvl = NGUITools.FindChild(MusicItem,"Level");
			// A missing child skips the rest of that row's setup, including the charID that
			// SeverBandEvent needs for clicks.
			if (null == objlvl)
				continue;
			GameObject TxtID = NGUITools.FindChild(objlvl,"Label");
			if (null == TxtID)
				continue;
			UILabel nameLabel = TxtID.GetComponent<UILabel>();
			if (null == nameLabel)
				continue;
			nameLabel.text = MSGList.CharList[i].Level.ToString();

            // 更换头像				
            GameObject imgIcon = NGUITools.FindChild(MusicItem, "Photo");
            if (null == imgIcon)
                continue;
            UITexture thuImg = imgIcon.GetComponent<UITexture>();
            UserHeadIconWidget userWidget = null;
            // A fresh widget is made for each row from null and kept in the list so it can be
            // released later.
            userWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(userWidget, MSGList.CharList[i].HeadIconId, thuImg);
            m_PlayerIconWidgetLst.Add(userWidget);

			// 更换玩家姓名与性别
			GameObject objName = NGUITools.FindChild(MusicItem, "Player");
			if (null == objName)
				continue;
			UIPlayerTitle playerTitle = objName.GetComponent<UIPlayerTitle>();
			if (null == playerTitle)
				continue;
			playerTitle.ResetInfo(MSGList.CharList[i].Name, MSGList.CharList[i].Sex, MSGList.CharList[i].VipLevel, (int)MSGList.CharList[i].TagId, string.Empty);
			
			// Vip 兑付头像
			GameObject vipHeadObj = NGUITools.FindChild(MusicItem, "VipHead");
			if (null == vipHeadObj)
				continue;
			VipHeadIcon vipHeadIcon = vipHeadObj.GetComponent<VipHeadIcon>();
			if (null == vipHeadIcon)
				continue;
			vipHeadIcon.ResId = DiamondMemberMgr.Instance.GetVipDecalId(MSGList.CharList[i], EVipResStyle.Head);

            SeverBandEvent SSEvent = MusicItem.GetComponent<SeverBandEvent>();
            if (null != SSEvent)
            {
                // Stored as text; SeverBandEvent.OnClickItem parses it back to a long.
                SSEvent.charID = MSGList.CharList[i].CharId.ToString();
            }
		}
	
        // Every clone was given the template's local position, so the grid has to lay the rows
        // out.
        m_Grid.repositionNow = true;

	}

	public void setSelect(long curCharId)
	{
        if (null != cboFriendInfoDetails)
        {
            BusinessCardInfo friendInfo = SeverBandLogin.Instance.getInfoByCharId(curCharId);
            cboFriendInfoDetails.ShowBindPlayerDetail(friendInfo);
        }

		// Only the row whose name matches the ID gets the yellow background. For example, with
		// curCharId 1001 the row named "1001" turns yellow and every other row turns red.
		for (int i = m_Grid.transform.childCount - 1; i >= 0;i--) {
			Transform chlidTrans = m_Grid.transform.GetChild(i);
			if(null == chlidTrans)
				continue;
			GameObject chlidObj = chlidTrans.gameObject;
			if(null == chlidObj)
				continue;
			GameObject backSpriteObj = NGUITools.FindChild(chlidObj,"RedSliceBack");
			if(null == backSpriteObj)
				continue;
			UISprite backSprite = backSpriteObj.GetComponent<UISprite>();
			if(null == backSprite)
				continue;
            if (chlidObj.name == curCharId.ToString())
            {
                backSprite.spriteName = "YellowSliceBack";
            }
            else
            {
                backSprite.spriteName = "RedSliceBack";
            }
		}
        if (SeverBandLogin.Instance.m_SCUserCharListMsgList != null)
        {
            // Selecting the character already bound on the server shows Login and hides Bind, and
            // any other character shows the reverse. An SDK build always shows Login, and with no
            // list the buttons keep their earlier state.
            if (curCharId == SeverBandLogin.Instance.m_SCUserCharListMsgList.BindCharId)
            {
                setLoginBtnVisble(true);
                setBandBtnVisble(false);
            }
            else
            {
                setLoginBtnVisble(false);
                setBandBtnVisble(true);
            }
            if (CommonDefines.IsSDKVersion())
            {
                setLoginBtnVisble(true);
                setBandBtnVisble(false);
            }
        }
	} 

    public void setLoginBtnVisble(bool bVisble)
    {
		if (null == m_btnLogin)
			return;
        m_btnLogin.SetActive(bVisble);
    }

    public void setBandBtnVisble(bool bVisble)
    {
		if (null == m_btnBand)
			return;
        m_btnBand.SetActive(bVisble);
    }

	private void ClearGrid()
	{
		if(null != m_Grid){
			while(m_Grid.transform.childCount > 0){
				Transform objChlid = m_Grid.transform.GetChild(0);
				if(objChlid != null){
					// DestroyImmediate is needed because the loop reads childCount at once; a
					// deferred Destroy would leave the child in place and the loop would never
					// end.
					GameObject.DestroyImmediate(objChlid.gameObject);
				}
			}
		}
	}

}
