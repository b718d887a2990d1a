/*
 * Holds gift box state across the item use, the server query and the popup. ShowGiftBoxUI
 * remembers which bag item was used and asks the server for its rewards. Recv_QueryGiftBoxAward
 * stores the reply and creates the UI, which then reads that reply through GetGiftBoxAward.
 * UseCurrItem later consumes one of the remembered item.
 */
using UnityEngine;
using System.Collections.Generic;

public class GiftBoxMgr
{
    private static GiftBoxMgr instance = null;
    public static GiftBoxMgr Instance
    {
        get
        {
            // Created lazily on first access and kept for the rest of the run.
            if(instance == null)
                instance = new GiftBoxMgr();

            return instance;
        }
    }

    /// <summary>
    /// Bag instance id of the box being viewed; it stays 0 until ShowGiftBoxUI runs and is what
    /// UseCurrItem consumes.
    /// </summary>
    private long giftBoxTempId = 0;
    /// <summary>
    /// Starts as an empty reply so GetGiftBoxAward works before any server answer;
    /// Recv_QueryGiftBoxAward never replaces it with null.
    /// </summary>
    private ZenmeTec.SCTreaBoxResultMsg giftBoxAward = new ZenmeTec.SCTreaBoxResultMsg();

    // 根据数据构造奖励道具，以在奖励界面上显示
    public List<CourseAwardItem> GetGiftBoxAward()
    {
        // Money prizes come first, then item prizes, each given its 1-based position: two money
        // prizes and one item give 1, 2 and 3. The result is never null and is empty when the
        // reply has no prizes.
        List<CourseAwardItem> listAward = new List<CourseAwardItem>();
        if (giftBoxAward != null)
        {
            if (giftBoxAward.MoneyPrizes != null)
            {
                giftBoxAward.MoneyPrizes.ForEach((ZenmeTec.NumberPrize num) =>
                {
                    listAward.Add(new CourseAwardItem(listAward.Count + 1, num));
                });
            }

            if (giftBoxAward.ItemPrizes != null)
            {
                giftBoxAward.ItemPrizes.ForEach((ZenmeTec.ItemPrize item) =>
                {
                    listAward.Add(new CourseAwardItem(listAward.Count + 1, item));
                });
            }
        }
        
        return listAward;
    }

    public void ShowGiftBoxUI(int itemId, long itemTempId)
    {
        GUIGiftBox giftBox = GlobalScriptInstanceMgr.Instance._DynamicUI.GiftBoxUI;
        // A second request while the popup is open is ignored, so the stored temp id keeps
        // pointing at the first box.
        if(giftBox != null && giftBox.IsActive() == true)       // 已经打开了
            return;

        // Recv_QueryGiftBoxAward only stores the reward list, so the item to consume must be
        // remembered here before the query goes out.
        giftBoxTempId = itemTempId;
        Send_QueryGiftBoxAward(itemId);
    }

    public void CloseGiftBoxUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.GiftBoxUI);
    }

    public void UseCurrItem()
    {
        Bag.Instance.UseItemDirect(giftBoxTempId, 1);
    }

    /// <summary>
    /// 主动触发，发送查询物品礼包协议
    /// </summary>
    public void Send_QueryGiftBoxAward(int itemId)
    {
        ZenmeTec.CSLookTreaBoxMsg SendMsg = new ZenmeTec.CSLookTreaBoxMsg();
        SendMsg.ItemId = itemId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(SendMsg);
    }


    /// <summary>
    /// 收到礼包奖励信息，打开界面
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_QueryGiftBoxAward(ZenmeTec.SCTreaBoxResultMsg msg)
    {
        // A null reply keeps the previous rewards and opens nothing.
        if (msg == null) return;

        giftBoxAward = msg;

        // The reply is stored before the UI is created so the popup, when it initialises, lists
        // these rewards.
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GiftBoxUI, GUIBase.EUIShowType.PopChild);
    }

    /// <summary>
    /// 成功领取奖励
    /// </summary>
    public void Recv_QueryGiftBoxAwardGet()
    {

    }
}
