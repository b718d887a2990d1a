/*
 * Explicit codes: REFUSE 1, SELF_HAS_LOVER 2, OTHER_HAS_LOVER 3; no member equals 0.
 */
namespace ZenmeTec
{
	public enum SCBeLoversResultMsg_Result
	{
		REFUSE = 1,
		SELF_HAS_LOVER,
		OTHER_HAS_LOVER
	}
}
