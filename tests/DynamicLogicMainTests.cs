/*
 * Drives the dynamic dance mode through its logic singleton inside a built dance scene. A chart of
 * notes is set, the mode is initialised and updated at time 0, and then touches and misses are
 * judged into the scene's totals, combo and result list. Timing radii stack on one another to set
 * the judge bands. Scores combine an input base, a judge power, combo powers and a master-perfect
 * bonus. Each test clears the scene at its end.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DynamicLogicMainTests
{
    // Radii 0.05, +0.05, +0.1, +0.1: master perfect to 0.05 s, perfect to 0.1, great to 0.2, good to 0.3.
    static ScoreOption Option()
    {
        ScoreOption option = new ScoreOption();
        option.DYNExactPerfectRadius = 0.05;
        option.FDYNPerfectRadius = 0.05;
        option.FDYNGreatRadius = 0.1;
        option.FDYNGoodRadius = 0.1;
        // A master perfect scores half again on top of its perfect score.
        option.DYNExactPerfectBonus = 0.5;
        option.DYNInputBase = new List<int> { 100, 200, 300, 400, 500, 600 };
        option.DYNJudgePower = new List<int> { 500, 800, 1000 };
        option.DYNComboPower = new List<ScoreComboPower> { Power(2, 9, 100) };
        option.DYNPerfectComboPower = new List<ScoreComboPower> { Power(2, 9, 50) };
        return option;
    }

    static ScoreComboPower Power(int min, int max, int value)
    {
        ScoreComboPower power = new ScoreComboPower();
        power.RankMin = min;
        power.RankMax = max;
        power.Value = value;
        return power;
    }

    /// <summary>
    /// Makes a note with a single input point whose time equals the note's offset in milliseconds.
    /// </summary>
    static ActiveNoteInputData Note(int id, EActiveInputType style, int offsetMs)
    {
        ActiveNoteInputData note = new ActiveNoteInputData();
        note.nID = id;
        note.eStyle = style;
        note.nOffset = offsetMs;
        ActiveInputPoint point = new ActiveInputPoint();
        point.nTime = offsetMs;
        note.vInputPoint = new[] { point };
        return note;
    }

    // The dynamic screen's note prefabs, as GUIDynamicMain takes them from its UI package (not under assets/).
    static void GiveNotePrefabs()
    {
        GUIDynamicMain ui = new GUIDynamicMain();
        GUIDynamicMain.DynPointInfo point = new GUIDynamicMain.DynPointInfo();
        point.MainObj = new GameObject("Touch_Point");
        GUIDynamicMain.DynSliderInfo slider = new GUIDynamicMain.DynSliderInfo();
        slider.MainObj = new GameObject("Touch_Slider");
        // The fields are private, so reflection sets the point and slider prefabs on a fresh
        // screen. That screen is then installed as the dynamic UI's main screen.
        typeof(GUIDynamicMain).GetField("m_Point", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, point);
        typeof(GUIDynamicMain).GetField("m_Slider", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, slider);
        typeof(DynamicUI).GetField("m_DynamicMainUI", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(GlobalScriptInstanceMgr.Instance._DynamicUI, ui);
    }

    // A song of the dynamic mode as MusicDemoMain starts it: the chart, the mode's init, then its update at the music's time (0 s).
    static MusicDemoMain Play(params ActiveNoteInputData[] notes)
    {
        // The order matters here. The chart must be set before InitDynMode reads it, and the
        // update at 0 s then creates the note objects that the tests find.
        MusicDemoMain main = DanceScene.Build(Option());
        GiveNotePrefabs();
        main.DanceMode = EDanceMode.DANCE_MODE_DYNAMIC;
        ActiveSectionInfo section = new ActiveSectionInfo();
        section.vInput = notes;
        DynInputData data = new DynInputData();
        data.vSection = new[] { section };
        DynamicLogicMain.Instance.DynData = data;
        DynamicLogicMain.Instance.InitDynMode();
        DynamicLogicMain.Instance.UpdateDynMode(0f);
        return main;
    }

    static GameObject NoteObject(string name)
    {
        // The note objects are clones of the prefabs, found under the music-play root.
        return GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicPlayUIRoot/" + name + "(Clone)");
    }

    [Fact]
    public void TapNotePressedInTimeScoresAPerfectIntoTheTotals()
    {
        // The click note lies 80 ms ahead of a press at 0 s. A gap of 0.08 s is past the 0.05
        // master-perfect radius but within 0.1, so it is a perfect.
        MusicDemoMain main = Play(Note(1, EActiveInputType.EAIT_Click, 80));

        NoteObject("Touch_Point").SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);

        Assert.Equal(1, main.PerfectTotal);
        Assert.Equal(1, main.ComboCount);
        // base 100 * judge 1000 / 1000, no combo power yet
        Assert.Equal(100, main.GetGameValue());
        Assert.Equal((byte)EInputResult.EInputResult_Perfect, main.DynInputResultLst[0].Result);
        DanceScene.Clear();
    }

    [Fact]
    public void SlideNoteCountsWhenThePressIsLetGo()
    {
        // A gap of 0.15 s falls in the great band, which runs from 0.1 to 0.2.
        MusicDemoMain main = Play(Note(1, EActiveInputType.EAIT_Slide, 150));
        GameObject slide = NoteObject("Touch_Slider");

        // Pressing the slide alone records nothing. Only the release afterwards judges it.
        slide.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        Assert.Equal(0, main.GreatTotal);
        slide.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);

        Assert.Equal(1, main.GreatTotal);
        DanceScene.Clear();
    }

    [Fact]
    public void NoteNotTouchedPastTheGoodRadiusIsAMissThatEndsTheCombo()
    {
        // The combo is preset to 7 to show that the miss resets it. The note at −400 ms is 0.4 s
        // past, beyond the 0.3 good radius. The note at 2000 ms is still ahead and is not judged,
        // so only one result is recorded.
        MusicDemoMain main = DanceScene.Build(Option());
        main.ComboCount = 7;
        main.DanceMode = EDanceMode.DANCE_MODE_DYNAMIC;
        ActiveSectionInfo section = new ActiveSectionInfo();
        section.vInput = new[] { Note(1, EActiveInputType.EAIT_Click, -400), Note(2, EActiveInputType.EAIT_Click, 2000) };
        DynInputData data = new DynInputData();
        data.vSection = new[] { section };
        DynamicLogicMain.Instance.DynData = data;
        DynamicLogicMain.Instance.InitDynMode();

        DynamicLogicMain.Instance.UpdateDynMode(0f);

        Assert.Equal(1, main.MissTotal);
        Assert.Equal(0, main.ComboCount);
        Assert.Single(main.DynInputResultLst);
        DanceScene.Clear();
    }

    [Fact]
    public void TouchIsJudgedByItsDistanceFromTheNote()
    {
        DanceScene.Build(Option());
        DynamicLogicMain logic = DynamicLogicMain.Instance;

        // The bands are as follows. Up to 0.05 is master perfect, up to 0.1 is perfect, up to 0.2
        // is great, and up to 0.3 is good. So 0.35 lies outside them all.
        Assert.Equal(EInputResult.EInputResult_MasterPerfect, logic.JudgeTouch(0.04f));
        Assert.Equal(EInputResult.EInputResult_Perfect, logic.JudgeTouch(0.08f));
        Assert.Equal(EInputResult.EInputResult_Great, logic.JudgeTouch(0.15f));
        Assert.Equal(EInputResult.EInputResult_Good, logic.JudgeTouch(0.25f));
        Assert.Equal(EInputResult.EInputResult_Miss, logic.JudgeTouch(0.35f));
        DanceScene.Clear();
    }

    /// <summary>
    /// The master perfect's 172 is 115 × 1.5 = 172.5 with its fraction dropped.
    /// </summary>
    [Fact]
    public void ScoreTakesTheInputBaseJudgePowerCombosAndMasterPerfectBonus()
    {
        DanceScene.Build(Option());
        DynamicLogicMain logic = DynamicLogicMain.Instance;

        // 200 * 500/1000 with no combo rank reached
        Assert.Equal(100, logic.CalculateScore(EActiveInputType.EAIT_Press, EInputResult.EInputResult_Good, 1, 0));
        // 100 * 1000/1000 * (1000 + 100 + 50)/1000
        Assert.Equal(115, logic.CalculateScore(EActiveInputType.EAIT_Click, EInputResult.EInputResult_Perfect, 3, 3));
        // the same, and half again for a master perfect
        Assert.Equal(172, logic.CalculateScore(EActiveInputType.EAIT_Click, EInputResult.EInputResult_MasterPerfect, 3, 3));
        DanceScene.Clear();
    }
}
