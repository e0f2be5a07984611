namespace Framework.Utils
{
    /// <summary>
    /// Seeded generator for lock-step: the same seed gives the same sequence on every client
    /// (64-bit linear congruential, high bits used).
    /// </summary>
    public class GameRandom
    {
        private ulong _state;

        public GameRandom(int seed)
        {
            _state = (ulong)seed;
        }

        private ulong NextBits()
        {
            _state = _state * 6364136223846793005UL + 1442695040888963407UL;
            return _state >> 11;
        }

        /// <summary>
        /// min inclusive, max exclusive.
        /// </summary>
        public int Next(int min, int max)
        {
            return min + (int)(NextBits() % (ulong)(max - min));
        }

        /// <summary>
        /// In [0, 1).
        /// </summary>
        public double NextDouble()
        {
            return NextBits() * (1.0 / (1UL << 53));
        }
    }
}
