/// <summary>
/// Eight pages are numbered 0 to 7, and Max equals 8.
/// </summary>
public enum EFriendUIPage
{
	Attention,
	Friend,
	VoiceMailBox,
	Search,
	Relation,
	Dance,
	CloseFriend,
	Lover,
	Max
}
