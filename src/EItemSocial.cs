/// <summary>
/// Three social kinds numbered 0 to 2, followed by Max at 3.
/// </summary>
public enum EItemSocial
{
	Pupularity,
	Friendship,
	Experience,
	Max
}
