/*
 * Ranking summary card showing the top players. InitCtrl collects numbered child slots (Name_n,
 * Photo_n) into parallel lists until a Photo_n is missing. setSummary then fills those slots by
 * index from a RankInfo. QueryRankingInfo asks RankingsLogic for data only while IsOpen is true.
 * Each slot's head icon widget is replaced on update and released in OnDestroy. A click opens the
 * detail view if the type is valid and the server switch allows it; otherwise it shows a tip.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

//只带一张图片 和所有人的消息
[AddComponentMenu("rrmusic/Ranking/RankingTopOneSummary")]
public class RankingTopOneSummary : MonoBehaviour
{
	public ERankingType rankingType = ERankingType.PopularityWeek;		
	
	/// <summary>
	/// The lists run in parallel: index i is slot i+1, and all four are appended together in
	/// InitCtrl.
	/// </summary>
	List<UserHeadIconWidget> listHeadIconWidget = new List<UserHeadIconWidget>();
	List<UILabel> listPlayerName = new List<UILabel>();
	List<UITexture> listPlayerIcon = new List<UITexture>();
	List<UIPlayerTitle> listPlayerTitle = new List<UIPlayerTitle>();
	GameObject  objNoOpenTip = null;
	private bool isOpen = false;
	protected UISprite spriteTitle 	= null;
	
	public bool IsOpen { 
		get {return isOpen;} 
		
		set{
			isOpen = value;
			// The WaitFont object is shown while the card is closed and hidden while it is open.
			if(null != objNoOpenTip) { 
				objNoOpenTip.SetActive(!isOpen); }
		}
	}
	public bool isVisibleInPanel(UIPanel panel)
	{
		if(!this.gameObject.activeInHierarchy) return false;
        // Visibility is judged by the first photo alone; a card with no slots is never visible.
        if (null == panel || listPlayerIcon == null || listPlayerIcon.Count == 0) 
		{
			return false;
		}
		return panel.IsVisible(listPlayerIcon[0]);
	}
	
	public virtual void setSummary(RankInfo rankInfo) 
	{
		SetSummaryInfo(rankInfo);
	}
	
	public virtual void QueryRankingInfo() 
	{
		if(!IsOpen) return;
		RankingsLogic.Instance.QueryRankingType_NoParam(rankingType,0,0);
	}
	
	protected void SetSummaryInfo(RankInfo rankInfo)
	{
		// If any of these lists is null, nothing is updated.
		if (rankInfo == null || rankInfo.CharIdList == null || rankInfo.HeadIconList == null 
			|| rankInfo.NameList == null  || rankInfo.SexList == null)  { return;}
		// Driven by CharIdList's count. NameList, SexList and HeadIconList are indexed with the
		// same i, so they must be at least as long.
		for (int i = 0, count = rankInfo.CharIdList.Count; i < count; ++i) 
		{
			if (i < listPlayerName.Count && listPlayerName[i])
			{
				listPlayerName[i].text= rankInfo.NameList[i] ;
				
				listPlayerName[i].color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(rankInfo.SexList[i]);
				listPlayerName[i].effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(rankInfo.SexList[i]);
			}
			
			if (i < listHeadIconWidget.Count) 
			{
				// The current widget is passed in and the returned one is stored, so OnDestroy
				// releases whichever widget is current.
				listHeadIconWidget[i] = UserHeadIconWidget.ChangeUserHeadIconWidget(listHeadIconWidget[i], rankInfo.HeadIconList[i], listPlayerIcon[i]);
			}
		}
		
		// Bounded by both counts, so extra infos or extra slots are ignored.
		for(int i = 0; i < rankInfo.PlayerBaseInfos.Count && i < listPlayerTitle.Count; i++)
		{
			if(i < listPlayerTitle.Count && null != listPlayerTitle[i])
				listPlayerTitle[i].ResetInfo(rankInfo.PlayerBaseInfos[i]);
		}
	}
	void Start()
	{
	}
	void Awake()
	{
		InitCtrl();
	}
	protected void InitCtrl()
	{		
		spriteTitle = NGUITools.FindChildComponent<UISprite>(	gameObject, "Sprite");
		objNoOpenTip = NGUITools.FindChild(gameObject, "WaitFont");
			
		// Slots are numbered from 1. For example, Photo_1 and Photo_2 present with Photo_3 missing
		// gives two slots.
		int i = 1;
		while(true)
		{
			string iString = i.ToString();
			UILabel lbPlayerName = NGUITools.FindChildComponent<UILabel>(gameObject, "Name_" + iString);
			UITexture icon 	= NGUITools.FindChildComponent<UITexture>(gameObject, "Photo_" + iString);
			// This lookup uses the fixed name "Player", not the slot number.
			UIPlayerTitle playerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(gameObject, "Player");
			
            // The name is cleared even on the final pass that ends the loop.
            if (null != lbPlayerName) { lbPlayerName.text = string.Empty;}            

			// A missing photo ends the scan. A missing name does not, so null entries can appear
			// in listPlayerName.
			if(null == icon) { break; }

			listPlayerName.Add(lbPlayerName);
			listPlayerIcon.Add(icon);
			listPlayerTitle.Add(playerTitle);

			// A null placeholder keeps the widget list the same length as the slot lists.
			listHeadIconWidget.Add(null);
			i++;
		}
	}
	
	void OnDestroy()
	{
		for (int i = 0, count = listHeadIconWidget.Count; i < count; ++i)
		{
			UserHeadIconWidget.ReleaseUserHeadIconWidget(listHeadIconWidget[i]);
		}
	}
	
	void OnSummaryClick()
	{
		// Both a valid type and the server's rank switch are required.
		if(rankingType != ERankingType.Max  && ServerInfoMgr.Instance.GetRankSwitch(rankingType))
		{
			RankingsLogic.Instance.ShowRankingDetailMiddleUI(rankingType);
		}
		else
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNCTION_NOT_OPEN_WAIT, 2.0f);
		}
	}
}
