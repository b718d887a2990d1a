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
		Max
	}
}
