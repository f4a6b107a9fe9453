// Stand-in for UnityEngine.Random (Unity engine): ranges drawn from System.Random.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rng = new System.Random();

        public static void InitState(int seed) { s_Rng = new System.Random(seed); }
        // int: min inclusive, max exclusive; float: both inclusive, as in Unity.
        public static int Range(int min, int max) => max <= min ? min : s_Rng.Next(min, max);
        public static float Range(float min, float max) => min + (float)s_Rng.NextDouble() * (max - min);
        public static float value => (float)s_Rng.NextDouble();
    }
}
