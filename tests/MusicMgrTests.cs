using System.Collections.Generic;
using System.Reflection;
using Xunit;

public class MusicMgrTests
{
    static MusicListTabLine Song(short id, string prefab)
    {
        MusicListTabLine song = new MusicListTabLine();
        song.M_wId = id;
        song.M_PrefabsName = prefab;
        return song;
    }

    static void Songs()
    {
        MusicListArray table = new MusicListArray();
        table.VMusic = new List<MusicListTabLine> { Song(1, "song1"), Song(2, "song2") };
        TestDataLoader.Install().ParseThriftMusicList(TestDataLoader.Bytes(table));
    }

    static List<MusicMgr.DownloadMusicItem> Queue()
    {
        return (List<MusicMgr.DownloadMusicItem>)typeof(MusicMgr).GetField("m_lstDownloading", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MusicMgr.Instance);
    }

    static void Clear()
    {
        Queue().Clear();
        TestDataLoader.Remove();
    }

    [Fact]
    public void SongIsQueuedOnceAndAPriorityRequestStartsFirst()
    {
        Songs();

        MusicMgr.Instance.DownloadMusic(1, null, null, 0);
        MusicMgr.Instance.DownloadMusic(2, null, null, 1);
        MusicMgr.Instance.DownloadMusic(1, null, null, 1);
        MusicMgr.Instance.Update();

        List<MusicMgr.DownloadMusicItem> queue = Queue();
        Assert.Equal(2, queue.Count);
        Assert.Equal(2, queue[0].MusicID);
        Assert.Equal(MusicMgr.DownloadMusicItem.EState.CheckMusicData, queue[0].ProcessState);
        Assert.Equal(MusicMgr.DownloadMusicItem.EState.Init, queue[1].ProcessState);
        Assert.True(MusicMgr.Instance.IsDownloading(1));
        Assert.Equal(1, MusicMgr.Instance.GetDownloadingCount());
        Clear();
    }

    [Fact]
    public void SongNotInTheMusicListIsNotQueued()
    {
        Songs();

        MusicMgr.Instance.DownloadMusic(3, null, null, 0);

        Assert.False(MusicMgr.Instance.IsDownloading(3));
        Assert.Empty(Queue());
        Clear();
    }
}
