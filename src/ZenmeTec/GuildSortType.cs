/*
 * Eleven sort orders, from MyApply at zero up to Max at ten.
 */
namespace ZenmeTec
{
	public enum GuildSortType
	{
		MyApply,
		MemberCount,
		MemberLevel,
		MemberPopularity,
		VipExp,
		GuildLevel,
		Search,
		Honor,
		Normal,
		GuildId,
		Max
	}
}
