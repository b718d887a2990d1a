/*
 * Finds the WhiteUI child when the UI initialises and tweens its scale to 1.5 on each axis over
 * 0.2 seconds.
 */
using UnityEngine;

public class GUIEffect : GUIBase
{
    private GameObject m_BackObj;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        m_BackObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/WhiteUI");
        if (null != m_BackObj)
        {
            TweenScale.Begin(m_BackObj, 0.2f, new Vector3(1.5f, 1.5f, 1.5f));
        }
    }

    public override void OnDestroyUI()
    {
        m_BackObj = null;
    }

    public GameObject BackObj
    {
        get { return m_BackObj; }
    }

    public override void OnFocus(object obj)
    {

    }
	
}
