/*
 * Five number kinds: COUPON zero, IB one, FREE_IB two, EXP three, POP four.
 */
namespace ZenmeTec
{
	public enum NumberType
	{
		COUPON,
		IB,
		FREE_IB,
		EXP,
		POP
	}
}
