/*
 * Forwards the notice panel's toggle, page-paging and detail-link events to the shared
 * NoticeLogic.
 */
using UnityEngine;

public class NoticeEvent : MonoBehaviour
{
    /// <summary>
    /// A checked toggle turns the switch off, and an unchecked one turns it on.
    /// </summary>
    public void OnActivate(bool bCheck)
    {
        NoticeLogic.Instance.Switch = !bCheck;
    }

    public void ShowNextUrl()
    {
        NoticeLogic.Instance.ShowNextUrl();
    }

    public void ShowPrevUrl()
    {
        NoticeLogic.Instance.ShowPrevUrl();
    }

    public void ShowDetailNotice()
    {
        NoticeLogic.Instance.ShowDetailNotice();
    }
}
