using UnityEngine;

[AddComponentMenu("welroro/Mail/MailUIEvent")]
public class MailUIEvent : MonoBehaviour {

	//change page of mail content
    private void OnMovePage(int nSmallPage)
    {
		MailLogic.Instance.curIdx = nSmallPage;		
    }
	
	//click this button to get reward
    private void OnClickPutMailBtn()
    {
		//check mail clear state of this mail from server
        MailLogic.Instance.QueryRewardMailMsg(MailLogic.Instance.CurSelectMailItemID);
    }
	
	//close this ui
    private void OnClose()
    {
        MailLogic.Instance.CloseUI();
    }
	
	//delete the mail of the item this button belongs to
    private void OnMailItemDelClick()
    {
		MailSingleItem MailItem = NGUITools.FindInParents<MailSingleItem>(gameObject);
        if (null == MailItem)
        {
            return;
        }
        MailLogic.Instance.ReMoveMailDataInfoItem(MailItem.MailID);
    }
		
    private void OnClickLeftBtn()
    {
		MailLogic.Instance.curIdx--;
        if (MailLogic.Instance.curIdx < 0)
        {
            MailLogic.Instance.curIdx = 0;
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.OnMovePage(MailLogic.Instance.curIdx);
    }
	
	//move to the next page of the selected mail's gifts
    private void OnClickRightBtn()
    {
		MailLogic.Instance.curIdx++;
		int pageCount = MailLogic.Instance.GetCurMainInfoGiftCount(MailLogic.Instance.CurSelectMailItemID);
        if (MailLogic.Instance.curIdx > pageCount)
        {
            MailLogic.Instance.curIdx = pageCount;
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MailUI.OnMovePage(MailLogic.Instance.curIdx);
    }
}
