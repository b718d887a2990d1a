/*
 * Drives the UI root's screen-mode choice by setting a fake screen size for each test body and
 * checking what follows. The tests check the mode and exact-match flag picked from the
 * width-to-height ratio, the root-to-pixel scaling, and how a recorded object behaves when copied
 * on a screen it has no record for. The chosen mode is cached statically on UIAutoAlignRoot, so
 * OnScreen must clear that cache afterwards or the next test would inherit the last screen.
 */
using System;
using UnityEngine;
using Xunit;

public class UIAutoAlignRootTests
{
    // Runs body on a screen of the given size, then puts the default screen and its cached mode back.
    static void OnScreen(int width, int height, Action body)
    {
        // The screen size comes from these two variables, so they must be set before anything
        // reads the screen.
        Environment.SetEnvironmentVariable("UNITY_SCREEN_WIDTH", width.ToString());
        Environment.SetEnvironmentVariable("UNITY_SCREEN_HEIGHT", height.ToString());
        try
        {
            body();
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_SCREEN_WIDTH", null);
            Environment.SetEnvironmentVariable("UNITY_SCREEN_HEIGHT", null);
            // Zeroing the cached size makes the next GetMatchAlignIndex(true) read the screen
            // again. That call then stores the mode of the default screen, now that the variables
            // are cleared.
            UIAutoAlignRoot.CurrentScreenWidth = 0;
            UIAutoAlignRoot.CurrentScreenHeight = 0;
            UIAutoAlignRoot.GetMatchAlignIndex(true);
        }
    }

    // The UI root picks its layout from the screen when it starts and converts root units to pixels.
    [Fact]
    public void RootTakesTheModeOfTheScreenAndScalesToIt()
    {
        // Reset clears objects and frame state left by earlier tests, so the new root is the only
        // one that runs this frame.
        EngineLoop.Reset();
        OnScreen(2048, 1536, () =>
        {
            UIAutoAlignRoot root = new GameObject("UI Root (2D)").AddComponent<UIAutoAlignRoot>();
            // The root picks its mode during this first frame, not when the component is added, so
            // the asserts must come after it.
            EngineLoop.RunFrame(1f / 30f);

            Assert.Equal(UIAutoAlign.AlignResolution.RES_4P3, root.m_AlignMode);
            Assert.True(UIAutoAlignRoot.PerfectMatchAlign);
            // 2048×1536 is exactly 4:3, and on this screen 100 root units come out as 200 pixels.
            // Screen2RootH is the inverse, so 100 pixels map back to 50 units.
            Assert.Equal(200f, root.Root2ScreenH(100f));
            Assert.Equal(50f, root.Screen2RootH(100f));
        });
        EngineLoop.Reset();
    }

    // A screen object recorded for a wide screen alone keeps its place and size on a 4:3 screen, for which it has no record.
    [Fact]
    public void ObjectRecordedForAWideScreenOnlyKeepsItsPlaceOnAnotherScreen()
    {
        EngineLoop.Reset();
        GameObject title = null;
        OnScreen(1136, 640, () =>
        {
            // Computes the 16:9 mode for 1136×640 before the record is made, so the record is
            // taken under the wide screen.
            UIAutoAlignRoot.GetMatchAlignIndex(true);
            title = new GameObject("Title");
            UIAutoAlign align = title.AddComponent<UIAutoAlign>();
            title.transform.localPosition = new Vector3(0f, 280f, 0f);
            title.transform.localScale = Vector3.one;
            // Only the 16:9 entry gets data; the 4:3 screen used below has none.
            align.RecordAlignData(UIAutoAlign.AlignResolution.RES_16P9);
        });
        OnScreen(2048, 1536, () =>
        {
            new GameObject("UI Root (2D)").AddComponent<UIAutoAlignRoot>();
            EngineLoop.RunFrame(1f / 30f);

            // The copy is made after the 4:3 root has run a frame, so the copy is aligned under
            // the 4:3 mode. With no 4:3 record, its scale and position must stay as recorded.
            GameObject copy = (GameObject)UnityEngine.Object.Instantiate(title);

            Assert.Equal(Vector3.one, copy.transform.localScale);
            Assert.Equal(new Vector3(0f, 280f, 0f), copy.transform.localPosition);
        });
        EngineLoop.Reset();
    }

    /// <summary>
    /// Worked ratios: 1400/1000 = 1.4 lies between 4:3 (about 1.333) and 16:9 (about 1.778), so it
    /// takes 4:3, and not as an exact match. 2000/1000 = 2.0 is above 16:9, so it takes 16:9.
    /// 1136/640 = 1.775 is taken as an exact 16:9 match.
    /// </summary>
    [Fact]
    public void RatioBetweenEntriesTakesTheLargestOneItExceeds()
    {
        OnScreen(1400, 1000, () =>
        {
            Assert.Equal((int)UIAutoAlign.AlignResolution.RES_4P3, UIAutoAlignRoot.GetMatchAlignIndex(true));
            Assert.False(UIAutoAlignRoot.PerfectMatchAlign);
        });
        OnScreen(2000, 1000, () =>
        {
            Assert.Equal((int)UIAutoAlign.AlignResolution.RES_16P9, UIAutoAlignRoot.GetMatchAlignIndex(true));
        });
        OnScreen(1136, 640, () =>
        {
            Assert.Equal((int)UIAutoAlign.AlignResolution.RES_16P9, UIAutoAlignRoot.GetMatchAlignIndex(true));
            Assert.True(UIAutoAlignRoot.PerfectMatchAlign);
        });
    }
}
