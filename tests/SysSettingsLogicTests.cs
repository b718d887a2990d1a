/*
 * Checks that the system settings survive a save and a read through ConfigDB, and how SoundTools
 * applies the effect volume. Every test runs inside KeepingSavedSettings, which keeps the stored
 * settings entry and the current effect volume and puts both back in a finally, because
 * PlayerPrefs and SoundTools keep their state for the whole process. The three tests each cover
 * one path: a SettingData written and read back, a sound file played from a temporary
 * streaming-assets folder, and hand-written saved strings fed straight to ReadConfig.
 */
using UnityEngine;
using Xunit;

public class SysSettingsLogicTests
{
    // Runs body with the saved settings entry of PlayerPrefs put back afterwards.
    static void KeepingSavedSettings(System.Action body)
    {
        // Whether the entry existed is read first because putting it back differs: with no entry
        // before, the key is deleted instead of being written with the string read here.
        bool had = ConfigDB.IsHasKey(RRM_SAVEDATA.RRM_SETTING);
        string kept = ConfigDB.ReadSysSetting();
        // The effect volume is kept too, since SaveConfig and SetSoundVol change SoundTools state
        // that outlives the test.
        float soundVol = SoundTools.SoundVol;
        try
        {
            body();
        }
        finally
        {
            if (had) ConfigDB.SaveSysSetting(kept); else ConfigDB.DeleteKey(RRM_SAVEDATA.RRM_SETTING);
            SoundTools.SetSoundVol(soundVol);
        }
    }

    // What the settings screen saves on closing comes back on the next start, and the effect
    // volume reaches the sound player at once; the switch of the avatar saving never comes back.
    [Fact]
    public void SavedSettingsReadBackAndEffectVolumeIsApplied()
    {
        KeepingSavedSettings(() =>
        {
            SysSettingsLogic.SettingData saved = new SysSettingsLogic.SettingData();
            saved.MusicVolume = 0.5f;
            saved.EffectVolume = 0.25f;
            // Dancers and Shake get the value a fresh SettingData would not have, so reading them
            // back shows they were really saved and not just defaulted.
            saved.SetSwitch(ESysSwitch.Dancers, true);
            saved.SetSwitch(ESysSwitch.Shake, false);
            saved.SetSwitch(ESysSwitch.SaveZivi, true);
            saved.SaveConfig();
            // Asserted right after SaveConfig with no other call, so saving alone is what passes
            // the effect volume on to the sound player.
            Assert.Equal(0.25f, SoundTools.SoundVol);

            SysSettingsLogic.SettingData read = new SysSettingsLogic.SettingData();
            read.ReadConfig();
            Assert.Equal(0.5f, read.MusicVolume);
            Assert.Equal(0.25f, read.EffectVolume);
            Assert.True(read.IsSwitch(ESysSwitch.Dancers));
            Assert.False(read.IsSwitch(ESysSwitch.Shake));
            // RefreshMusicList is never set in this test, yet it reads back as on.
            Assert.True(read.IsSwitch(ESysSwitch.RefreshMusicList));
            Assert.False(read.IsSwitch(ESysSwitch.SaveZivi));
        });
    }

    // A sound asked for at half volume plays at half, when it is loaded and when it is played again.
    [Fact]
    public void ASoundAskedForAtHalfVolumePlaysAtHalf()
    {
        // The temporary folder takes the place of the streaming assets for the sound named
        // halfsound, under its Sound subfolder.
        string folder = System.IO.Directory.CreateTempSubdirectory().FullName;
        System.IO.Directory.CreateDirectory(folder + "/Sound");
        System.IO.File.WriteAllText(folder + "/Sound/halfsound.bytes", "UnityWeb audio\n");
        // m_bSoundInited is cleared before the first play, so the sound tools start again from
        // scratch on this scene's player; it is cleared again in the finally so later tests don't
        // use this scene's player.
        System.Reflection.FieldInfo inited = typeof(SoundTools).GetField("m_bSoundInited", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        KeepingSavedSettings(() =>
        {
            try
            {
                DanceScene.Build(new ScoreOption());
                // The test expects the AudioSource added under /CommonScript/SoundPlay to be the
                // one that plays, so its volume can be read.
                GameObject player = new GameObject("SoundPlayer0");
                player.transform.parent = GameObject.Find("/CommonScript/SoundPlay").transform;
                AudioSource source = player.AddComponent<AudioSource>();
                inited.SetValue(null, false);
                System.Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", folder);
                SoundTools.PlaySound("halfsound", 0.5f, false, false);
                // The folder is cleared right after the call, even though the sound only starts
                // playing in a later frame (RunUntil below), so it only has to be visible during
                // PlaySound.
                System.Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", null);
                // The effect volume is raised to 1 before the sound starts, and the asserted 0.5
                // shows that the volume asked for, not the later global one, is used.
                SoundTools.SetSoundVol(1f);
                ClientLoginTests.RunUntil(() => source.isPlaying);
                Assert.Equal(0.5f, source.volume);

                source.Stop();
                // The second play happens without the folder and is asserted playing at once, so
                // the already loaded sound is played again at the same half volume.
                SoundTools.PlaySound("halfsound", 0.5f, false, false);
                Assert.True(source.isPlaying);
                Assert.Equal(0.5f, source.volume);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", null);
                inited.SetValue(null, false);
                DanceScene.Clear();
                System.IO.Directory.Delete(folder, true);
            }
        });
    }

    [Fact]
    public void SwitchListLongerThanTheKnownSwitchesIsIgnoredAndAShorterOneSetsOnlyItsEntries()
    {
        KeepingSavedSettings(() =>
        {
            // The switch list holds more on-values than there are known switches, so the whole
            // list is ignored and Match_Room and Web stay off; the 3 entry still sets
            // GraphicsQuality to 0.
            ConfigDB.SaveSysSetting("2:13,1,1,1,1,1,1,1,1,1,1,1,1,1,;3:0;");
            SysSettingsLogic.SettingData tooLong = new SysSettingsLogic.SettingData();
            tooLong.ReadConfig();
            Assert.False(tooLong.IsSwitch(ESysSwitch.Match_Room));
            Assert.False(tooLong.IsSwitch(ESysSwitch.Web));
            Assert.Equal(0, tooLong.GraphicsQuality);

            // Two entries set Match_Room on and Match_Lev off. Match_Music, beyond them, keeps its
            // fresh value (on). With no 3 entry, GraphicsQuality stays at MAX_GRAPHICS_QUALITY.
            ConfigDB.SaveSysSetting("2:2,1,0,;");
            SysSettingsLogic.SettingData shorter = new SysSettingsLogic.SettingData();
            shorter.ReadConfig();
            Assert.True(shorter.IsSwitch(ESysSwitch.Match_Room));
            Assert.False(shorter.IsSwitch(ESysSwitch.Match_Lev));
            Assert.True(shorter.IsSwitch(ESysSwitch.Match_Music));
            Assert.Equal(SysSettingsLogic.MAX_GRAPHICS_QUALITY, shorter.GraphicsQuality);
        });
    }
}
