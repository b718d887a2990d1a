/*
 * Button handlers for the mall buy flow, each forwarding to the dynamic UI manager or to the
 * static GUIBuyshopItem state.
 */
using ZenmeTec;

public class BuyMallItemScript : UnityEngine.MonoBehaviour
{
	void OnClose()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ShopBuyItem);
	}

	void OnBuy()
	{
		GUIBuyshopItem.SendBuy ();
	}

	void OnClickRenew7(){
		GlobalScriptInstanceMgr.Instance._DynamicUI.ShopBuy.SelectForever (false);
	}
	void OnClickRenewForever(){
		GlobalScriptInstanceMgr.Instance._DynamicUI.ShopBuy.SelectForever (true);
	}

	void OnBuyImm()
	{
		// BuyItem and ShowBuyType are set before CreateUI so the popup reads them when it is
		// built.
		GUIBuyshopItem.BuyItem = ShoppingCart.Instance.SelectItem;
		GUIBuyshopItem.ShowBuyType = GUIBuyshopItem.BuyType.Mall;
		GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI (GUIDefines.UI_ASSET_ID.ShopBuyItem, GUIBase.EUIShowType.PopChild);
	}
}
