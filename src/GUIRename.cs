/*
 * Backs the rename dialog. The input starts with the current player name, a Random_Name event
 * replaces the input text, and Rename sends a change request only when the text differs from the
 * current name. The event handler is registered when the UI is built and unregistered when it is
 * destroyed.
 */
using UnityEngine;
using GUIDefines;
using System;

public class GUIRename : GUIBase
{
    UIInput txtName;
    public GUIRename()
    {

    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        txtName = NGUITools.FindChildComponent<UIInput>(m_UIObject, "Main/InputName/InputName");
        if (null != txtName)
        {
            txtName.text = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName;
            // The current name doubles as the placeholder text.
            txtName.defaultText = txtName.text;
        }

        HandleEvent handle = new HandleEvent(OnRandomName);
        EventMgr.Instance.RegisterEvent(EEventType.Random_Name, handle);

    }


    //当界面卸载时调用
    public override void OnDestroyUI()
    {
        HandleEvent handle = new HandleEvent(OnRandomName);
        EventMgr.Instance.UnRegisterEvent(EEventType.Random_Name, handle);
    }

    //当界面获得焦点时调用
    public override void OnFocus(object obj)
    {
      
    }

    public void Rename()
    {
        if (null == txtName || null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            return;
        }

        // Submitting an unchanged name sends nothing.
        if (txtName.text == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName)
        {
            return;
        }

        CreatePlayerLogic.Instance.Send_ChangeName(txtName.text);
    }

    void OnRandomName(System.Object param)
    {
        // An empty or null name leaves the input unchanged.
        string szName = (string)param;
        if (string.IsNullOrEmpty(szName))
        {
            return;
        }

        if (null != txtName)
        {
            txtName.text = szName;
        }
    }
}
