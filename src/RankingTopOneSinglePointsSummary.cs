/*
 * Top-one summary for one song's ranking. In Awake it builds the slots through the base class,
 * then takes a song from the shared random hot-music list. It picks the first song whose data has
 * this component's mode and removes it from the list, so a later summary's Awake gets a different
 * entry. The query goes out only until a reply arrives through setSummary. A click stores the mode
 * and opens the detail view.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

[AddComponentMenu("rrmusic/Ranking/RankingTopOneSinglePointsSummary")]
public class RankingTopOneSinglePointsSummary : RankingTopOneSummary
{
	public EDanceMode mMode = EDanceMode.DANCE_MODE_MAX;
	short mMusicId = 0;
	EMusicLevel mLevel = EMusicLevel.EMusicLevel_Crazy;
	
	bool mRecvMsg = false;
	
	public short MusicId { get { return mMusicId; }}
	public EMusicLevel MusicLevel { get { return mLevel; }}
	public EDanceMode Mode { get { return mMode; }}
	public byte Sex { get { return 2; }}
	
	
	public override void QueryRankingInfo() 
	{
		// Once a reply has arrived, no further query is sent. IsOpen is not checked here, unlike
		// the base class.
		if(mRecvMsg) return;
		
		RankingsLogic.Instance.QueryRankingType_MusicCompetition(rankingType, 0, 0,Mode , MusicId, MusicLevel);
	}
	
	public override void setSummary(RankInfo rankInfo) 
	{
		mRecvMsg = true;
		SetSummaryInfo(rankInfo);
	}
	
	
	/// <summary>
    /// 设置随机显示的歌曲
    /// </summary>
	private void RandomMusicRankInfo(out short nMusicId , out EMusicLevel eLevel)
	{
		// Used when no song qualifies: id 0 and level EMusicLevel_Max.
		nMusicId =0;
		eLevel = EMusicLevel.EMusicLevel_Max;
		
		List<short> tmp= RankingsLogic.Instance.listRandomHotMusicId;

		if(tmp == null || tmp.Count ==0)
			return;
        foreach (short Id in tmp)
        {
            MusicListTabLine musicline = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(Id);
            if (musicline == null)
            {
                ClientLog.Instance.LogErrorEx("RandomMusicRankInfo id = " + Id + ", music date not found");
                continue;
            }
            // Songs without data for the configured mode are skipped.
            if (!musicline.IsHaveMusicData(Mode))
                continue;
			nMusicId = Id;
            // The highest level the song has for this mode.
            eLevel = musicline.maxModeLevel(Mode);
			
			// Removes from the list being enumerated. The break right after it stops the
			// enumerator from advancing past the change.
			tmp.Remove(Id);
			break;
		}
	}
	void Awake()
	{
		InitCtrl();
		// InitCtrl runs first, because the base Awake is not called when this class defines its
		// own.
		RandomMusicRankInfo(out mMusicId, out mLevel);
	}
	
	void OnSummaryClick()
	{
		if(rankingType != ERankingType.Max)
		{
			// Set before opening so the detail view uses this card's mode. No server rank-switch
			// check is made here.
			RankingsLogic.Instance.CurrentSelMusicMode = Mode;
			RankingsLogic.Instance.ShowRankingDetailMiddleUI(rankingType);
		}
		else
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNCTION_NOT_OPEN_WAIT, 2.0f);
		}
	}
}	
