/*
 * Query kinds start at one, so MemberCount is 1 and MyApply is 5, unlike GuildSortType, where
 * MyApply is 0.
 */
namespace ZenmeTec
{
	public enum GuildQueryType
	{
		MemberCount = 1,
		MemberLevel,
		MemberPopularity,
		VipExp,
		MyApply
	}
}
