/*
 * Handles the select-target dialog. The tab buttons fire UpdateItemSelectTarget with the friend,
 * relation, dance or attention chat type so the contact list can refill. OK hands the chosen
 * contact in mInfo to the feature that GUISelectTarget reports as the dialog's purpose.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectTargetEventScript : MonoBehaviour 
{
    public ChatContactInfo mInfo;

    void OnClose()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI( GUIDefines.UI_ASSET_ID.SelectTarget );
    }

    void OnFriend()
    {
        EventMgr.Instance.FireEvent(EEventType.UpdateItemSelectTarget, EChatType.Friend);
    }

    void OnRela()
    {
        EventMgr.Instance.FireEvent(EEventType.UpdateItemSelectTarget, EChatType.Relation);
    }

    void OnDance()
    {
        EventMgr.Instance.FireEvent(EEventType.UpdateItemSelectTarget, EChatType.Dance);
    }

    void OnNotice()
    {
        EventMgr.Instance.FireEvent(EEventType.UpdateItemSelectTarget, EChatType.Attention);
    }

    /// <summary>
    /// Without a chosen contact nothing happens and the dialog stays open. Otherwise the action for
    /// the dialog's purpose runs with the contact's charId, or the whole contact for VIP gifting.
    /// The dialog then closes, even when no purpose matched.
    /// </summary>
    void OnOK()
    {
        if( mInfo == null )
        {
            return;
        }

        if( GUISelectTarget.GetType() == ESelectTargetType.UseItem )
        {
            List<long> alist = new List<long>();
            alist.Add( mInfo.charId );
            Bag.Instance.StartUseItem( alist );
        }
        else if( GUISelectTarget.GetType() == ESelectTargetType.DonateVip )
        {
            DiamondMemberMgr.Instance.Give(mInfo);
        }
        else if (GUISelectTarget.GetType() == ESelectTargetType.WARDROBESENDGIFT)
        {
			Wardrobe.Instance.OpenSendGiftUI(mInfo.charId );
        }
        else if( GUISelectTarget.GetType() == ESelectTargetType.GuildLeaderTrans )
        {
            GuildLogicMain.Instance.OnTransferCallBack(mInfo.charId);
        }
        else if( GUISelectTarget.GetType() == ESelectTargetType.Wedding_Invite )
        {
			WeddingProcessLogic.Instance.SendInvite(mInfo.charId);
        }
        else if( GUISelectTarget.GetType() == ESelectTargetType.Wedding_InviteWitness )
        {
            WeddingProcessLogic.Instance.QueryAskWeddingWithnessMsh(mInfo.charId);
        }

        OnClose();
    }
}
