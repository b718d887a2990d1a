/*
 * Badge that, on Start, counts exchangeable compose rewards for the current compose type. It hides
 * itself when there are none and otherwise shows the count in its child Label.
 */
using UnityEngine;

public class ComposeCountEvent : MonoBehaviour
{
    UILabel m_Label;

    void Awake()
    {
        m_Label = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
    }

    void Start()
    {
        int nCount = ComposeMgr.Instance.HasCanExchange();
        gameObject.SetActive(nCount > 0);
        if (null != m_Label && nCount > 0)
        {
            m_Label.text = nCount.ToString();
        }
    }
}
