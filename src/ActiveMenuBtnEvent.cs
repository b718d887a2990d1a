/*
 * Forwards button events from the activity menu to ActiveMgr and GMActivePublishLogic.
 * EActiveTitle chooses the page a tab opens and ActiveDetailIndex the detail shown, and both start
 * at out-of-range markers until they are set on the component.
 */
using UnityEngine;

public class ActiveMenuBtnEvent : MonoBehaviour
{
    public ActiveTitle EActiveTitle = ActiveTitle.EActiveTitle_Max;
    public int ActiveDetailIndex = -1;

    public void OnClickTab()
    {
        ActiveMgr.Instance.OpenActiveMenuUI(EActiveTitle);
    }

    void MoveActiveUI(int nIndex)
    {
        
    }

    public void OnClose()
    {
        ActiveMgr.Instance.CloseActive();
    }

    public void UseActiveCodeClick()
    {
        ActiveMgr.Instance.UseActiveCodeClick();
    }

    void OnScrollBar(int nIndex)
    {

    }

    void OnClickActiveDetail()
    {
        GMActivePublishLogic.Instance.ShowActiveDetail(ActiveDetailIndex);
    }

    void OnPasteCode()
    {
        ActiveMgr.Instance.PasteActiveCode();
    }
}
