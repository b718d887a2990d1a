/*
 * Checks how TraditionMode judges a run of arrow keys followed by a beat on the judge circle, in
 * the normal and the lovers traditional modes. Play builds a dance scene with Option's radii and
 * scores, and puts in a GUITraditionMain with hand-made objects through reflection. It then resets
 * the TraditionMode singleton and gives it one input section and one key list from the server.
 * Press moves the scan-line thumb to an x position and presses a key. Clear puts the swapped
 * GUIBase field back and resets the singleton again, so each test runs Play, then its presses,
 * then Clear.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TraditionModeTests
{
    // Judge circle 100 wide: master perfect to 5, perfect to 10, great to 20, good to 30 from its centre.
    static ScoreOption Option()
    {
        ScoreOption option = new ScoreOption();
        option.TRAExactPerfectRadius = 0.05;
        option.FTRAPerfectRadius = 0.05;
        option.FTRAGreatRadius = 0.1;
        option.FTRAGoodRadius = 0.1;
        option.TRAExactPerfectBonus = 0.5;
        // In the lovers test, Tra2InputBase gives the 100 + 200 + 100 for the key bytes 0, 1, 0,
        // and the last Tra2JudgePower entry gives the 1000/1000.
        option.Tra2InputBase = new List<int> { 100, 200, 300 };
        option.Tra2JudgePower = new List<int> { 500, 800, 1000 };
        ScoreComboPower combo = new ScoreComboPower();
        // The single combo band covers ranks 2 to 99 with value 100, which is the 100 in the (1000
        // + 100)/1000 factor of the lovers test.
        combo.RankMin = 2;
        combo.RankMax = 99;
        combo.Value = 100;
        option.Tra2ComboPower = new List<ScoreComboPower> { combo };
        return option;
    }

    static GameObject s_Thumb;
    static object s_UIMusicMain;
    /// <summary>
    /// This static field on GUIBase is saved into s_UIMusicMain before the swap, and Clear restores
    /// it.
    /// </summary>
    static readonly FieldInfo UIMusicMain = typeof(GUIBase).GetField("m_MusicDemoMain", BindingFlags.NonPublic | BindingFlags.Static);

    // The traditional screen's judge circle, scan line thumb and effect parent, as GUITraditionMain finds them in its UI package
    // (not under assets/; without its note sprites, so no note objects are drawn), and the mode pointed at this
    // scene as its first use on the scene would; then one input of three arrows from the server.
    static MusicDemoMain Play(EDanceMode mode, params byte[] keys)
    {
        MusicDemoMain main = DanceScene.Build(Option());
        GlobalScriptInstanceMgr.Instance._PlayerControl.CreateControlPlayer(false);
        s_UIMusicMain = UIMusicMain.GetValue(null);
        UIMusicMain.SetValue(null, main);
        GUITraditionMain ui = new GUITraditionMain();
        GameObject circle = new GameObject("PressBackCircle");
        // A scale of 100 gives the circle the width of 100 that the radii in Option are measured
        // against.
        circle.transform.localScale = new Vector3(100f, 100f, 1f);
        s_Thumb = new GameObject("Thumb");
        typeof(GUITraditionMain).GetField("m_objJudgeCircle", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, circle);
        typeof(GUITraditionMain).GetField("m_objThumb", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, s_Thumb);
        typeof(GUITraditionMain).GetField("m_objEffectParent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, new GameObject("EffectParent"));
        typeof(GUITraditionMain).GetField("m_lstNote", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, null);
        typeof(DynamicUI).GetField("m_TrdtMainUI", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(GlobalScriptInstanceMgr.Instance._DynamicUI, ui);
        // Running the private constructor on the existing instance sets its fields afresh. This
        // clears any state left by an earlier test while keeping the same object that other code
        // already holds.
        typeof(TraditionMode).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, System.Type.EmptyTypes, null).Invoke(TraditionMode.Instance, null);

        main.DanceMode = mode;
        TradeInputPoint input = new TradeInputPoint();
        input.nOffset = -1000;
        input.nBPC = 4;
        TradeInputPoint later = new TradeInputPoint();
        later.nOffset = 30000;
        later.nBPC = 4;
        TradeSectionInfo section = new TradeSectionInfo();
        section.eType = ESectionType.ESectionType_Input;
        section.nEndTime = 60000;
        // 120 bpm and 4 beats per input make 2 s, so the judge time falls at 1.75 s; the miss
        // test's update to 1.8 s goes past it.
        section.nBPM = 120;
        section.vInput = new[] { input, later };
        TrdInputData data = new TrdInputData();
        data.vSection = new[] { section };
        // The input data is set before InitTrdtMode, which then sets up the mode from it.
        typeof(TraditionMode).GetField("m_TrdtData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(TraditionMode.Instance, data);
        TraditionMode.Instance.InitTrdtMode(TraditionMode.ETrdtKeyMode.ETrdtKeyMode_Two);
        ZenmeTec.SCGenerateTraditionalInputMsg msg = new ZenmeTec.SCGenerateTraditionalInputMsg();
        // One byte per arrow. The tests press Left for 0 and Right for 1: Left, Right, Left for
        // the keys 0, 1, 0.
        msg.InputKeyList = new List<byte[]> { keys };
        TraditionMode.Instance.Recv_TraInputs(msg);
        TraditionMode.Instance.UpdateTraditionMode(0f, 0f);
        return main;
    }

    static void Press(TraditionMode.EKeyValue key, float scanLineX)
    {
        // The thumb's x is where the scan line stands, measured from the circle's centre. 300 is
        // far outside every radius, while 8, 2 and -31 are the beat positions the tests judge.
        s_Thumb.transform.localPosition = new Vector3(scanLineX, 0f, 0f);
        TraditionMode.Instance.OnPress(true, (int)key);
    }

    static void Clear()
    {
        typeof(TraditionMode).GetField("m_TrdtData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(TraditionMode.Instance, null);
        UIMusicMain.SetValue(null, s_UIMusicMain);
        DanceScene.Clear();
        typeof(TraditionMode).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, System.Type.EmptyTypes, null).Invoke(TraditionMode.Instance, null);
    }

    [Fact]
    public void ArrowsThenBeatOnTheJudgeCircleScoreAPerfect()
    {
        MusicDemoMain main = Play(EDanceMode.DANCE_MODE_TRADITIONAL, 0, 1, 0);

        Press(TraditionMode.EKeyValue.EKeyType_Left, 300f);
        Press(TraditionMode.EKeyValue.EKeyType_Right, 300f);
        // 8 lies between the master perfect radius 5 and the perfect radius 10, so the beat is a
        // perfect. The combo of 3 counts one for each pressed key.
        Press(TraditionMode.EKeyValue.EKeyType_Left, 8f);

        Assert.Equal(1, main.PerfectTotal);
        Assert.Equal(3, main.ComboCount);
        Assert.Equal((byte)EInputResult.EInputResult_Perfect, main.TraInputResultLst.Result);
        Clear();
    }

    [Fact]
    public void WrongArrowBreaksTheComboAndStartsTheNotesAgain()
    {
        MusicDemoMain main = Play(EDanceMode.DANCE_MODE_TRADITIONAL, 0, 1, 0);

        Press(TraditionMode.EKeyValue.EKeyType_Left, 300f);
        // Left is pressed where Right (key 1) was expected. The run misses, the combo drops to 0,
        // and the expected key goes back to Left with all three notes queued again.
        Press(TraditionMode.EKeyValue.EKeyType_Left, 300f);

        Assert.Equal(0, main.ComboCount);
        Assert.True(main.TraInputResultLst.IsMiss);
        Assert.Equal(TraditionMode.EKeyValue.EKeyType_Left, TraditionMode.Instance.GetInputKeyValue());
        Assert.Equal(3, TraditionMode.Instance.QueNoteBackup.Count);
        Clear();
    }

    [Fact]
    public void BeatOffTheCircleMayBeTriedAgainUntilTheJudgeTimeThenMisses()
    {
        MusicDemoMain main = Play(EDanceMode.DANCE_MODE_TRADITIONAL, 1);

        // -31 lies past the good radius of 30, so this beat is not judged yet: there is no miss
        // and the note stays queued.
        Press(TraditionMode.EKeyValue.EKeyType_Right, -31f);
        Assert.Equal(0, main.MissTotal);
        Assert.Single(TraditionMode.Instance.QueNoteBackup);
        // 4 beats at 120 bpm: the judge time is 7/8 of 2 s
        TraditionMode.Instance.UpdateTraditionMode(1.8f, 0f);
        // The same off-circle beat after 1.8 s, which is past the judge time, now counts as a
        // miss.
        Press(TraditionMode.EKeyValue.EKeyType_Right, -31f);

        Assert.Equal(1, main.MissTotal);
        Assert.Equal((byte)EInputResult.EInputResult_Miss, main.TraInputResultLst.Result);
        Clear();
    }

    [Fact]
    public void LoversModeScoresEveryArrowWithTheComboPowerAndMasterPerfectBonus()
    {
        MusicDemoMain main = Play(EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL, 0, 1, 0);

        Press(TraditionMode.EKeyValue.EKeyType_Left, 300f);
        Press(TraditionMode.EKeyValue.EKeyType_Right, 300f);
        // 2 lies inside the master perfect radius of 5.
        Press(TraditionMode.EKeyValue.EKeyType_Left, 2f);

        // (100 + 200 + 100) * 1000/1000 * (1000 + 100)/1000, and half again for the master perfect
        Assert.Equal(660, main.GetGameValue());
        // 220 is 440 × TRAExactPerfectBonus 0.5, and 440 + 220 gives the 660 above.
        Assert.Equal(220, main.MasterPerfectScore);
        Assert.Equal((byte)EInputResult.EInputResult_MasterPerfect, main.LoversTrdInput.Result);
        Clear();
    }
}
