/*
 * Update kinds: None is zero and the default, NoForce is one, Force is two.
 */
namespace ZenmeTec
{
	public enum VersionUpdateType
	{
		None,
		NoForce,
		Force
	}
}
