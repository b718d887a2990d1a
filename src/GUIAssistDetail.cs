/*
 * Sets up the help content as a swipeable pager under the transform from AssistLogicMain. The
 * prefab is instantiated only if no object exists yet. UICenterOnChild snaps to a child page, each
 * page gets UIDragPanelContents, and the main assist UI's dot scroll bar is sized to the page
 * count and receives "OnScrollEnd" messages. Init then shows assist and fires HelpUIOpen with
 * true.
 */
using UnityEngine;

public class GUIAssistDetail : GUIBase {
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject && null != AssetData && null != AssetData.mainAsset)
        {
            m_UIObject = Object.Instantiate(AssetData.mainAsset) as GameObject;
        }
        if (null != m_UIObject)
        {
            m_UIObject.transform.parent = AssistLogicMain.GetInstance().GetCtrlTransform();
            m_UIObject.transform.localPosition = Vector3.zero;
            m_UIObject.transform.localScale = Vector3.one;

            // The component is reused when present and added otherwise.
            UICenterOnChild center = m_UIObject.GetComponent<UICenterOnChild>();
            if (null == center)
            {
                center = m_UIObject.AddComponent<UICenterOnChild>();
            }
            center.enabled = true;

            center.Forward = true;

            if (null != AssistLogicMain.GetInstance().GetAssistMainUI())
            {
                if (null != AssistLogicMain.GetInstance().GetAssistMainUI().DotScrollBar)
                {
                    center.MsgTarget = AssistLogicMain.GetInstance().GetAssistMainUI().DotScrollBar.gameObject;
                    center.FunName = "OnScrollEnd";
                    // One dot for each child page.
                    AssistLogicMain.GetInstance().GetAssistMainUI().DotScrollBar.barSize = m_UIObject.transform.childCount;
                }
            }
            for (int i = 0; i < m_UIObject.transform.childCount; i++)
            {
                Transform trans = m_UIObject.transform.GetChild(i);
                UIDragPanelContents content = trans.gameObject.GetComponent<UIDragPanelContents>();
                if (null == content)
                {
					trans.gameObject.AddComponent<UIDragPanelContents>();
                }
            }
            if (null != AssistLogicMain.GetInstance().GetAssistMainUI() && null != AssistLogicMain.GetInstance().GetAssistMainUI().DotScrollBar)
            {
                // With a single page or none, the bar size is set to 0.
                if (AssistLogicMain.GetInstance().GetAssistMainUI().DotScrollBar.barSize <= 1)
                {
                    AssistLogicMain.GetInstance().GetAssistMainUI().DotScrollBar.barSize = 0;
                }
            }
        }
        AssistLogicMain.GetInstance().ShowAssist(true);
        EventMgr.Instance.FireEvent(EEventType.HelpUIOpen, true);
    }

    public override void OnDestroyUI()
    {

    }

    public override void OnFocus(object obj)
    {
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }
}
