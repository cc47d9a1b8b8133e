/*
 * Thin int and float wrappers over System.Math, plus clamping written by hand.
 */
using System;

namespace DraviBex.SharedLogicBase
{
    /// <summary>
    /// Engine-free math helpers for the shared logic.
    /// </summary>
    public static class LordaraMathf
    {
        /// <summary>
        /// min is tested first, so when min exceeds max the result is min: Clamp(5, 10, 0) gives
        /// 10.
        /// </summary>
        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        /// <summary>
        /// NaN fails both comparisons in Clamp and comes back as NaN, not 0 or 1.
        /// </summary>
        public static float Clamp01(float value)
        {
            return Clamp(value, 0f, 1f);
        }

        /// <summary>
        /// Math.Abs throws OverflowException for int.MinValue, which has no positive int
        /// counterpart.
        /// </summary>
        public static int Abs(int value)
        {
            return Math.Abs(value);
        }

        public static float Abs(float value)
        {
            return Math.Abs(value);
        }

        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }

        /// <summary>
        /// Rounds half to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static int RoundToInt(float value)
        {
            return (int)Math.Round(value);
        }
    }
}
