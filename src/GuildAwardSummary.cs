/*
 * Shows one weekly guild ranking's award panel, chosen by rankType. Two server events feed it: the
 * ranking list supplies the guild's own rank and the reward list supplies prizes. Both pass
 * through SetDetail, which matches the rank against the configured award tiers and fills the rank
 * label, the tip label and the claim button.
 */
using System; 
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class GuildAwardSummary : MonoBehaviour{

	/// <summary>
	/// Set per instance; events for any other ranking type are ignored.
	/// </summary>
	public ERankingType rankType;

	/// <summary>
	/// The guild's own rank from the last ranking message; it stays 0 until one arrives.
	/// </summary>
	int myRank = 0;
	UILabel txtRank;
	UILabel txtAwardTip;
    GameObject objAwardBtn;

	void SetDetail(ERankingType type,List<NumberPrize> listNumber,List<ItemPrize> listItem)
	{
		if (rankType != type)
			return;


		ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
		List<GuildRankAward> listAward = loader.GetGuildRankAward(type);
		int iMaxRank = 0;
		GuildRankAward award = null;
		if(listAward != null)
		{
			// Finds the first tier whose TopRank..BottomRank contains myRank, e.g. rank 4 matches
			// a 4–10 tier. When no tier matches, the loop runs to the end, so iMaxRank is the
			// largest BottomRank, which is shown in the out-of-ranking tip.
			for (int i = 0; i < listAward.Count; i++)
			{
				if (listAward[i].BottomRank > iMaxRank)
				{
					iMaxRank = listAward[i].BottomRank;
				}
				if (myRank >= listAward[i].TopRank && myRank <= listAward[i].BottomRank)
				{
					award = listAward[i];
					break;
				}
			}
		}
		bool bIsInRank = false;
		string szAwardTipOri = string.Empty;
		string szRank = string.Empty;
		string szAwardTip = string.Empty;
		if (award == null)
		{
			MESSAGE_ID nMessageId = rankType == ERankingType.GuildexpWeek?MESSAGE_ID.GUILD_RANK_AWARD_EXPWEEK:MESSAGE_ID.GUILD_RANK_AWARD_POPWEEK;
			szAwardTipOri = loader.GetMessageTxt(nMessageId);
			szAwardTip = StringFormat.Format(szAwardTipOri,iMaxRank);
		}
		else
		{
			// Inside a tier, the panel shows the rank and the prize text and enables the rank
			// label and claim button; otherwise both stay hidden.
			bIsInRank = true;
			szAwardTipOri = loader.GetMessageTxt(MESSAGE_ID.GUILD_RANK_AWARD_RANK_TIP);
			szRank = StringFormat.Format(szAwardTipOri,myRank);
			szAwardTip = CourseLogic.Instance.FormatAwardString(listNumber,listItem);
		}
		if (null != txtAwardTip)
		{
			txtAwardTip.text = szAwardTip;
		}
		
		if (null != txtRank)
		{
			txtRank.text = szRank;
			txtRank.gameObject.SetActive(bIsInRank);
		}
		
		if (null != objAwardBtn)
		{		
			objAwardBtn.SetActive(bIsInRank);
		}
        
	}

	void Awake()
	{
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankingList, OnGuildRankingMsg);
        EventMgr.Instance.RegisterEvent(EEventType.Guild_RankingAward, OnGuildRankingAward);

		txtRank = NGUITools.FindChildComponent<UILabel>(gameObject,"Left1");
		txtAwardTip = NGUITools.FindChildComponent<UILabel>(gameObject,"Left2");
		objAwardBtn = NGUITools.FindChild(gameObject,"AwardButton");
	}

	void OnDestroy()
	{
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankingList, OnGuildRankingMsg);
        EventMgr.Instance.UnRegisterEvent(EEventType.Guild_RankingAward, OnGuildRankingAward);
	}

	void OnGuildRankingMsg(object param)
    {
		SCRankListMsg msg = (SCRankListMsg)param;
		if (msg == null || msg.RankType != (byte)rankType)
			return;
		
		myRank = msg.SelfRank;
		// No prize lists are passed here; they arrive with the reward message.
		SetDetail((ERankingType)msg.RankType,null,null);
	}

	void OnGuildRankingAward(object param)
	{
		SCAllGuildRewardsMsg msg = param as SCAllGuildRewardsMsg;
		if (msg == null || msg.Type != (byte)rankType)
			return;
		
		SetDetail(rankType,msg.NumberProze,msg.ItemPrize);
	}
} 
