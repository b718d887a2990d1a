/*
 * Song list button handlers. One opens the single-song ranking for the selected song and does
 * nothing if no song is selected. The other two fire a level-change event with a step of -1 or +1.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Ranking/RankingSongListEvent")]
public class RankingSongListEvent : MonoBehaviour 
{
	private void ShowRankingUI()
	{
		MusicListTabLine kMusicData = SelectMuscMgr.Instance.SelectMusicData;
		if(kMusicData == null)
			return;
		
		RankingsLogic.Instance.CurrentSelMusicId = kMusicData.M_wId;
		ERankingType kType = ERankingType.SinglePoints;	//切记为单曲竞技
		RankingsLogic.Instance.ShowRankingDetailByType(kType);
	}
	
	void OnSpringFinished() 
	{
	}
	
	void OnPrevMusicLevel()
	{
		EventMgr.Instance.FireEvent(EEventType.Ranking_ChangeMusicLevel, -1);
	}
	
	void OnNextMusicLevel()
	{
		EventMgr.Instance.FireEvent(EEventType.Ranking_ChangeMusicLevel, 1);
	}
}
