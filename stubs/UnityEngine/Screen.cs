// Stands in for the Unity engine: UnityEngine.Screen. The size is a setting:
// UNITY_SCREEN_WIDTH / UNITY_SCREEN_HEIGHT (default 960 x 640).
using System;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width
        {
            get { return Setting("UNITY_SCREEN_WIDTH", 960); }
        }

        public static int height
        {
            get { return Setting("UNITY_SCREEN_HEIGHT", 640); }
        }

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        static int Setting(string name, int fallback)
        {
            int value;
            return int.TryParse(Environment.GetEnvironmentVariable(name), out value) && value > 0 ? value : fallback;
        }
    }
}
