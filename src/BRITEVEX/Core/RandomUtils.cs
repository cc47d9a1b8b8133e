/*
 * Static random helpers over one shared ThreadSafeRandom, so calls from different threads draw
 * from separate per-thread generators. They cover numeric ranges, enum values, plain picks from a
 * collection and two kinds of weighted pick.
 */
namespace BRITEVEX.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class RandomUtils
    {
        private static readonly ThreadSafeRandom s_random = new ThreadSafeRandom();

        public static double GetRandomNumber()
        {
            return s_random.NextDouble();
        }

        /// <summary>
        /// Maps NextDouble's [0,1) onto [minimum, maximum): for 2 and 5, a draw of 0.5 gives 3.5.
        /// </summary>
        public static double GetRandomNumber(double minimum, double maximum)
        {
            return s_random.NextDouble() * (maximum - minimum) + minimum;
        }

        public static float GetRandomNumber(float minimum, float maximum)
        {
            return (float)s_random.NextDouble() * (maximum - minimum) + minimum;
        }

        /// <summary>
        /// The upper bound is exclusive, as with Random.Next: (0, 3) yields 0, 1 or 2.
        /// </summary>
        public static int GetRandomNumber(int minimum, int maximum)
        {
            return s_random.Next(minimum, maximum);
        }

        public static T GetRandomEnum<T>()
        {
            var values = Enum.GetValues(typeof(T));
            return (T)values.GetValue(s_random.Next(values.Length));
        }

        /// <summary>
        /// Builds running totals over the keys with nonzero weight, draws an int in [0, total) and
        /// returns the first key whose running total exceeds the draw. This needs the partitions to
        /// enumerate in the order they were added. Example: weights A=1, B=0, C=3 give partitions
        /// A=1, C=4, so a draw of 0 picks A and draws 1 to 3 pick C.
        /// </summary>
        public static T GetRandomElementWeighted<T>(SMDictionary<T, int> dict)
        {
            int weight = 0;
            var partitions = new SMDictionary<T, int>();

            foreach (var value in dict.Keys)
            {
                int currentWeight = dict[value];
                if (currentWeight == 0)
                {
                    continue;
                }
                weight += currentWeight;
                partitions.Add(value, weight);
            }

            var rnd = GetRandomNumber(0, weight);

            foreach (T value in partitions.Keys)
            {
                if (rnd < partitions[value])
                {
                    return value;
                }
            }

            Assert.Throw("Wrong logic.");
            return default(T);
        }

        /// <summary>
        /// Only items sharing the highest Priority compete. Among them, an item's chance is
        /// proportional to its Weight: each weight is subtracted from the draw until the draw falls
        /// below one. Example: weights 2 and 3 with a draw of 3 skip the first item (3 ≥ 2), leave
        /// 1, and return the second.
        /// </summary>
        public static T GetRandomElementPriorityWeighted<T>(List<T> collection) where T : IPriorityWeighted
        {
            var maxPriority = collection.Max(item => item.Priority);
            var candidates = collection.FindAll(item => item.Priority == maxPriority);

            var rnd = GetRandomNumber(0, candidates.Sum(item => item.Weight));
            foreach (var candidate in candidates)
            {
                if (rnd < candidate.Weight)
                {
                    return candidate;
                }
                rnd -= candidate.Weight;
            }

            Assert.Throw("Invalid weighted collection. Remaining items: " + candidates.Count);
            return default(T);
        }

        /// <summary>
        /// Draws an index in [0, Count) and fetches it with ElementAt, which enumerates the
        /// collection when it has no indexer.
        /// </summary>
        public static T GetRandomElement<T>(ICollection<T> collection)
        {
            Assert.TestStrong(collection != null, "Collection is null");
            Assert.TestStrong(collection.Count != 0, "Collection is empty");
            return collection.ElementAt(GetRandomNumber(0, collection.Count));
        }
    }
}
