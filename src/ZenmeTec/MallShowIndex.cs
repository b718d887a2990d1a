/*
 * Mall display tabs from NEW through POINT, numbered zero to five, with MAX at six.
 */
namespace ZenmeTec
{
	public enum MallShowIndex
	{
		NEW,
		CLOTHING,
		ACCESSORY,
		PROP,
		VIP,
		POINT,
		MAX
	}
}
