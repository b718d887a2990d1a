/*
 * Two diamond colours: RED at zero and BLUE at one.
 */
namespace ZenmeTec
{
	public enum VipDiamond
	{
		RED,
		BLUE
	}
}
