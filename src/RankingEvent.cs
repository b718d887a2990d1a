/*
 * Button handlers for the ranking screen: one opens the main ranking UI, and two step the main
 * loop panel one index back or forward.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Ranking/RankingEvent")]
public class RankingEvent : MonoBehaviour
{
    void OnReturn()
    {
    }

    void OpenRankingMain()
    {
        RankingsLogic.Instance.OpenMainUI();
    }

    void OnPrevRank()
    {
        // Does nothing while the dynamic UI or the ranking main view is absent.
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI || GlobalScriptInstanceMgr.Instance._DynamicUI.RankingMain == null)
            return;

        DraggableLoopPanel listPanel = GlobalScriptInstanceMgr.Instance._DynamicUI.RankingMain.RankMainLoopPanel;
        if (null == listPanel) return;

        // Keeping the index in bounds is left to MoveIndex.
        listPanel.MoveIndex(listPanel.CurrIndex - 1);
    }

    void OnNextRank()
    {
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI || GlobalScriptInstanceMgr.Instance._DynamicUI.RankingMain == null)
            return;

        DraggableLoopPanel listPanel = GlobalScriptInstanceMgr.Instance._DynamicUI.RankingMain.RankMainLoopPanel; 

        if (null == listPanel) return;

        listPanel.MoveIndex(listPanel.CurrIndex + 1);
    }
}
