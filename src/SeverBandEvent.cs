/*
 * Button handlers for the bind screens, forwarding to SeverBandLogin or opening and closing the
 * bind dialog.
 */
using UnityEngine;

public class SeverBandEvent : MonoBehaviour
{
    public string charID;

    void OnClickItem()
    {
        // charID must hold the numeric text that updateGrid stored for this row.
        SeverBandLogin.Instance.CurSelectCharId = long.Parse(charID);
        SeverBandLogin.Instance.SelectItem();
    }

	void OnClickBind()
	{
		SeverBandLogin.Instance.sendBandMsg();
	}

	void OnClickCloseBindUI()
	{
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.BANDUI);
	}

	void OnClickOpenBindUI()
	{
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.BANDUI, GUIBase.EUIShowType.PopChild);
	}

    void OnClickLoginGame()
    {
        SeverBandLogin.Instance.LoginGame();
    }
}
