/*
 * Drives SelectMuscMgr's song filters and its download-end handler through a client signed in by
 * MatchRoomTests, using the loaded song data. The Hot filter sends CSQueryHotMusicListMsg, and the
 * reply's ids become the Hot list. The Activity filter sends CSQueryMusicActivityMsg, and
 * RankingsLogic keeps the reply. Both tests call DestoryData and sign out in finally.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

// The song list's Hot and Activity filters as the start program runs them (the shipped songs): each asks the server,
// whose answer names the songs.
public class SongFilterJobTests
{
    [Fact]
    public void HotAndActivityFiltersAskTheServerForTheirSongs()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // The dance mode is set before InitData.
            SelectMuscMgr.Instance.MusicMode = EDanceMode.DANCE_MODE_TRADITIONAL;
            SelectMuscMgr.Instance.InitData();

            SelectMuscMgr.Instance.SetMusicFilter(EMusicType.Hot);
            MatchRoomTests.Read<CSQueryHotMusicListMsg>(server);
            MatchRoomTests.Send(server, SCMessageType.SC_HOT_MUSIC_LIST_MSG, new SCHotMusicListMsg { HotMusicList = new List<short> { 2 } });
            ClientLoginTests.RunUntil(() => SelectMuscMgr.Instance.GetMusicDataLst(EMusicType.Hot).Count > 0);
            // The Hot list is compared by song id; the reply named only song 2.
            Assert.Equal(new short[] { 2 }, SelectMuscMgr.Instance.GetMusicDataLst(EMusicType.Hot).ConvertAll(s => s.M_wId));

            SelectMuscMgr.Instance.SetMusicFilter(EMusicType.Activity);
            MatchRoomTests.Read<CSQueryMusicActivityMsg>(server);
            SCQueryMusicActivityMsg activity = new SCQueryMusicActivityMsg();
            activity.MusicIdList = new List<short> { 1 };
            activity.Title = "Boards";
            activity.Prizes = new List<List<MusicRankPrize>> { new List<MusicRankPrize>(), new List<MusicRankPrize>(), new List<MusicRankPrize>() };
            MatchRoomTests.Send(server, SCMessageType.SC_QUERY_MUSIC_ACTIVITY_MSG, activity);
            // The title is part of the wait, so a reply already stored from before cannot satisfy
            // it.
            ClientLoginTests.RunUntil(() => RankingsLogic.Instance.MusicActivityMsg != null && RankingsLogic.Instance.MusicActivityMsg.Title == "Boards");
            Assert.Equal(new short[] { 1 }, RankingsLogic.Instance.MusicActivityMsg.MusicIdList);
        }
        finally
        {
            SelectMuscMgr.Instance.DestoryData();
            MatchRoomTests.SignOut(listener);
        }
    }

    // A song's download that ends while the song list shows another song tells the server of the downloaded song.
    [Fact]
    public void DownloadEndingWhileAnotherSongIsChosenTellsTheServerOfTheDownloadedSong()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            SelectMuscMgr.Instance.InitData();
            SelectMuscMgr.Instance.OpenSelectMusicUI(EDanceMode.DANCE_MODE_TRADITIONAL);
            ClientLoginTests.RunUntil(() => GlobalScriptInstanceMgr.Instance._DynamicUI.SelectMusciUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.SelectMusciUI.IsShow());
            ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
            // Song 2 is the one selected in the list while song 1's download ends.
            SelectMuscMgr.Instance.SelectMusic(loader.GetMusicData(2));
            // The installed-songs message sent at sign-in is read off first, so the next Read
            // returns the one the download end sends.
            MatchRoomTests.Read<CSExistMusicListMsg>(server); // the installed songs, told at sign-in

            // The finished download is identified by song 1's prefab name, not by its id.
            SelectMuscMgr.Instance.OnDownloadMusicEnd(false, new ParamData { szAssetName = loader.GetMusicData(1).M_PrefabsName });
            // The message sent names only the downloaded song 1, not the selected song 2.
            Assert.Equal(new short[] { 1 }, MatchRoomTests.Read<CSExistMusicListMsg>(server).ExistMusicList);
        }
        finally
        {
            SelectMuscMgr.Instance.DestoryData();
            MatchRoomTests.SignOut(listener);
        }
    }
}
