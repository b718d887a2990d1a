/*
 * Handles clicks on the lottery screens by forwarding each one to LotteryMgr. Only starting an egg
 * and opening the lottery are refused in offline mode, which shows a tip for 2 seconds instead.
 */
using UnityEngine;

public class LotteryUIEvent : MonoBehaviour {

    /// <summary>
    /// Stays -1 until set on the button, and OnUsePropClick ignores negative ids, so a button left
    /// unset does nothing.
    /// </summary>
    public long ItemID = -1; // 使用按钮
    public int EggID = -1;

    public void StartBrokeEgg()
    {
        if ( OfflinePlay.Offline )
        {
            MessageBox.Instance.CreateTipIdBox( MESSAGE_ID.OFFLINE_MODE, 2.0f );
            return;
        }
        LotteryMgr.Instance.StartBrokeEgg();
    }

    public void OpenLotteryUI()
    {
        if ( OfflinePlay.Offline )
        {
            MessageBox.Instance.CreateTipIdBox( MESSAGE_ID.OFFLINE_MODE, 2.0f );
            return;
        }
        LotteryMgr.Instance.RamdonItemOpenLotteryUI();
    }

    public void ViewLotteryPool()
    {
        LotteryMgr.Instance.ViewLotteryPool();
    }

    public void SelectEgg()
    {
        LotteryMgr.Instance.OpenSelectEgg();
    }

    public void BuyEgg()
    {
        LotteryMgr.Instance.BuyEgg( true, null );
    }

    public void CloseViewGift()
    {
        LotteryMgr.Instance.CloseViewGift();
    }

    public void CloseLotteryUI()
    {
        LotteryMgr.Instance.CloseLotteryUI();
    }

    public void OnUsePropClick()
    {
        if ( ItemID >= 0 )
        {
            LotteryMgr.Instance.SetLotteryItem( ItemID );
        }
    }
    
    public void OnSelectPropClick()
    {
        // Passes the clicked button's own GameObject instead of an id.
        LotteryMgr.Instance.HightLightPropItem( gameObject );
    }

    public void CloseSelectProp()
    {
        LotteryMgr.Instance.CloseSelectProp();
    }

    public void CloseViewPool()
    {
        LotteryMgr.Instance.CloseViewPool();
    }

    public void EggClick()
    {
        LotteryMgr.Instance.EggClick( EggID );
    }

    public void ShowAvatarLeft()
    {
        // ShowAvatarLeft passes -1 and ShowAvatarRight passes 1, so the sign of the argument tells
        // the two arrows apart.
        LotteryMgr.Instance.ShowAvatarClick( -1 );
    }

    public void ShowAvatarRight()
    {
        LotteryMgr.Instance.ShowAvatarClick( 1 );
    }
}
