/*
 * Six input directions numbered zero to five, with Error as the last value.
 */
namespace ZenmeTec
{
	public enum TraditionalInputType
	{
		Left,
		Right,
		LeftAndRight,
		LeftDown,
		RightDown,
		Error
	}
}
