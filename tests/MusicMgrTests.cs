/*
 * Tests MusicMgr's download queue through its private lists, reached by reflection: Queue reads
 * the downloading list and NeedList reads the list of songs still to download. Songs installs a
 * music list of two songs through TestDataLoader. Clear empties the queue and removes that loader,
 * and every test ends with it, the batch test in its finally block, so no queued item carries
 * over.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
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
        // Reflection by field name: renaming m_lstDownloading or m_lstNeedDownload makes GetField
        // return null and these helpers fail.
        return (List<MusicMgr.DownloadMusicItem>)typeof(MusicMgr).GetField("m_lstDownloading", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MusicMgr.Instance);
    }

    static List<MusicListTabLine> NeedList()
    {
        return (List<MusicListTabLine>)typeof(MusicMgr).GetField("m_lstNeedDownload", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MusicMgr.Instance);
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

        // Song 1 at priority 0, song 2 at priority 1, then song 1 again at priority 1. The asserts
        // expect two queue entries, not three, with song 2 first and in CheckMusicData after one
        // Update. Song 1 is still Init, and only one download counts as running.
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

        // Id 3 is not in the installed music list, so nothing is queued.
        MusicMgr.Instance.DownloadMusic(3, null, null, 0);

        Assert.False(MusicMgr.Instance.IsDownloading(3));
        Assert.Empty(Queue());
        Clear();
    }

    // With the batch download on, a song whose download failed leaves the songs to download; the next one is queued, not
    // the failed one again and again.
    [Fact]
    public void FailedBatchDownloadQueuesTheNextSongNotTheFailedOneAgain()
    {
        Songs();
        GameObject.Find("/CommonScript/GameLogic").AddComponent<DynamicUI>();
        TestDataLoader.FindObjects();
        // The need list holds songs 1 and 2. No DownloadMusic call is made, yet song 1 is already
        // downloading once the batch switch is on.
        NeedList().Add(GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(1));
        NeedList().Add(GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData(2));
        // The switch belongs to the shared settings singleton, so its old value is kept and put
        // back in finally.
        bool batch = SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.BatchMusicDownload);
        SysSettingsLogic.Instance.SysSettingData.SetSwitch(ESysSwitch.BatchMusicDownload, true);
        try
        {
            Assert.True(MusicMgr.Instance.IsDownloading(1));

            // Ends song 1's download with true and its asset name. Afterwards song 1 is no longer
            // downloading, song 2 is, and the need-download count is 1, so the next song is queued
            // instead of song 1 again.
            Queue()[0].OnDownloadMusicEnd(true, new ParamData { szAssetName = "song1" });

            Assert.False(MusicMgr.Instance.IsDownloading(1));
            Assert.True(MusicMgr.Instance.IsDownloading(2));
            Assert.Equal(1, MusicMgr.Instance.NeedDownloadCount);
        }
        finally
        {
            // Empties the need list before Clear so later tests start without queued batch songs.
            NeedList().Clear();
            SysSettingsLogic.Instance.SysSettingData.SetSwitch(ESysSwitch.BatchMusicDownload, batch);
            Clear();
        }
    }
}
