/*
 * Forwards clicks, move requests and scroll changes to GMActivePublishLogic. It passes this
 * component's ActivityId, its Left flag or the scroll index.
 */
using UnityEngine;
using ZenmeTec;

public class GMActivePublishEvent : MonoBehaviour
{
    /// <summary>
    /// Passed unchanged to MoveActivity.
    /// </summary>
    public bool Left = true;

    private void OnClickBtn()
    {
        GMActivePublishLogic.Instance.OpenAwardBag(ActivityId);
    }

    private short iActivityId;
    public short ActivityId
    {
        get { return iActivityId; }
        set { iActivityId = value; }
    }

    public void OnMoveActivity()
    {
        GMActivePublishLogic.Instance.MoveActivity(Left);
    }

    public void OnScrollBar(int nIndex)
    {
        GMActivePublishLogic.Instance.SetScrollBarIndex(nIndex);
    }
}
