/*
 * Sets up the music selection screen: on init it deletes the current stage and sets the selection
 * mode to dynamic, and it asks for the background shown at depth 20000.
 */
using UnityEngine;

public class GUISelectMusicModeUI : GUIBase
{
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        StageMgr.Instance.DeleteStage();
        SelectMuscMgr.Instance.MusicMode = EDanceMode.DANCE_MODE_DYNAMIC;
    }

	public override void OnDestroyUI()
	{

	}

    override public EBackgroundState showBackgroundState
    {
        get
        {
            return EBackgroundState.Show;
        }
    }

    public override Vector3 showBackgroundPos
    {
        get
        {
            return new Vector3(0, 0, 20000.0f);
        }
    }

	public override void OnFocus(object obj)
	{
		// The shared chat widget is shown only while the CHAT UI is not open, so the two never
		// appear together.
		if (GUIBase.m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))

			PublicUIMgr.Instance.ShowChatWidget = false;

		else
			PublicUIMgr.Instance.ShowChatWidget	= true;
	}
}
