/*
 * Room states run from WAIT at 1 up to DANCE at 5, so no member has the value zero.
 */
namespace ZenmeTec
{
	public enum RoomState
	{
		WAIT = 1,
		COUNTDOWN,
		PREPARE,
		SHOW,
		DANCE
	}
}
