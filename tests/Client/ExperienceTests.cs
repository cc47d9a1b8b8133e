/*
 * Checks that an Experience component follows the shared logic's experience, and that its view
 * model turns it into level progress and a prize prediction. The game is booted before the
 * component is added, so the container already holds the SharedLogicCore that WinPvpBattle sends a
 * PvP win to.
 */
using System;
using DraviBex.SharedLogic;
using Fencing;
using S;
using UnityDI;
using UnityEngine;
using Xunit;

namespace Tests.Client
{
    public class ExperienceTests : ClientTestBase
    {
        private readonly Experience _experience;

        public ExperienceTests()
        {
            Boot();
            _experience = new GameObject("Experience").AddComponent<Experience>();
        }

        private void WinPvpBattle()
        {
            ContainerHolder.Container.Resolve<SharedLogicCore>().ProcessCommand(new Command
            {
                Timestamp = new DateTime(2025, 3, 1).Ticks,
                CommandPvpProcessResults = new CommandPvpProcessResults { CurrentLevel = "pvp_arena", Result = EloRatingGameResult.Win }
            });
        }

        [Fact]
        public void ViewModelFollowsTheBattleResultAndPredictsThePrize()
        {
            int changes = 0;
            _experience.OnExperienceChanged += () => changes++;

            // A pvp win pays 15 exp; level 2 starts at 100.
            WinPvpBattle();
            Assert.Equal(1, changes);
            Assert.Equal(15, _experience.Exp);
            Assert.Equal(1, _experience.Level);
            // 15 of the 100 exp between level 1 and level 2 gives 0.15.
            Assert.Equal(0.15f, _experience.ViewModel.ExpProgress, 3);

            _experience.SetPrizeExp(50);
            // The prediction is the prize's own share of the span, not the total: 50 / 100 = 0.5,
            // and 15 + 50 stays below 100.
            Assert.Equal(0.5f, _experience.ViewModel.PredictedExp, 3);
            Assert.False(_experience.ViewModel.PredictedLevelUp);

            // Past the next level the prediction stops at the level-up.
            _experience.SetPrizeExp(500);
            // Only the 85 exp still missing to 100 count: 85 / 100 = 0.85.
            Assert.Equal(0.85f, _experience.ViewModel.PredictedExp, 3);
            Assert.True(_experience.ViewModel.PredictedLevelUp);

            // The last level (1000 exp) has no next one: no progress and no level-up to predict.
            ContainerHolder.Container.Resolve<SharedLogicCore>().State.Experience = 1000;
            WinPvpBattle();
            Assert.Equal(5, _experience.Level);
            Assert.Equal(0f, _experience.ViewModel.ExpProgress);
            _experience.SetPrizeExp(50);
            Assert.False(_experience.ViewModel.PredictedLevelUp);
        }

        [Fact]
        public void DestroyedViewModelNoLongerFollows()
        {
            UnityEngine.Object.Destroy(_experience.gameObject);
            WinPvpBattle();

            // Still 0: the component was destroyed before the win.
            Assert.Equal(0, _experience.Exp);
        }
    }
}
