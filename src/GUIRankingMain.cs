/*
 * Drives the ranking main screen and keeps its scroll position between openings. On init it finds
 * the looping panel, scrolls it to the index stored in m_LastRecordIndex, and subscribes to
 * Ranking_RecordMainPanelIndex; OnDestroyUI removes that subscription. The event handler either
 * saves the panel's current index or resets it to zero, so the next OnInitMainUI opens at that
 * position. The screen also asks for a shown background placed at depth 1500, and shows or hides
 * the shared chat widget when it gains focus.
 */
using UnityEngine;

public class GUIRankingMain : GUIBase 
{
	private Vector3 vShowBackgroundPos = Vector3.zero;
	
	public override void OnInitMainUI(AssetBundle AssetData)
	{
        if (null == m_UIObject)  return;

        m_RankMainPanel = NGUITools.FindChildComponent<DraggableLoopPanel>(m_UIObject, "Main/RankingMainPanel/LoopPanel");
        if (null != m_RankMainPanel && null != m_RankMainPanel)
        {
            // m_LastRecordIndex starts at 0, so a first opening lands on index 0.
            m_RankMainPanel.MoveIndexMulti(m_LastRecordIndex, true);
        }
        EventMgr.Instance.RegisterEvent(EEventType.Ranking_RecordMainPanelIndex, OnRecordPanelIndex);
		// Set only here, so showBackgroundPos reads Vector3.zero until init has run.
		vShowBackgroundPos = new Vector3(0, 0, 1500);
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_RecordMainPanelIndex, OnRecordPanelIndex);
    }

    public override void OnFocus(object obj)
    {
        // The shared chat widget is shown only while the chat UI itself is closed.
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }        
    }

    public override GUIBase.EBackgroundState showBackgroundState
    {
        get { return GUIBase.EBackgroundState.Show; }
    }

    public override Vector3 showBackgroundPos
    {
        get { return vShowBackgroundPos; }
    }

    public DraggableLoopPanel RankMainLoopPanel
    {
        get { return m_RankMainPanel; }
    }
    public void OnRecordPanelIndex(object param)
    {
        // The payload must be a bool; any other type makes this cast throw.
        bool isRecord = (bool)param;
        if (isRecord)
        {
            if (null != RankMainLoopPanel)
            {
                m_LastRecordIndex = RankMainLoopPanel.CurrIndex;
            }
        }
        else
        {
            // Passing false clears the stored position, so the next init starts at index 0.
            m_LastRecordIndex = 0;
        }
    }
    private int m_LastRecordIndex = 0;
   
    private DraggableLoopPanel m_RankMainPanel; 
}
