/*
 * Eleven channel codes, numbered 0 (C_91) through 10 (UC) in declared order.
 */
namespace ZenmeTec
{
	public enum ChannelCode
	{
		C_91,
		DJ91,
		DJOY,
		G3DOOR,
		MUYAYI,
		OPPO,
		PPS,
		S360,
		SOUG,
		TBT,
		UC
	}
}
