/*
 * Two notice kinds: DEFALUT at zero and Slot at one.
 */
namespace ZenmeTec
{
	public enum WorldNoticeType
	{
		DEFALUT,
		Slot
	}
}
