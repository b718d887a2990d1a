/*
 * Checks ConfigDB against Unity's PlayerPrefs: the key name for each RRM_SAVEDATA value, the
 * per-account music lock and best-score records, and the room list filter. PlayerPrefs persists
 * between runs, so tests that write delete their keys in finally blocks.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using ZenmeTec;

// Settings kept in PlayerPrefs under the keys of RRM_SAVEDATA, and the values packed into them.
public class ConfigDBTests
{
    [Fact]
    public void EachSaveDataKindHasTheKeyAtItsPlace()
    {
        Assert.Equal("RRM_SelfBest", ConfigDB.FindKey(RRM_SAVEDATA.RRM_SAVEDATA_SELFBEST));
        Assert.Equal("RRM_RoomListFilter", ConfigDB.FindKey(RRM_SAVEDATA.RRM_ROOM_LIST_FILTER));
        Assert.Equal("RRM_Last_Updating", ConfigDB.FindKey(RRM_SAVEDATA.RRM_LAST_UPDATING));
        // The invalid value and the count value have no key and give an empty string.
        Assert.Equal(string.Empty, ConfigDB.FindKey(RRM_SAVEDATA.RRM_SAVEDATA_INVAILED));
        Assert.Equal(string.Empty, ConfigDB.FindKey(RRM_SAVEDATA.RRM_SAVEDATA_COUNT));
    }

    [Fact]
    public void MusicLockInfoAndBestScoreReadBackPerAccount()
    {
        try
        {
            // Locks are saved for account 77. Account 78 has none, so it reads back as an empty
            // dictionary.
            ConfigDB.SaveMusicLockInfo(77, new Dictionary<short, byte> { { 3, 1 }, { 250, 0 } });
            ConfigDB.SaveSelfBestData(1, 12, 2, 77, 98000, true, EScoreRank.EScoreRank_SS);

            Dictionary<short, byte> dicLock = ConfigDB.ReadMusicLockInfo(77);
            Assert.Equal(2, dicLock.Count);
            Assert.Equal(1, dicLock[3]);
            Assert.Empty(ConfigDB.ReadMusicLockInfo(78));
            int nScore = 0;
            bool bUnlock = false;
            EScoreRank eRank = EScoreRank.EScoreRank_NONE;
            // The read call takes the account before the 2, while the save call takes it after;
            // both address the same record.
            ConfigDB.ReadSelfBestData(1, 12, 77, 2, ref nScore, ref bUnlock, ref eRank);
            Assert.Equal(98000, nScore);
            Assert.True(bUnlock);
            Assert.Equal(EScoreRank.EScoreRank_SS, eRank);
        }
        finally
        {
            PlayerPrefs.DeleteKey("RRM_MusicLockInfo77");
            // The best-score key is made of account 77, then 1, then 12 padded to four digits,
            // then 2.
            PlayerPrefs.DeleteKey("RRM_SelfBest_77_1_0012_2");
        }
    }

    [Fact]
    public void RoomListFilterReadsBackWithinItsRange()
    {
        try
        {
            RoomChannel eChannel = RoomChannel.NOVICE;
            RoomListMgrNew.ERoomFilter eFilter = RoomListMgrNew.ERoomFilter.All;
            // WEDDING and Max are expected to come back as FREE and FILTER_INVITING when read.
            ConfigDB.SetRoomListFilter(RoomChannel.WEDDING, RoomListMgrNew.ERoomFilter.Max);
            ConfigDB.GetRoomListFilter(ref eChannel, ref eFilter);

            Assert.Equal(RoomChannel.FREE, eChannel);
            Assert.Equal(RoomListMgrNew.ERoomFilter.FILTER_INVITING, eFilter);
        }
        finally
        {
            PlayerPrefs.DeleteKey("RRM_RoomListChannel");
            PlayerPrefs.DeleteKey("RRM_RoomListFilter");
        }
    }
}
