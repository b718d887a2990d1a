/*
 * Course kinds with explicit values: NONE is -1, MAIN through GUILD are 0 to 4, MAX is 5.
 */
namespace ZenmeTec
{
	public enum ECourseType
	{
		NONE = -1,
		MAIN = 0,
		BRANCH = 1,
		DAILY = 2,
		EXCHANGE = 3,
		GUILD = 4,
		MAX = 5
	}
}
