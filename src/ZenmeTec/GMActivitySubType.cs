/*
 * Three activity subtypes: IB at zero, COUPON at one, FREEIB at two.
 */
namespace ZenmeTec
{
	public enum GMActivitySubType
	{
		IB,
		COUPON,
		FREEIB
	}
}
