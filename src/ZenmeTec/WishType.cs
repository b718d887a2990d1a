/*
 * Three wish kinds: MAKED zero, OVERED one, DONATE two.
 */
namespace ZenmeTec
{
	public enum WishType
	{
		MAKED,
		OVERED,
		DONATE
	}
}
