using System;
using S;

namespace DraviBex.SharedLogic.EloRating
{
    public enum EloDivision
    {
        Bronze,
        Silver,
        Gold,
        Platinum,
        Diamond
    }

    /// <summary>
    /// Elo rating: each game moves both ratings by K times the gap between the score (1 win, 0.5
    /// draw, 0 loss) and the expected score 1 / (1 + 10^((opponent - own) / 400)).
    /// </summary>
    public class EloRatingCalculator
    {
        const float K = 32f;
        const int DivisionStep = 200;

        public void ProcessGameResult(EloPlayer player, EloPlayer opponent, EloRatingGameResult result)
        {
            var score = result == EloRatingGameResult.Win ? 1f : result == EloRatingGameResult.Draw ? 0.5f : 0f;
            var expected = 1f / (1f + (float)Math.Pow(10, (opponent.Rating - player.Rating) / 400f));
            var change = (int)Math.Round(K * (score - expected));

            player.Rating += change;
            opponent.Rating -= change;
            player.PlayedGames++;
            opponent.PlayedGames++;
        }

        /// <summary>
        /// One division per 200 points from 0: a rating of 400 is Gold, 800 and above is Diamond.
        /// </summary>
        public EloDivision GetDivision(int rating)
        {
            var division = Math.Max(0, rating) / DivisionStep;
            return (EloDivision)Math.Min(division, (int)EloDivision.Diamond);
        }
    }
}
