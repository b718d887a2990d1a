/*
 * Opens the guild ranking award window. On init it subscribes to the take-award result, queries
 * the weekly guild exp and popularity rankings, and asks the server for both reward lists. The
 * result handler shows a tip, and the subscription is removed again on destroy.
 */
using System; 
 
 
 
public class GUIGuildAward : GUIBase
{

    public GUIGuildAward():base(GUIDefines.UI_ASSET_ID.GuildAward)
    {

    }    

    public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
    {
        EventMgr.Instance.RegisterEvent(EEventType.Guild_TakeRankingAward, OnTakeRankingAward);

        RankingsLogic.Instance.QueryRankingType_NoParam(ERankingType.GuildexpWeek, 0, 0);
        RankingsLogic.Instance.QueryRankingType_NoParam(ERankingType.GuildpopWeek, 0, 0);

        // One request object is sent twice, with Type switched from the exp ranking to the
        // popularity ranking between the two sends.
        ZenmeTec.CSAllGuildRewardsMsg send = new ZenmeTec.CSAllGuildRewardsMsg();
        send.Type = (byte)ERankingType.GuildexpWeek;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(send);

        send.Type = (byte)ERankingType.GuildpopWeek;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(send);
    }
    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Guild_TakeRankingAward, OnTakeRankingAward);         
    }
    public override void OnFocus(object obj)
    {

    }

    void OnTakeRankingAward(object param)
    {
        ZenmeTec.SCTakeGuildRewardMsg recv = param as ZenmeTec.SCTakeGuildRewardMsg;
        if (recv == null)
        { 
            return;
        }
	    // A positive FailedReason is itself the message id of the tip to show.
	    if (recv.FailedReason > 0)
        {
		    MessageBox.Instance.CreateTipIdBox((MESSAGE_ID)recv.FailedReason,2);
	    }
	    else
	    {
		    MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.GUILD_RANK_AWARD_TAKE_SUCCESS,2);
	    }
    }
}
