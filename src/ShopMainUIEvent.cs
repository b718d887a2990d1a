/*
 * Attached to the buttons of one mall item cell (the cell, its detail button, add-to-cart and
 * score exchange), each carrying the cell's item, and to the mall's own buttons (tabs, sort, sex,
 * cart, the score mall's instructions, mail and orders), the tabs and sort entries carrying their index. Forwards each click to Mall or ShoppingCart.
 */
using ZenmeTec;
using UnityEngine;

public class ShopMainUIEvent : MonoBehaviour
{
    public MallItem mMallItem;
    //代表详细在上面还是下面
    public bool mbUpShowDetail = false;
    //一级/二级/三级菜单或排序的序号
    public int mIndex = 0;

    private void OnClickSlot()
    {
        ShoppingCart.Instance.SelectItem = mMallItem;
        Mall.Instance.ClickSlot(mMallItem);
    }

    private void OnShowDetail()
    {
        Mall.Instance.ShowDetail(mbUpShowDetail);
    }

    private void OnAddShoppingCart()
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2.0f);
            return;
        }
        ShoppingCart.Instance.AddItem(mMallItem);
    }

    private void OnExchange()
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2.0f);
            return;
        }
        Mall.Instance.ExchangeScore();
    }

    private void OnSelectLv1()
    {
        Mall.Instance.SelectLv1(mIndex);
    }

    private void OnSelectLv2()
    {
        Mall.Instance.SelectLv2(mIndex);
    }

    private void OnSelectLv3()
    {
        Mall.Instance.SelectLv3(mIndex);
    }

    private void OnSort()
    {
        EventMgr.Instance.FireEvent(EEventType.Mall_UpdateStyle);
    }

    private void OnSelectSort()
    {
        Mall.Instance.SelectSortType(mIndex);
    }

    private void OnChangeSex()
    {
        Mall.Instance.ChangeSex();
    }

    private void OnShoppingCart()
    {
        Mall.Instance.OpenShoppingCart();
    }

    private void OnInstruction()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_Tip1, GUIBase.EUIShowType.Child);
    }

    private void OnBindMail()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_BindMail, GUIBase.EUIShowType.Child);
    }

    private void OnOrderInfo()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Score_Mall_OrderaInfo, GUIBase.EUIShowType.Child);
    }
}
