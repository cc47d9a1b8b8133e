/*
 * Rates how hard the second sportsman is relative to the first. It builds each sportsman's card
 * effect container from cards, school type and extra effects, and subtracts the first power from
 * the second. The difference is then matched against four thresholds taken from constant settings.
 */
using System.Collections.Generic;
using DraviBex.SharedLogic.Entity;
using DraviBex.SharedLogic.Utils;
using S;

namespace DraviBex.SharedLogic.Modules
{
    public class SportsmansPowerCompareModule
    {
        SharedLogicCore _sharedLogicCore;
        private float _easyCoef;
        private float _normalCoef;
        private float _hardCoef;
        private float _veryHardCoef;

        public SportsmansPowerCompareModule(SharedLogicCore sharedLogicCore)
        {
            _sharedLogicCore = sharedLogicCore;
            // The thresholds are copied once here, so this instance does not see later changes to
            // the settings.
            _easyCoef = _sharedLogicCore.ConstantSettings.EasyCoef;
            _normalCoef = _sharedLogicCore.ConstantSettings.NormalCoef;
            _hardCoef = _sharedLogicCore.ConstantSettings.HardCoef;
            _veryHardCoef = _sharedLogicCore.ConstantSettings.VeryHardCoef;
        }

        public SportsmanRelevantDifficult CompareSportsman(List<ItemCardState> sportsman1Cards,
            StyleSchoolType sportsman1SchoolType, AdditionEffects sportsman1AdditionEffects,
            List<ItemCardState> sportsman2Cards,
            StyleSchoolType sportsman2SchoolType, AdditionEffects sportsman2AdditionEffects)
        {

            var sportsman1Container = _sharedLogicCore.Context.CardEffectsModule.CardsEffectsFactory
                .GetContainer(sportsman1Cards, sportsman1SchoolType, sportsman1AdditionEffects, false);
            var sportsman2Container = _sharedLogicCore.Context.CardEffectsModule.CardsEffectsFactory
                .GetContainer(sportsman2Cards, sportsman2SchoolType, sportsman2AdditionEffects, false);

            // Positive when the second sportsman is stronger; a negative difference gives Easy
            // whenever it is at or below EasyCoef.
            var powerDif = sportsman2Container.Power - sportsman1Container.Power;
            
            // Thresholds are tested in ascending order and the first match wins; with coefficients
            // 0, 10, 20 and 30, a difference of 15 returns Hard and anything above 30 returns
            // CrazyHard.
            if (powerDif <= _easyCoef) {
                return SportsmanRelevantDifficult.Easy;
            }

            if (powerDif <= _normalCoef) {
                return SportsmanRelevantDifficult.Normal;
            }

            if (powerDif <= _hardCoef) {
                return SportsmanRelevantDifficult.Hard;
            }

            if (powerDif <= _veryHardCoef) {
                return SportsmanRelevantDifficult.VeryHard;
            }
               
            return SportsmanRelevantDifficult.CrazyHard;
        }
    }
}
