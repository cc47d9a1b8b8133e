/*
 * Scores a finished tower fight. CalculateTotalPoints fills a TowerResult with win, attack, block,
 * champion and flawless points taken from constant settings. It sets the next tower level and the
 * multiplier from the tower level table for the active mode, and stores the multiplied total. The
 * private helpers each turn one counter or outcome into points.
 */
using System;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Modules;
using DraviBex.SharedLogicBase;
using S;

namespace DraviBex.SharedLogic.Utils
{
    public static class MkTowerUtils
    {
        public static TowerResult CalculateTotalPoints(this TowerResult result,
            EloRatingGameResult roundResult,
            bool flawlessVictory,
            int attacksCounter,
            int blocksCounter,
            SharedLogicCore sharedLogicCore)
        {
            var mkModeActive = sharedLogicCore.Context.MkTowerModule.MkModeActive;
            // Holds levels of the active mode only; the list is indexed by the module's TotalWins,
            // so a win count at or past its length throws.
            var towerLevels = sharedLogicCore.Defs.TowerLevels.FindAll(x => x.MkTowerMode == mkModeActive);
            var stepModificatorByMoney = towerLevels[sharedLogicCore.Context.MkTowerModule.TotalWins].StepModificatorByMoney;

            result.WinPoints = CalculateVictories(roundResult, sharedLogicCore);
            result.AttacksPoints = CalculateAttacks(attacksCounter, sharedLogicCore);
            result.BlockPoints = CalculateBlocks(blocksCounter, sharedLogicCore);
            result.ChampionPoints = CalculateChampionPoints(roundResult, sharedLogicCore);
            
            // On a win the next level is CurrentTowerState.TotalWins + 2, kept within
            // 1..MaxTowerLevel, so 3 wins gives 5; any other result gives level 1.
            result.NextLevel = roundResult == EloRatingGameResult.Win ? 
                LordaraMathf.Clamp(sharedLogicCore.Context.MkTowerModule.CurrentTowerState.TotalWins+2,1,ConstantSettings.MaxTowerLevel) : 1;
            
            result.LevelMultiplier = stepModificatorByMoney;
            result.Result = roundResult;

            var pointsForThePbject = result.WinPoints + result.FlawlessVictoryPoints + result.AttacksPoints + result.BlockPoints + result.ChampionPoints;

            if (flawlessVictory)
            {
                result.FlawlessVictoryPoints = sharedLogicCore.ConstantSettings.FlawlessVictoryPoints;
                pointsForThePbject += sharedLogicCore.ConstantSettings.FlawlessVictoryPoints;
            }

            // Convert.ToInt32 rounds a fractional product to the nearest integer with halves going
            // to even: 25 points at 1.5 gives 37.5 and stores 38.
            pointsForThePbject = Convert.ToInt32(pointsForThePbject*stepModificatorByMoney);
            result.TotalPoints = pointsForThePbject;

            return result;
        }

        private static int CalculateBlocks(int blocksCounter, SharedLogicCore sharedLogicCore)
        {
            var points = sharedLogicCore.ConstantSettings.BlockPoints;
            // Each block is worth the same fixed setting, so 4 blocks at 10 points give 40;
            // attacks follow the same rule.
            return blocksCounter * points;
        }

     
        private static int CalculateAttacks(int attackCounter, SharedLogicCore sharedLogicCore)
        {
            var points = sharedLogicCore.ConstantSettings.AttackPoints;
            return attackCounter * points;
        }

        private static int CalculateVictories(EloRatingGameResult gameResult, SharedLogicCore sharedLogicCore)
        {
            var points = 0;
            if (gameResult == EloRatingGameResult.Win)
            {
                points += sharedLogicCore.ConstantSettings.VictoryPoints;
            }
            return points;
        }

        private static int CalculateChampionPoints(EloRatingGameResult gameResult, SharedLogicCore sharedLogicCore)
        {
            // Champion points need both a win and the module reporting the fight as the last
            // before a new tower level; tiers outside the three listed give 0.
            if (sharedLogicCore.Context.MkTowerModule.IsBeforeNewTowerLevel && gameResult == EloRatingGameResult.Win)
            {
                switch (sharedLogicCore.Context.MkTowerModule.TowerTier)
                {
                    case CampaignTier.IrkutskTower:
                        return sharedLogicCore.ConstantSettings.BronzeTowerPoints;
                    case CampaignTier.NizhniNovgorodTower:
                        return sharedLogicCore.ConstantSettings.SilverTowerPoints;
                    case CampaignTier.MoscowTower:
                        return sharedLogicCore.ConstantSettings.GoldTowerPoints;
                }
            }
            return 0;
        }

    }
}
