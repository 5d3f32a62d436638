// Stand-in for the Unity engine, not the engine: random numbers.
namespace UnityEngine
{
    public class Random
    {
        static System.Random random = new System.Random();

        // min inclusive, max exclusive
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
