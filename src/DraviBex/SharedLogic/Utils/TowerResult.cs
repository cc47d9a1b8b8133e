using S;

namespace DraviBex.SharedLogic.Utils
{
    /// <summary>
    /// Points of one tower round, filled by MkTowerUtils.CalculateTotalPoints.
    /// </summary>
    public class TowerResult
    {
        public int WinPoints;
        public int AttacksPoints;
        public int BlockPoints;
        public int ChampionPoints;
        public int FlawlessVictoryPoints;
        public int TotalPoints;
        public int NextLevel;
        public float LevelMultiplier;
        public EloRatingGameResult Result;
    }
}
