namespace DraviBex.SharedLogic.Utils
{
    public static class BattelResultsUtils
    {
        /// <summary>
        /// A victory is flawless when the opponent scored no point and landed no hit.
        /// </summary>
        public static bool IsFlawlessVictory(int opponentPoints, int opponentHits)
        {
            return opponentPoints == 0 && opponentHits == 0;
        }
    }
}
