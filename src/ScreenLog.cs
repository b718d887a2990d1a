/*
 * Keeps an on-screen debug log as a singleton. Init looks up a template item and a grid under the
 * UI root. AddLog clones the template into the grid with a timestamped, numbered line, and Clear,
 * Visiable and Reposition act on that grid. Init must run first: until it finds the objects, every
 * other method returns without doing anything.
 */
using UnityEngine;
using GUIDefines;

public class ScreenLog 
{
    UIGrid m_Grid;
    GameObject m_objCopy;
    GameObject m_objParent;
    /// <summary>
    /// Running number shown in each entry. It starts at 0, grows only when a label is actually
    /// written, and Clear does not reset it.
    /// </summary>
    int m_nIndex = 0;

    private static readonly ScreenLog g_Instance = new ScreenLog();
    public static ScreenLog Instance
    {
        get { return g_Instance; }
    }

    public void Init()
    {
        m_objCopy = GameObject.Find(UIDefines.UIRootPanelPath + "/DebugLog/Panel/item");
        m_objParent = GameObject.Find(UIDefines.UIRootPanelPath + "/DebugLog/Panel/Grid");

        if (null != m_objParent)
        {
            m_Grid = m_objParent.GetComponent<UIGrid>();
        }
    }

    /// <summary>
    /// 是否显示
    /// </summary>
    /// <param name="bVisiable"></param>
    public void Visiable(bool bVisiable)
    {
        if (null == m_objParent)
        {
            return;
        }

        m_objParent.SetActive(bVisiable);
    }

    public void Clear()
    {
        if (null == m_objParent)
        {
            return;
        }

        // Walks the children from last to first, so destroying one does not shift the indices
        // still to be visited.
        for (int i = m_objParent.transform.childCount - 1; i >= 0; --i)
        {
            Transform Child = m_objParent.transform.GetChild(i);
            if (null != Child)
            {
                Object.DestroyImmediate(Child.gameObject);
            }
        }
    }

    /// <summary>
    /// 重新布局
    /// </summary>
    public void Reposition()
    {
        if (null != m_Grid)
        {
            m_Grid.repositionNow = true;
        }
    }

    /// <summary>
    /// 添加显示 不限制添加多少条
    /// </summary>
    /// <param name="strInfo"></param>
    public void AddLog(string strInfo)
    {
        if (string.IsNullOrEmpty(strInfo) ||
            null == m_objCopy ||
            null == m_objParent
            )
        {
            return;
        }

        GameObject go = Object.Instantiate(m_objCopy) as GameObject;

        if (null == go)
        {
            return;
        }

        go.transform.parent = m_objParent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        UILabel LabMsg = NGUITools.FindChildComponent<UILabel>(go, "Label");

        if (null == LabMsg)
        {
            return;
        }

        // For the first entry the text reads as the current time, two spaces, then "0. " and the
        // message.
        LabMsg.text = System.DateTime.Now.ToString() + "  " + m_nIndex.ToString() + ". " + strInfo;
        ++m_nIndex;

        if (null != m_Grid)
        {
            m_Grid.repositionNow = true;
        }
    }
}
