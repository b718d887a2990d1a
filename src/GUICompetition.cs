/*
 * Competition popup showing play counts and win rates for each dance mode. On init it clones a
 * summary-row template into slots and registers for the competition info event. It then asks
 * CompetitionMgr to fire that event with the stored business-card info, so the rows fill at once.
 * The event is unregistered on destroy, and each dance mode's enum value picks its slot directly.
 */
using ZenmeTec;
using UnityEngine;

public class GUICompetition : GUIBase
{
    /// <summary>
    /// Slots indexed by EDanceMode value; slot 0 shares the row object of slot 1.
    /// </summary>
    private ModeCompetitionSummary[] modeCompetitionSummary = new ModeCompetitionSummary[6];

	#region GUIBase impl

	public override void OnInitMainUI (AssetBundle AssetData)
	{
        ModeCompetitionSummary firstMode = null;
        firstMode = NGUITools.FindChildComponent<ModeCompetitionSummary>(m_UIObject, "Main/Competition/Grid/Info");
        // The template stays hidden and only its clones, named 01 to 05 under the same parent, are
        // shown.
        firstMode.gameObject.SetActive(false);

        for (int i = 1; i < 6; i++)
        {
            GameObject go = firstMode.gameObject.transform.parent.gameObject;
            GameObject childGo = NGUITools.AddCloneChild(go, firstMode.gameObject);
            childGo.SetActive(true);
            childGo.name = StringFormat.Format("{0:00}", i);
            modeCompetitionSummary[i] = childGo.GetComponent<ModeCompetitionSummary>();
        }

        modeCompetitionSummary[0] = modeCompetitionSummary[1];

        EventMgr.Instance.RegisterEvent(EEventType.Competition_UpdateCompetitionInfo, OnUpdateCompetitionInfo);

        // Must come after the registration above, or the first update event would be missed.
        CompetitionMgr.Instance.OnUIInit();
    }

    public override void OnDestroyUI ()
	{
        EventMgr.Instance.UnRegisterEvent(EEventType.Competition_UpdateCompetitionInfo, OnUpdateCompetitionInfo);
    }

	public override void  OnFocus (object obj)
	{
        // Hides the shared chat widget while the chat UI is open and shows it otherwise.
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
            PublicUIMgr.Instance.ShowChatWidget = false;
        else
            PublicUIMgr.Instance.ShowChatWidget = true;
	}

    #endregion

    #region event

    void OnUpdateCompetitionInfo(object param)
    {
        ZenmeTec.BusinessCardInfo info = param as ZenmeTec.BusinessCardInfo;
        if (info == null) return;

        modeCompetitionSummary[(int)EDanceMode.DANCE_MODE_DYNAMIC].SetInfo(EDanceMode.DANCE_MODE_DYNAMIC, info.DynamicCount, info.DynamicWinCount);
        modeCompetitionSummary[(int)EDanceMode.DANCE_MODE_TRADITIONAL].SetInfo(EDanceMode.DANCE_MODE_TRADITIONAL, info.TraditionalCount, info.TraditionalWinCount);
        modeCompetitionSummary[(int)EDanceMode.DANCE_MODE_BATTLE].SetInfo(EDanceMode.DANCE_MODE_BATTLE, info.BattleCount, info.BattleWinCount);
    }

    #endregion
}
