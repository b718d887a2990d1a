/// <summary>
/// Names four button states; Max takes value 3, one past Select.
/// </summary>
public enum EFavariteBtnState
{
	CanSave,
	CanUse,
	Select,
	Max
}
