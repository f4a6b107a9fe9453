namespace Shark
{
    /// <summary>Random numbers for the game's choices.</summary>
    public class RandomHelper
    {
        public static readonly RandomHelper Instance = new RandomHelper();

        private readonly System.Random m_Random = new System.Random();

        // an int in [min, max)
        public int Range(int min, int max)
        {
            return max <= min ? min : m_Random.Next(min, max);
        }
    }
}
