/*
 * Operation outcome: FAIL is zero and so the default value, SUCC is one.
 */
namespace ZenmeTec
{
	public enum OperResultType
	{
		FAIL,
		SUCC
	}
}
