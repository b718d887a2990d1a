/*
 * Three room channels: NOVICE is zero, FREE one, WEDDING two.
 */
namespace ZenmeTec
{
	public enum RoomChannel
	{
		NOVICE,
		FREE,
		WEDDING
	}
}
