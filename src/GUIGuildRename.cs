/*
 * Rename popup whose input starts out holding the current guild name. Submitting passes the
 * entered text as it is to GuildLogicMain.Send_ChangeName.
 */
using UnityEngine;

// 公会改名弹窗：输入框提交新名字后发往服务器，结果由 GuildLogicMain.Recv_ChangeName 处理
public class GUIGuildRename : GUIBase
{
    private UIInput inputName;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        inputName = m_UIObject.GetComponentInChildren<UIInput>();
        if (null != inputName)
        {
            inputName.text = GuildLogicMain.Instance.GuildName;
            inputName.onSubmit = OnSubmitName;
        }
    }

    void OnSubmitName(string name)
    {
        GuildLogicMain.Instance.Send_ChangeName(name);
    }

    public override void OnDestroyUI()
    {
        inputName = null;
    }

    public override void OnFocus(object obj)
    {
    }
}
