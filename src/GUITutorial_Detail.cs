/*
 * Tutorial detail overlay: init places its root at z -16100, caches the LogicButtonParent node and
 * reports load completion. Lookups then fetch numbered logic buttons and their Marquee child by
 * name.
 */
using UnityEngine;

public class GUITutorial_Detail : GUIBase
{
    private GameObject m_LogicButton;
    private GameObject m_LogicButtonParent;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
        {
            return;
        }

        m_UIObject.transform.localPosition = new Vector3(0, 0, -16100);
        m_LogicButtonParent = GameObject.Find(m_strUIRoot + "/LogicButtonParent");

        TutorialLogicMain.GetInstance().LoadUiFinish();
    }

    public override void OnDestroyUI()
    {

    }

    public override void OnFocus(object obj)
    {

    }

    /// <summary>
    /// Looks up LogicBtn&lt;nId&gt; on each call. If the parent is missing, the button cached by
    /// the previous call is returned.
    /// </summary>
    public GameObject GetLogicButton(int nId)
    {
        if(m_LogicButtonParent != null)
        {
            m_LogicButton = GetChildObject(m_LogicButtonParent.transform, "LogicBtn" + nId.ToString());
        }
        return m_LogicButton;
    }

    public GameObject GetMarquee(int nId)
    {
        GameObject tmpObj = GetLogicButton(nId);
        if(tmpObj != null)
        {
            GameObject tmpObjMarqueePanel = GetChildObject(tmpObj.transform, "Marquee");
            return tmpObjMarqueePanel;
        }
        return null;
    }
}
