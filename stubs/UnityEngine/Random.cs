// Stands in for the Unity engine: UnityEngine.Random, one shared seeded generator.
namespace UnityEngine
{
    public static class Random
    {
        static int currentSeed = System.Environment.TickCount;
        static System.Random generator = new System.Random(currentSeed);

        public static int seed
        {
            get { return currentSeed; }
            set
            {
                currentSeed = value;
                generator = new System.Random(value);
            }
        }

        // min inclusive, max exclusive; max <= min gives min.
        public static int Range(int min, int max)
        {
            return max > min ? generator.Next(min, max) : min;
        }

        // Both ends inclusive.
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)generator.NextDouble();
        }
    }
}
