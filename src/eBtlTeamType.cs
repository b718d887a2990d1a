// The server's team ids in battle mode.
public enum eBtlTeamType
{
    Nothing = 0,
    TeamA = 1,
    TeamB = 2,
    NUM = 3,
}
