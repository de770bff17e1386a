// Stand-in for Unity's Random: int ranges exclude the max, float ranges include it; seeded runs repeat.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random source = new System.Random(0);

        public static void InitState(int seed)
        {
            source = new System.Random(seed);
        }

        public static int Range(int min, int max)
        {
            return max <= min ? min : source.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            double t = source.Next(0, int.MaxValue) / (double)(int.MaxValue - 1);
            return (float)(min + (max - min) * t);
        }
    }
}
