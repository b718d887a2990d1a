/*
 * Guild ranks numbered zero to two: DegreeMember, DegreeLeader, then DegreeAssistance.
 */
namespace ZenmeTec
{
	public enum GuildDegree
	{
		DegreeMember,
		DegreeLeader,
		DegreeAssistance
	}
}
