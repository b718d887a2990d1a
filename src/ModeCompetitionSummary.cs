/*
 * Row that shows one dance mode's name, match count and win rate. Awake must cache its three child
 * labels before SetInfo is called, since SetInfo writes to them unchecked.
 */
using ZenmeTec;
using UnityEngine;

[AddComponentMenu("rrmusic/Competition/ModeCompetitionSummary")]
public class ModeCompetitionSummary : MonoBehaviour
{
    private UILabel txtModeName;
    private UILabel txtTotalCount;
    private UILabel txtWinRate;

    public void SetInfo(EDanceMode mode, int totalCount, int winCount)
    {
        // A mode with no matches shows 0; otherwise 7 wins out of 20 give 0.35, shown as 35.00%.
        float winRate = totalCount == 0 ? 0 : (float)winCount / totalCount;

        // The battle mode's name is its own message: SELECT_DYNAMIC_MODE - 1 + 5 is the download tip's id.
        MESSAGE_ID MsgId = mode == EDanceMode.DANCE_MODE_BATTLE ? MESSAGE_ID.MODE_BATTLE : (MESSAGE_ID.SELECT_DYNAMIC_MODE - 1 + (int)mode);
        txtModeName.text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MsgId);
        txtTotalCount.text = totalCount.ToString();
        txtWinRate.text = StringFormat.Format("{0:F2}%", winRate * 100);
    }

    #region MonoBehaviour impl

    void Awake()
    {
        txtModeName = NGUITools.FindChildComponent<UILabel>(gameObject, "Mode");
        txtTotalCount = NGUITools.FindChildComponent<UILabel>(gameObject, "TotalCount");
        txtWinRate = NGUITools.FindChildComponent<UILabel>(gameObject, "WinRate");
    }

    #endregion
}
