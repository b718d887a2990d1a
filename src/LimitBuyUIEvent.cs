/*
 * Attached to UI elements of the sale screen. Each instance carries the activity, item, activity
 * index and detail side set for it, and forwards its handlers to the LimitBuyMgr singleton.
 * Opening the screen and buying are refused in offline mode, which shows a tip instead.
 */
using ZenmeTec;
using UnityEngine;

public class LimitBuyUIEvent : MonoBehaviour
{
    //限时掌控活动ID
    public int mActivityId = 0;
    //限时掌控活动物品信息
    public LimitSaleItem mItemInfo;
    //活动索引
    public int nActivityIndex = 0;
    //代表详细在上面还是下面
    public bool mbUpShowDetail = false;

    private void OnShowDetail()
    {
        LimitBuyMgr.Instance.SelectedMallItem = mItemInfo;
        LimitBuyMgr.Instance.ShowDetail(mbUpShowDetail);
    }

    private void OnHideDetail()
    {
        // Reuses the side stored by the last show, so this call toggles the detail back off.
        LimitBuyMgr.Instance.ShowDetail(LimitBuyMgr.Instance.IsUpShowDetail);
    }

    private void OnActivityItemClick()
    {
        LimitBuyMgr.Instance.OnActivityItemClick(nActivityIndex);
    }

    private void OpenLimitBuyUI()
    {
        //离线模式不能访问
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2.0f);
            return;
        }
        LimitBuyMgr.Instance.OpenLimitBuyUI();
    }

    private void OnBuyItem()
    {
        //离线模式不能访问
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2.0f);
            return;
        }
        LimitBuyMgr.Instance.OnBuyItem(mItemInfo);
    }

    private void OnSelect()
    {
        LimitBuyMgr.Instance.OnSelect(mItemInfo);

    }
}
