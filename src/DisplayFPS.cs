/*
 * Frame rate sampling: the average frames per second between BeginSampleAverageFPS and
 * EndSampleAverageFPS, which Performance uses to lower the graphics quality on slow devices.
 */
using UnityEngine;

public class DisplayFPS
{
    private static int s_iBeginFrame = 0;
    private static float s_fBeginTime = 0f;
    private static float s_fSampleAverageFPS = 0f;

    public static float SampleAverageFPS
    {
        get { return s_fSampleAverageFPS; }
    }

    public static void BeginSampleAverageFPS()
    {
        s_iBeginFrame = Time.frameCount;
        s_fBeginTime = Time.realtimeSinceStartup;
    }

    public static void EndSampleAverageFPS()
    {
        float fElapse = Time.realtimeSinceStartup - s_fBeginTime;
        s_fSampleAverageFPS = fElapse > 0f ? (Time.frameCount - s_iBeginFrame) / fElapse : 0f;
    }
}
