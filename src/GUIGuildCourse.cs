/// <summary>
/// UI window for guild courses; its init only hands control to GuildCourseMgr.OnUIInit.
/// </summary>
public class GUIGuildCourse : GUIBase
{

	public GUIGuildCourse():base(GUIDefines.UI_ASSET_ID.GuildCourse)
	{
	}

	public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
	{
		GuildCourseMgr.Instance.OnUIInit();
	}
	public override void OnDestroyUI()
	{
		
	}
	public override void OnFocus(object obj)
	{
		
	}
} 
