// Stands in for the Unity engine: the game clock, advanced by the frame loop (EngineLoop).
// realtimeSinceStartup adds up the unscaled time steps the loop is given.
namespace UnityEngine
{
    public static class Time
    {
        internal static float gameTime;
        internal static float frameDelta;
        internal static float realTime;
        internal static int frames;
        static float scale = 1f;

        public static float time
        {
            get { return gameTime; }
        }

        public static float deltaTime
        {
            get { return frameDelta; }
        }

        public static float realtimeSinceStartup
        {
            get { return realTime; }
        }

        public static int frameCount
        {
            get { return frames; }
        }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value; }
        }

        internal static void Reset()
        {
            gameTime = 0f;
            frameDelta = 0f;
            realTime = 0f;
            frames = 0;
            scale = 1f;
        }
    }
}
