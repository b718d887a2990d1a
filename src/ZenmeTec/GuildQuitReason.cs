/*
 * Two ways of leaving a guild: KickGuild at zero and QuitGuild at one.
 */
namespace ZenmeTec
{
	public enum GuildQuitReason
	{
		KickGuild,
		QuitGuild
	}
}
