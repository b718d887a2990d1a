/*
 * Level-reward panel whose lifecycle hooks do nothing. It only asks for the shared background to
 * be shown and placed at z -10000.
 */
using UnityEngine;
using ZenmeTec;


/*
 * 完成等级奖励UI
 */

public class GUILevelAward : GUIBase
{	
	public GUILevelAward()
	{
		
	}
	
    public override void OnInitMainUI(AssetBundle AssetData)
    {
    }
    
    public override void OnDestroyUI()
    {
    }
    
    public override void OnFocus(object obj)
    {
    }

    public override GUIBase.EBackgroundState showBackgroundState
    {
        get
        {
            return GUIBase.EBackgroundState.Show;
        }
    }
    public override Vector3 showBackgroundPos
    {
        get
        {
            return new Vector3(0.0f, 0.0f, -10000.0f);
        }
    }
}
