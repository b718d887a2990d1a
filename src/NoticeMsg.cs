/*
 * Wraps one server Notification with a local read flag as an OptListCtrl list item, and exposes
 * its string arguments as long properties. Every argument getter goes through ArgvToLong, which
 * turns a missing list, an index past the end or unparsable text into 0. ParseSelfDanceInfo copies
 * LangArgv and swaps the leading song ID for the name GetMusicName returns. It then hands langId
 * and those arguments to ClientNetwork.MakeSystemInfo and returns its string.
 */
using System.Collections.Generic;
using ZenmeTec;

/// <summary>
/// 一条动态：服务器的 Notification 与本地的已读标记。
/// NotificationArgv[0] 为相关的角色（公会邀请时为公会）ID；
/// 自己打歌的动态 LangArgv 依次为歌曲ID、难度、模式。
/// </summary>
public class NoticeMsg : OptListCtrl.OptListItem
{
    public Notification notify;
    public bool read;

    public long UniqueId
    {
        get { return NotificationId; }
    }

    public long NotificationId
    {
        get { return notify == null ? 0 : notify.NotificationId; }
    }

    /// <summary>
    /// Unlike NotificationId, this getter and the argument getters below read notify without a null
    /// check, so notify must be set before they are used.
    /// </summary>
    public NotificationType NotificationType
    {
        get { return notify.Type; }
    }

    public long charId
    {
        get { return ArgvToLong(notify.NotificationArgv, 0); }
    }

    /// <summary>
    /// Reads the same slot as charId; which reading applies depends on the notification type.
    /// </summary>
    public long guildId
    {
        get { return ArgvToLong(notify.NotificationArgv, 0); }
    }

    public long songId
    {
        get { return ArgvToLong(notify.LangArgv, 0); }
    }

    public long diffLevel
    {
        get { return ArgvToLong(notify.LangArgv, 1); }
    }

    public long mode
    {
        get { return ArgvToLong(notify.LangArgv, 2); }
    }

    public string ParseSelfDanceInfo(short langId)
    {
        // Copies LangArgv so that replacing args[0] with the song name leaves the notification's
        // own list untouched; a null LangArgv becomes an empty list.
        List<string> args = null == notify.LangArgv ? new List<string>() : new List<string>(notify.LangArgv);
        return ParseSelfDanceInfo(langId, args);
    }

    // args[0] 为歌曲ID，显示时换成歌曲名
    public static string ParseSelfDanceInfo(int tipid, List<string> args)
    {
        int nSongId = 0;
        // An empty list, or a first argument that is not an int, is passed on unchanged.
        if (null != args && args.Count > 0 && int.TryParse(args[0], out nSongId))
        {
            args[0] = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicName(nSongId);
        }

        MessageTxt msgTxt = null;
        return ClientNetwork.MakeSystemInfo((short)tipid, args, ref msgTxt);
    }

    /// <summary>
    /// Returns 0 when argv is null, the index is past the end, or TryParse fails, e.g. argv
    /// ["12","x"] gives 12 for index 0 and 0 for index 1.
    /// </summary>
    static long ArgvToLong(List<string> argv, int index)
    {
        long value = 0;
        if (null != argv && index < argv.Count)
        {
            long.TryParse(argv[index], out value);
        }
        return value;
    }
}
