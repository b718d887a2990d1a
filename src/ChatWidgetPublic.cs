/*
 * Finds a chat widget object by path in Init and shows or hides it through Visiable; if the object
 * is missing, Visiable does nothing.
 */
using UnityEngine;

public class ChatWidgetPublic
{
    private GameObject m_objChatWidget;

    public ChatWidgetPublic()
    {
    }

    public void Init(string strRoot)
    {
        m_objChatWidget = GameObject.Find(strRoot);
    }

    public void Destory()
    {
    }

    public void Visiable(bool bVisiable)
    {
        if (null == m_objChatWidget)
        {
            return;
        }
        m_objChatWidget.SetActive(bVisiable);
    }
}
