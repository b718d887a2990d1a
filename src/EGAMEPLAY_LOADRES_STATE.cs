/// <summary>
/// Load states None 0, Loading 1, Complete 2; Max follows at 3.
/// </summary>
public enum EGAMEPLAY_LOADRES_STATE
{
	None,
	Loading,
	Complete,
	Max
}
