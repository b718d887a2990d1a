/*
 * Fills the header of a single-player ranking list. Awake finds the child labels by name. Start
 * writes the ranking title and, for music rankings, the selected song's name and its mode and
 * level text, then subscribes to two events. Those events refresh the player's own rank and score,
 * and the handlers read that data from the shared RankingsLogic state rather than from the event
 * argument. OnDestroy removes both subscriptions again.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Ranking/RankingSinglePlayerTop")]
public class RankingSinglePlayerTop : MonoBehaviour
{
	UILabel txtRankName;
	UILabel txtMusicName;
	UILabel txtModelLevel;
	UILabel txtMyRanking;
	UILabel txtMyRankScore;
	RankingSinglePlayerListPanel cboRankingSingleListPanel;
	
	/// <summary>
	/// Stored only; nothing in this component reads it.
	/// </summary>
	public RankingSinglePlayerListPanel RankingSingleListPanel { set { cboRankingSingleListPanel = value; }}
	/// <summary>
	/// Each text setter drops the value when its label was not found in Awake. The Unity object
	/// checks below also treat a destroyed label as missing.
	/// </summary>
	public string RankName {set { if(txtRankName!=null) txtRankName.text = value; }}
	public string MyRank { set { if(txtMyRanking) txtMyRanking.text = value; }}
	public string MyRankScore { set { if(txtMyRankScore) txtMyRankScore.text = value; }}
	public string MusicName {set { if(txtMusicName) txtMusicName.text = value; }}
	public string MusicModelLevel {set { if(txtModelLevel) txtModelLevel.text = value; }}
	
	ClientDataLoader loader { get { return GlobalScriptInstanceMgr.Instance._DataLoader; }}
	
	void Awake()
	{
		txtRankName    = NGUITools.FindChildComponent<UILabel>(gameObject, "RankName");
		txtMusicName   = NGUITools.FindChildComponent<UILabel>(gameObject, "MusicName");
		txtModelLevel  = NGUITools.FindChildComponent<UILabel>(gameObject, "ModeLevel");
		txtMyRanking   = NGUITools.FindChildComponent<UILabel>(gameObject, "MyRankVal");
		txtMyRankScore = NGUITools.FindChildComponent<UILabel>(gameObject, "MyRankScore");
	}
	
	void Start()
	{
		ERankingType kType    = RankingsLogic.Instance.CurrRankingType;
		ERankingParentType kParentType = RankingsLogic.Instance.CurrRankingParentType;
		// Cleared first so that a non-music ranking, or a song id with no data, leaves both lines
		// blank.
		this.MusicName = string.Empty;
		this.MusicModelLevel = string.Empty;
		if(RankingsLogic.Instance.isMusicRanking(kType))
		{
			short nMusicId = RankingsLogic.Instance.CurrentSelMusicId;
			EDanceMode mode = RankingsLogic.Instance.CurrentSelMusicMode;
			MusicListTabLine music = loader.GetMusicData(nMusicId);
			if(music!=null)
			{
				this.MusicName = music.M_szName;
				// Built as mode text, two spaces, level text, then a fixed difficulty suffix from
				// the message table.
				this.MusicModelLevel = loader.GetMusicModeDesc(mode) + "  " + loader.GetMusicLevelDesc( RankingsLogic.Instance.CurrentSelMusicLevel )+ loader.GetMessageTxt( MESSAGE_ID.MUSIC_LEVEL_DIFF_TXT );
			}
		}
		RankingTitle rankTitle = loader.GetRankingTitle(kType);
		if(rankTitle!=null)
		{
			// The displayed name joins the title's two sprite fields in order.
			RankName = rankTitle.RankListSprite1 + rankTitle.RankListSprite2;
		}
		// Registered here and removed in OnDestroy, so events fired before Start are not received.
		EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowMyRank, OnSetMyRank);
		EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowMyScore, OnSetMyRankScore);
	}
	
	void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowMyRank, OnSetMyRank);
		EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowMyScore, OnSetMyRankScore);
	}
	
	/// <summary>
	/// The param is ignored; rank and score come from RankingsLogic.Instance.
	/// </summary>
	void OnSetMyRank(object param)
	{
		int nRanking = RankingsLogic.Instance.myRanking;
		long nRankScore = RankingsLogic.Instance.myRankScore;
		string strValue = string.Empty;
		// A zero rank or a zero score both count as not ranked.
		if(nRanking==0 || nRankScore==0)
		{
			if(RankingsLogic.Instance.isMusicRanking(RankingsLogic.Instance.CurrRankingType))
			{
				RankingsLogic.RankTypeInfoList info = RankingsLogic.Instance.GetMusicRankTypeInfoList(RankingsLogic.Instance.CurrentSelMusicId, RankingsLogic.Instance.CurrentSelMusicMode, RankingsLogic.Instance.CurrentSelMusicLevel, false);
				// The level-specific tip is used only when the query carried a lastLevel value;
				// otherwise the plain out-of-rank text is shown.
				if(info!=null && info.rankListMsg!=null && info.rankListMsg.MuiscQueryParam!=null && info.rankListMsg.MuiscQueryParam.__isset.lastLevel )
				{
					RankMusicQueryParam queryParam = info.rankListMsg.MuiscQueryParam;
					// The level's message id is found by a fixed offset from LastLevel. For
					// example, LastLevel 2 gives id 125, and that text is inserted into the tip.
					int nMessageId = 123 + queryParam.LastLevel;
					strValue = loader.GetMessageTxt(MESSAGE_ID.RANK_MUSIC_LEVEL_RANK_NOT_IN_TIP);
					strValue =StringFormat.Format(strValue, new object[] { loader.GetMessageTxt(nMessageId) });
				}
				else
				{
					strValue = loader.GetMessageTxt(MESSAGE_ID.RANK_OUT);
				}
			}
			else
			{
				strValue = loader.GetMessageTxt(MESSAGE_ID.RANK_OUT);
			}
		}
		else
		{
			strValue = loader.GetMessageTxt(MESSAGE_ID.RANK_MY_RANK);
			// Example: rank 7 is inserted into the RANK_MY_RANK pattern as its single argument.
			strValue = StringFormat.Format(strValue, new object[] { nRanking });
		}
		this.MyRank = strValue;
	}
	
	void OnSetMyRankScore(object param)
	{
		string strScore = string.Empty;
		int nRanking = RankingsLogic.Instance.myRanking;
		long nRankScore = RankingsLogic.Instance.myRankScore;
		// With no rank or no score the label is set to an empty string.
		if(nRankScore!=0&&nRanking!=0)
		{
			RankingTitle title = loader.GetRankingTitle(RankingsLogic.Instance.CurrRankingType);
			if(title!=null)
			{
				// The ranking title's Record string is the format pattern. If no title is found,
				// the pattern stays empty.
				strScore = title.Record;
			}
			strScore = StringFormat.Format(strScore, new object[] { nRankScore });
		}
		this.MyRankScore = strScore;
	}
}
