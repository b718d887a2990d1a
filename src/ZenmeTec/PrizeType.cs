/*
 * Four prize sources: CONTINUE_LOGIN is zero and PLATFORM_PRIZE is three.
 */
namespace ZenmeTec
{
	public enum PrizeType
	{
		CONTINUE_LOGIN,
		GM_PRIZE,
		GM_PUBILSH,
		PLATFORM_PRIZE
	}
}
