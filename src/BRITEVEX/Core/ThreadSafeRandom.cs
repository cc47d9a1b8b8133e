/*
 * Gives each thread its own System.Random seeded from one shared generator. No Random instance is
 * used by two threads, and per-thread generators created at the same moment still get different
 * seeds.
 */
namespace BRITEVEX.Core
{
    using System;

    public class ThreadSafeRandom
    {
        private static readonly Random s_globalRandom = new Random();

        /// <summary>
        /// ThreadStatic gives every thread its own copy of this field, and each copy starts null.
        /// </summary>
        [ThreadStatic]
        private static Random s_localRandom;

        public int Next()
        {
            return LocalRandom.Next();
        }

        public int Next(int maxValue)
        {
            return LocalRandom.Next(maxValue);
        }

        public int Next(int minValue, int maxValue)
        {
            return LocalRandom.Next(minValue, maxValue);
        }
        
        public double NextDouble()
        {
            return LocalRandom.NextDouble();
        }

        public void NextBytes(byte[] buffer)
        {
            LocalRandom.NextBytes(buffer);
        }

        private static Random LocalRandom
        {
            get
            {
                if (s_localRandom == null)
                {
                    int seed;
                    // The global Random is shared, so seeding takes a lock; after that each thread
                    // uses its own instance without locking.
                    lock (s_globalRandom)
                    {
                        seed = s_globalRandom.Next();
                    }

                    s_localRandom = new Random(seed);
                }

                return s_localRandom;
            }
        }
    }
}
