/// <summary>
/// Carries a character id and an int value; CloseFriendInfoGroup's intimacy handler uses only
/// charId.
/// </summary>
public class PlayerIntimacy
{
	public long charId;

	public int val;

	public PlayerIntimacy(long charId, int val)
	{
		this.charId = charId;
		this.val = val;
	}
}
