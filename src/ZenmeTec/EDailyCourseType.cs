/*
 * Three daily course kinds: Normal is 0, Room is 1, Limit is 2.
 */
namespace ZenmeTec
{
	public enum EDailyCourseType
	{
		Normal,
		Room,
		Limit
	}
}
