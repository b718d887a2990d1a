/*
 * Three unlock kinds: OFFLINE zero, AFTER_DANCE one, BUY two.
 */
namespace ZenmeTec
{
	public enum UnlockType
	{
		OFFLINE,
		AFTER_DANCE,
		BUY
	}
}
