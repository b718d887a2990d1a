/*
 * Six mall item states, from NEW at zero to GIFT at five, then MAX at six.
 */
namespace ZenmeTec
{
	public enum MallItemState
	{
		NEW,
		VIP,
		HOT,
		DISCOUNT,
		POINT,
		GIFT,
		MAX
	}
}
