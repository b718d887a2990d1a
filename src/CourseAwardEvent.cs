/*
 * Unity component whose handlers act on the course named by CourseId: they open its award UI,
 * claim it, or ask for confirmation before giving up, activating or refreshing it. Each
 * confirmation box passes CourseId to its CourseLogic callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class CourseAwardEvent : MonoBehaviour
{
    public int CourseId;
    public ECourseAwardUIType eCourseType;

    void OpenAwardUI()
    {
        // The selected course id is stored in GUICourse before the award UI opens.
        GUICourse.CurrSelectCourseId = CourseId;
        CourseLogic.Instance.OpenAwardUI(CourseId, eCourseType);
    }

    void GetAwardTask()
    {
        CourseLogic.Instance.Send_CompleteTask(CourseId);
    }

    void GiveUpTask()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.COURSE_GIVEUP, new MessageBox.MsgBoxCallback(CourseLogic.Instance.GiveupCallback), CourseId);
    }

    void ActiveTask()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.COURSE_ACTIVE, new MessageBox.MsgBoxCallback(CourseLogic.Instance.ActiveCallback), CourseId);
    }

    void RefreshTask()
    {
        // Without loaded course config, no refresh prompt is shown.
        if (null == GlobalScriptInstanceMgr.Instance._DataLoader
            || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg() == null
            || GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().CourseCfg == null)
        {
            return;
        }

        string strMsg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.COURSE_REFRESH);
        int nCost = 0;
        List<int> costList = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().CourseCfg.DailyRenovateCheckLvl;
        int nLevelIndex = 0;
        if (costList != null
            && null != GlobalScriptInstanceMgr.Instance._PlayerControl
            && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            // Cost is indexed by player level minus one: level 1 reads costList[0], and a level
            // beyond the list or a missing player gives a cost of 0.
            nLevelIndex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Level - 1;
            if (nLevelIndex >= 0 && nLevelIndex < costList.Count)
            {
                nCost = costList[nLevelIndex];
            }
        }

        // The cost is formatted into the refresh message before the confirm box is shown.
        strMsg = StringFormat.Format(strMsg, new object[] { nCost });
        MessageBox.Instance.CreateMsgBox(strMsg, new MessageBox.MsgBoxCallback(CourseLogic.Instance.RefreshCallback), CourseId);
    }
}
