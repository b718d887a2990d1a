/*
 * Scores battle-mode clicks offline from fixed score options. Play builds the scene in battle
 * mode, resets the BattleModeLogic singleton, and gives it a fresh battle screen. Note makes a
 * click note at an x position, and OnTouch judges that note by its distance from the scan line and
 * adds to the scene's totals, combo and game value. Clear resets the static offline flag, the
 * scene and the singleton.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class BattleModeLogicTests
{
    static ScoreOption Option()
    {
        ScoreOption option = new ScoreOption();
        option.NBtlInput0 = 100;
        option.NBtlGood = 200;
        option.NBtlGreat = 500;
        option.NBtlPerfect = 1000;
        // Combo rank 1 covers combos 0 to 9 and adds 0, while rank 2 covers 10 to 99 and adds 300,
        // which shows up in the second test's values.
        option.NBtlComboRank1Min = 0;
        option.NBtlComboRank1Max = 9;
        option.NBtlComboRank1 = 0;
        option.NBtlComboRank2Min = 10;
        option.NBtlComboRank2Max = 99;
        option.NBtlComboRank2 = 300;
        option.NBtlPerfectComboParam1 = 10;
        option.NBtlPerfectComboParam3 = 1;
        option.NBtlParam1 = 1000;
        option.NBtlParam2 = 1000;
        return option;
    }

    // The battle mode pointed at this scene as its first use on the scene would, with the battle screen (its
    // scan line at 0: the screen's groups are in its UI package, not under assets/), offline.
    static MusicDemoMain Play()
    {
        MusicDemoMain main = DanceScene.Build(Option());
        main.DanceMode = EDanceMode.DANCE_MODE_BATTLE;
        typeof(BattleModeLogic).GetConstructor(Type.EmptyTypes).Invoke(BattleModeLogic.Instance, null);
        typeof(BattleModeLogic).GetField("_BattleModeUI", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(BattleModeLogic.Instance, new GUIBattleMode());
        // Offline is a static flag, so Clear sets it back after each test.
        OfflinePlay.Offline = true;
        return main;
    }

    static BattleHitNote Note(float x)
    {
        BattleHitNote note = new BattleHitNote();
        note._eType = EBtlNoteType.CLICK;
        note._eState = BATTLE_MODE_BTN_STATE.NORMAL;
        note._MainObj = new GameObject("BtlHit");
        note._MainObj.transform.localPosition = new Vector3(x, 0f, 0f);
        return note;
    }

    static void Clear()
    {
        OfflinePlay.Offline = false;
        DanceScene.Clear();
        typeof(BattleModeLogic).GetConstructor(Type.EmptyTypes).Invoke(BattleModeLogic.Instance, null);
    }

    [Fact]
    public void ClickOnTheScanLineScoresAPerfectOffline()
    {
        MusicDemoMain main = Play();
        BattleHitNote note = Note(10f);

        BattleModeLogic.Instance.OnTouch(note);

        // A note 10 from the scan line is judged perfect and starts the combo at 1.
        Assert.Equal(1, main.PerfectTotal);
        Assert.Equal(1, main.ComboCount);
        Assert.Equal(BATTLE_MODE_BTN_STATE.CLICKED, note._eState);
        // 100 * (1000 + 1000 + 0 + 10 * (1 + 0) / 1) / 1000
        Assert.Equal(201, main.GetGameValue());
        Clear();
    }

    [Fact]
    public void DistanceFromTheScanLineGivesGreatGoodOrNothing()
    {
        MusicDemoMain main = Play();
        // Starting at 9, the first hit makes combo 10 and the second makes 11.
        main.ComboCount = 9;

        // combo 10 reaches the second rank: 100 * (1000 + 500 + 300) / 1000
        BattleModeLogic.Instance.OnTouch(Note(-20f));
        Assert.Equal(1, main.GreatTotal);
        // 100 * (1000 + 200 + 300) / 1000
        BattleModeLogic.Instance.OnTouch(Note(30f));
        Assert.Equal(1, main.GoodTotal);
        BattleHitNote far = Note(36f);
        // At 36 the note is out of reach: the combo stays at 11 and the note stays in its normal
        // state.
        BattleModeLogic.Instance.OnTouch(far);

        Assert.Equal(11, main.ComboCount);
        Assert.Equal(BATTLE_MODE_BTN_STATE.NORMAL, far._eState);
        // Great 180 plus good 150; the missed note adds nothing.
        Assert.Equal(180 + 150, main.GetGameValue());
        Clear();
    }
}
