/*
 * Whether the client runs in front or in the background, sent in CSRunStateMsg.
 */
namespace ZenmeTec
{
    public enum CSRunStateType
    {
        IN_FORENT = 0,
        IN_BACKGROUND = 1,
    }
}
