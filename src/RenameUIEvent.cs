/*
 * NGUI button handlers for the rename dialog. Confirm asks for approval in a message box and then
 * calls the dialog's Rename. Cancel closes the dialog, and random asks the server for a name
 * matching the player's sex.
 */
using UnityEngine;


public class RenameUIEvent : MonoBehaviour
{
    void OnConfirmNewName()
    {
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI || GlobalScriptInstanceMgr.Instance._DynamicUI.RenameUI == null)
        {
            return;
        }
        // The rename only runs in the callback, and only when the player presses OK.
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.RENAME_CONFIRM, OnConfirmCallBack, null);

        
    }
    void OnConfirmCallBack(bool ok, object param)
    {
        if (ok)
            GlobalScriptInstanceMgr.Instance._DynamicUI.RenameUI.Rename();
    }

    void OnCancelReName()
    {
        CreatePlayerLogic.Instance.CloseChangeNameUI();
    }

    void OnRandomName()
    {
        // Nothing is sent without a live connection and a controlled player, because the player's
        // sex comes from that player.
        if (null == GlobalScriptInstanceMgr.Instance._NetWork || !GlobalScriptInstanceMgr.Instance._NetWork.IsConnected()
            || null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            return;
        }

        // 请求随机名称消息
        ZenmeTec.CSRandCharNameMsg msg = new ZenmeTec.CSRandCharNameMsg();
        msg.Sex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
}
