/*
 * Mall result codes: SUCCESS is zero, and the four NOT_ codes follow it.
 */
namespace ZenmeTec
{
	public enum MallMsg
	{
		SUCCESS,
		NOT_MONEY,
		NOT_COUNT,
		NOT_OPEN,
		NOT_ITEM
	}
}
