/*
 * Sex values: ALL at zero, MALE one, FEMALE two, and MAX three.
 */
namespace ZenmeTec
{
	public enum Sex
	{
		ALL,
		MALE,
		FEMALE,
		MAX
	}
}
