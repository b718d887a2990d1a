/*
 * Handles the lover screen's button messages. Some handlers only fire events through EventMgr for
 * other components, while others act on a lover record from LoverLogicMain and return quietly when
 * none is set. Sending a gift, opening the business card and whispering use the lover currently
 * shown, while delete and special day use the player's own lover. Deleting goes through a
 * confirmation box whose callback first divorces when the player is married and then removes the
 * lover.
 */
using UnityEngine;

/// <summary>
/// <see cref="LoverBtnEvent"/>
/// </summary>
[AddComponentMenu( "welroro/Lover/LoverBtnEvent" )]
public class LoverBtnEvent : MonoBehaviour
{
    // NGUI事件
    void OnMoveInfoToTop()
    {
        EventMgr.Instance.FireEvent( EEventType.Lover_MoveInfoToTop, null );
    }

    void OnMoveFriendListToLeft()
    {
        // The bool payload gives the direction: true for left, false for right.
        EventMgr.Instance.FireEvent( EEventType.Lover_MoveFriendListDir, true );
    }

    void OnMoveFriendListToRight()
    {
        EventMgr.Instance.FireEvent( EEventType.Lover_MoveFriendListDir, false );
    }

    void OnRecordNewVoiceMessage()
    {
    }

    void OnSendPresent()
    {
        CloseFriendInfo info = LoverLogicMain.Instance.CurrLoverInfo;
        if ( null == info )
        {
            return;
        }

        PresentSystem.Instance.ShowBeginSendPresentUI( info.PlayerBaseInfo.CharId, info.PlayerBaseInfo.Name, info.PlayerBaseInfo.Sex, info.PlayerBaseInfo.HeadIcon, AvatarEquip.CreateInstanceByList( info.AvatarListFriend ), info.VipAvatarListFriend );
    }

    void OnBusinesscard()
    {
        CloseFriendInfo info = LoverLogicMain.Instance.CurrLoverInfo;
        if ( null == info )
        {
            return;
        }

        BusinessCardMgr.Instance.ShowBusinessCard( info.PlayerBaseInfo.CharId, true );
    }

    void OnWhisper()
    {
        CloseFriendInfo info = LoverLogicMain.Instance.CurrLoverInfo;
        if ( null == info )
        {
            return;
        }

        PlayerChat.Instance.OpenChat( info.PlayerBaseInfo.CharId, info.PlayerBaseInfo.Name );
    }

    /// <summary>
    /// Fires true, which GUILover treats as a toggle of the pose panel rather than a plain show.
    /// </summary>
    void OnChangePose()
    {
        // logic
        EventMgr.Instance.FireEvent( EEventType.SocialAnimation_ShowChangePoseUI, true );
    }

    void OnDel()
    {
        CloseFriendInfo curPlayer = LoverLogicMain.Instance.MyLoverInfo;
        if ( null == curPlayer )
        {
            return;
        }

        // The confirmation box gets the name of the player's own lover as its argument and calls
        // OnDelConfirm with the player's choice.
        MessageBox.Instance.CreateMessageIdBox( MESSAGE_ID.LOVER_DEL_CONFIRM, OnDelConfirm, null, curPlayer.PlayerBaseInfo.Name );
    }

    void OnDelConfirm( bool ok, object param )
    {
        if ( ok )
        {
            //离婚
            if ( GlobalScriptInstanceMgr.Instance._PlayerControl != null
                && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer != null
                && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.isMarryed )
            {
                WeddingProcessLogic.Instance.DoDivorce();
            }

            LoverLogicMain.Instance.DelLover();
        }
    }

    void OnGetReward()
    {
        // A married player gets the WeddingAgeList popup instead of the lover gift request.
        if ( GlobalScriptInstanceMgr.Instance._PlayerControl != null
            && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer != null
            && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.isMarryed )
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI( GUIDefines.UI_ASSET_ID.WeddingAgeList, GUIBase.EUIShowType.PopChild );
        }
        else
        {
            LoverLogicMain.Instance.TryGetLoverGift();
        }
    }

    void OnSpecialDay()
    {
        if ( LoverLogicMain.Instance.IsHaveLover )
        {
            CloseFriendInfo info = LoverLogicMain.Instance.MyLoverInfo;
            // The query needs the lover's character id, so a missing record or missing base info
            // skips it.
            if ( info != null && info.PlayerBaseInfo != null )
            {
                LoverLogicMain.Instance.QuerySpecialDay( info.PlayerBaseInfo.CharId );
            }
        }
    }
}
