/*
 * Produces a repeatable pseudo-random sequence from a seed kept in the shared state, writing each
 * new seed back so the sequence resumes from saved state. The integer, float and shuffle helpers
 * all draw through Random, so each call advances the same sequence.
 */
using System.Collections.Generic;
using DraviBex.SharedLogicBase;

namespace DraviBex.SharedLogic.Modules {
    public class RandomModule {
        private SharedLogicCore _sharedLogic;
        public RandomModule(SharedLogicCore sharedLogic) {
            _sharedLogic = sharedLogic;
        }
        internal float Random() { 
            // Example: seed 0 becomes (0 * 9301 + 49297) % 233280 = 49297, returning about 0.2113;
            // for a non-negative seed the result is in [0, 1).
            var seed = (int)((_sharedLogic.State.RandomSeed * 9301L + 49297L) % 233280L);
            _sharedLogic.State.RandomSeed = seed;
            return seed / 233280f;
        }
        internal int RandomInt(int max)// от 0 до max
        {
            return (int) (Random() * max);
        }
        
         internal int RandomInt(int min, int max) /// от min до max
        {
            var delta = max - min;  
            // The upper bound is excluded: min 2, max 5 yields 2, 3 or 4.
            return RandomInt(delta) + min;
        }
        internal int RandomIntWithMax(int min, int max) /// от min до max
        {
            // Rounding makes max itself reachable, unlike RandomInt.
            return (int) System.Math.Round(RandomFloat(min, max));
        }
        
        internal float RandomFloat(float min, float max) /// min to max
        {
            var delta = LordaraMathf.Abs(max - min);
            return min + Random() * delta;
        }

        public void Shuffle<T>(IList<T> list)
        {  
            int n = list.Count;  
            while (n > 1) {  
                n--;  
                // Swaps each position with a random index at or below it, from the end of the list
                // down to position 1.
                int k = RandomInt(n+1);  
                T value = list[k];  
                list[k] = list[n];  
                list[n] = value;  
            }  
        }
    }


}
