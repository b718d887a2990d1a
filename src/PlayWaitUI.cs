/*
 * Finds a waiting panel and its Info label by path, sets the label text through SetInfo and shows
 * or hides the panel; if an object is missing, these calls do nothing.
 */
using UnityEngine;

public class PlayWaitUI
{
    GameObject m_objWait;
    UILabel m_InfoLabel;

    public PlayWaitUI()
    {
    }

    public void Init(string strRoot)
    {
        m_objWait = GameObject.Find(strRoot);
        GameObject child = null;
        child = GameObject.Find(strRoot + "/Info");
        if (null != child)
        {
            m_InfoLabel = child.GetComponent<UILabel>();
        }
    }

    public void Destory()
    {
    }

    public void SetInfo(string strInfo)
    {
        if(null != m_InfoLabel)
        {
            m_InfoLabel.text = strInfo;
        }
    }

    public void Visiable(bool bVisiable)
    {
        if (null == m_objWait)
        {
            return;
        }
        m_objWait.SetActive(bVisiable);
    }
}
