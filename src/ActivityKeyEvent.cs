/*
 * Relays button and edit events from an exchange panel to the shared ActivityKeyMgr, where the
 * logic lives. Only the detail click carries data, the nIndex set on this component.
 */
using UnityEngine;
using ZenmeTec;

public class ActivityKeyEvent : MonoBehaviour
{
    void OnExchangeClick()
    {
        ActivityKeyMgr.Instance.OnExchangeClick();
    }

    void OnEditExchangeCountEvent()
    {
        ActivityKeyMgr.Instance.OnEditExchangeCountEvent();
    }

    void OnAddExchangeCount()
    {
        ActivityKeyMgr.Instance.OnAddExchangeCount();
    }

    void OnReduceExchangeCount()
    {
        ActivityKeyMgr.Instance.OnReduceExchangeCount();
    }

    void OnClickActiveDetail()
    {
        ActivityKeyMgr.Instance.OnClickActiveDetail(this.nIndex);
    }

    /// <summary>
    /// key为客户端内部图片id
    /// </summary>
    public int nIndex;
}
