/*
 * Two refresh modes: Auto is zero and the default, Force is one.
 */
namespace ZenmeTec
{
	public enum RefreshType
	{
		Auto,
		Force
	}
}
