/*
 * Mall styles: ALL at zero, four named styles after it, then MAX at five.
 */
namespace ZenmeTec
{
	public enum MallItemStyle
	{
		ALL,
		COSPLAY,
		STAGE,
		JK,
		EA,
		MAX
	}
}
