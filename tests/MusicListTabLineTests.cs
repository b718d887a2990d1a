/*
 * Checks how MusicListTabLine reads its per-mode level lists of four entries (Easy, Normal, Hard,
 * Crazy), where a display time of "0" marks a level without a chart. Each dance mode is answered
 * from its own list.
 */
using System.Collections.Generic;
using Xunit;

public class MusicListTabLineTests
{
    // Easy, Normal, Hard, Crazy; a display time of "0" is a level with no chart.
    static List<MusicLevelInfo> Levels(params string[] times)
    {
        List<MusicLevelInfo> levels = new List<MusicLevelInfo>();
        foreach (string time in times)
        {
            MusicLevelInfo level = new MusicLevelInfo();
            level.M_szDisplayTime = time;
            levels.Add(level);
        }
        return levels;
    }

    [Fact]
    public void HardestLevelWithAChartIsTakenFromTheModesOwnList()
    {
        MusicListTabLine song = new MusicListTabLine();
        // The dynamic list has charts from Easy to Hard, so its highest is Hard. The lovers'
        // dynamic list has only Easy, so the same song answers differently per mode.
        song.M_sDynLevelInfo = Levels("1:30", "1:30", "1:30", "0");
        song.LvsDynLevelInfo = Levels("1:30", "0", "0", "0");

        Assert.Equal(EMusicLevel.EMusicLevel_Hard, song.maxModeLevel(EDanceMode.DANCE_MODE_DYNAMIC));
        Assert.Equal(EMusicLevel.EMusicLevel_Easy, song.maxModeLevel(EDanceMode.DANCE_MODE_LOVERS_DYNAMIC));
        Assert.False(song.IsHaveLevel(EDanceMode.DANCE_MODE_DYNAMIC, EMusicLevel.EMusicLevel_Crazy));
    }

    [Fact]
    public void SongWithoutAnyChartOfTheModeHasNoMusicData()
    {
        MusicListTabLine song = new MusicListTabLine();
        song.M_sDynLevelInfo = Levels("0", "0", "0", "0");
        // Traditional mode is read from M_sTrd2LevelInfo, where only Hard has a chart. With no
        // chart at all, maxModeLevel gives EMusicLevel_Max instead of a real level.
        song.M_sTrd2LevelInfo = Levels("0", "0", "2:10", "0");

        Assert.False(song.IsHaveMusicData(EDanceMode.DANCE_MODE_DYNAMIC));
        Assert.True(song.IsHaveMusicData(EDanceMode.DANCE_MODE_TRADITIONAL));
        Assert.Equal(EMusicLevel.EMusicLevel_Max, song.maxModeLevel(EDanceMode.DANCE_MODE_DYNAMIC));
    }
}
