// Stands in for the Unity engine: UnityEngine.Input. There is no device here: nothing is pressed
// or touched unless the host feeds it (mousePosition, PressKey, touches).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<KeyCode, int> downFrame = new Dictionary<KeyCode, int>();
        static readonly Dictionary<KeyCode, int> upFrame = new Dictionary<KeyCode, int>();

        public static Vector3 mousePosition { get; set; }

        public static Vector3 acceleration { get; set; }

        // The fingers on the screen now, set by the host.
        public static Touch[] touches { get; set; } = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        // The host presses and releases a key: GetKeyDown and GetKeyUp report it during the next frame.
        public static void PressKey(KeyCode key)
        {
            downFrame[key] = Time.frameCount + 1;
            upFrame[key] = Time.frameCount + 1;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return downFrame.TryGetValue(key, out frame) && frame == Time.frameCount;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            int frame;
            return upFrame.TryGetValue(key, out frame) && frame == Time.frameCount;
        }
    }
}
