/*
 * Receives NGUI button messages for the stage-challenge screen by method name and forwards them to
 * PassModeMgr or EventMgr. The award arrows fire a bool, true for previous and false for next,
 * which PassModeLevelDetail turns into a one-cell move.
 */
using UnityEngine;

public class PassModeUIEvent : MonoBehaviour
{
    void OpenPassModeUI()
    {
        // When offline, only a tip is shown and no request is sent.
        if(OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSMODE_OFFLINE, 3.0f);
        }
        else
        {
            PassModeMgr.Instance.OpenMainUI();
        }
    }

    void OnRefreshLevel()
    {
        PassModeMgr.Instance.Send_RefeshChapterInfo();
    }

    void MathRoom()
    {
        PassModeMgr.Instance.MatchPassModeRoom();
    }

    void CreateRoom()
    {
        if(MatchRoom.Instance.InInviteRoom) // if is in match room close the pass mode and enter match room
        {
            PassModeMgr.Instance.CloseMainUI();
            MatchRoom.Instance.OpenMatchRoomUI();
        }
        else
        {
            PassModeMgr.Instance.CreatePassModeRoom();
        }
    }

    void QuickPass()
    {
        PassModeMgr.Instance.QuickPass();
    }

    void Refresh()
    {
        PassModeMgr.Instance.RefreshPassMode();
    }

    void OnAwardPrev()
    {
        EventMgr.Instance.FireEvent(EEventType.PassMode_AwardBtnDir, true);
    }

    void OnAwardNext()
    {
        EventMgr.Instance.FireEvent(EEventType.PassMode_AwardBtnDir, false);
    }

    void OnPerfectAwardPrev()
    {
        EventMgr.Instance.FireEvent(EEventType.PassMode_PerfectAwardBtnDir, true);
    }

    void OnPerfectAwardNext()
    {
        EventMgr.Instance.FireEvent(EEventType.PassMode_PerfectAwardBtnDir, false);
    }
}
