/*
 * Plays the tower through the command base, where a round is a battle start followed by a results
 * command that names the level, the outcome, the player's points and blocks, and the opponent's
 * points. The tests follow the points each round adds, what a win, loss or draw does to the run's
 * wins and passed levels, clearing all three levels, step revenue, the retry price chain and mode
 * switching. Tower reads the module's current state on every access, so each assert sees the state
 * after the latest command.
 */
using System.Linq;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// The tower through the dispatcher: start, contest and battle start, round results, step
    /// revenue, the paid again-round, modes.
    /// </summary>
    public class TowerCommandTests : CommandTestBase
    {
        MkTowerState Tower { get { return Context.MkTowerModule.CurrentTowerState; } }

        /// <summary>
        /// Players always score 3 points and 1 block, which is the 15 + 3 base in the sums below;
        /// opponentPoints fills both the opponent's points and hits.
        /// </summary>
        void Round(string level, EloRatingGameResult result, int opponentPoints = 1)
        {
            Apply(new Command { CommandMkBattleStarted = new CommandMkBattleStarted() });
            Apply(new Command { CommandPvpProcessResults = new CommandPvpProcessResults
            {
                CurrentLevel = level, Result = result, PlayerPoints = 3, Blocks = 1, OpponentPoints = opponentPoints, OpponentHits = opponentPoints
            } });
        }

        [Fact]
        public void StartedTowerRoundWinScoresPassesStepsAndGivesEnergyBack()
        {
            // Start the tower, then start the passing, then start the battle, in that order.
            Apply(new Command { CommandStartTower = new CommandStartTower() });
            Apply(new Command { CommandMkTowerPassingStarted = new CommandMkTowerPassingStarted() });
            Apply(new Command { CommandMkBattleStarted = new CommandMkBattleStarted() });

            Assert.True(State.TowerStarted);
            Assert.True(Tower.ChallengeStarted);
            Assert.True(Tower.BattleStarted);
            // Energy reads 4 here and 5 after the win, so the win hands one token back.
            Assert.Equal(4, Context.EnergyModule.GetEnergyTockensAmount(Now));

            Apply(new Command { CommandPvpProcessResults = new CommandPvpProcessResults
            {
                CurrentLevel = "tower_1", Result = EloRatingGameResult.Win, PlayerPoints = 3, Blocks = 1, OpponentPoints = 2, OpponentHits = 2
            } });

            // Victory 100 + 3 attacks x 5 + 1 block x 3 + bronze 100 for the first tower level.
            Assert.Equal(218, Tower.MkPoints);
            Assert.Equal(1, Tower.TotalWins);
            Assert.Equal(new[] { "tower_1" }, Tower.PassedEvents);
            Assert.False(Tower.BattleStarted);
            // After this single win every step reads as passed.
            Assert.All(Tower.Steps, x => Assert.True(x.IsPassed));
            Assert.Equal(5, Context.EnergyModule.GetEnergyTockensAmount(Now));
            Assert.NotEmpty(State.OwnedCards);

            // Ending the tower clears TowerStarted but keeps the run's win count.
            Apply(new Command { CommandEndTower = new CommandEndTower() });
            Assert.False(State.TowerStarted);
            Assert.Equal(1, Tower.TotalWins);
        }

        [Fact]
        public void ClimbingEveryLevelPaysEachTiersChampionPointsAndCompletesTheTower()
        {
            var won = 0;
            // Counts TowerWon events so the test can check that clearing the tower fires exactly
            // one.
            Context.MkTowerModule.TowerWon += mode => won++;

            Round("tower_1", EloRatingGameResult.Win);
            Assert.Equal(218, Tower.MkPoints);
            // Silver 200 at the second level, times its 1.25 money modifier.
            Round("tower_2", EloRatingGameResult.Win);
            // (100 + 18 + 200) × 1.25 = 397.5, which comes out as 398.
            Assert.Equal(218 + 398, Tower.MkPoints);
            // Gold 300 at the third, times 1.5.
            Round("tower_3", EloRatingGameResult.Win);
            // (100 + 18 + 300) × 1.5 = 627 exactly.
            Assert.Equal(218 + 398 + 627, Tower.MkPoints);

            // Clearing the third level completes the tower, fires TowerWon once, and resets wins,
            // passed levels and the challenge flag.
            Assert.True(Tower.TowerCompleted);
            Assert.Equal(1, won);
            Assert.Equal(0, Tower.TotalWins);
            Assert.Empty(Tower.PassedEvents);
            Assert.False(Tower.ChallengeStarted);
        }

        [Fact]
        public void LossOrDrawEndsTheRunButKeepsItsPoints()
        {
            Round("tower_1", EloRatingGameResult.Win);

            Round("tower_2", EloRatingGameResult.Loose);

            Assert.Equal(0, Tower.TotalWins);
            Assert.Empty(Tower.PassedEvents);
            // 3 attacks x 5 + 1 block x 3, times 1.25.
            Assert.Equal(218 + 22, Tower.MkPoints);

            // A draw ends the run the same way a loss does and doesn't complete the tower.
            Round("tower_1", EloRatingGameResult.Win);
            Round("tower_2", EloRatingGameResult.Draw);
            Assert.Equal(0, Tower.TotalWins);
            Assert.False(Tower.TowerCompleted);
        }

        [Fact]
        public void StepRevenueGivesTheStepDropAndFlagsIt()
        {
            // Owned card quantities plus Real serve as a rough measure that catches any kind of
            // reward.
            var owned = State.OwnedCards.Sum(x => x.Quantity) + State.Real;

            Apply(new Command { CommandGetTowerStepRevenue = new CommandGetTowerStepRevenue { StepId = "step_hard_1" } });

            Assert.True(Tower.Steps.Single(x => x.StepId == "step_hard_1").IsRevenueGetted);
            Assert.True(State.OwnedCards.Sum(x => x.Quantity) + State.Real > owned);

            // An unknown step id doesn't throw and flags no other step.
            Apply(new Command { CommandGetTowerStepRevenue = new CommandGetTowerStepRevenue { StepId = "no_such_step" } });
            Assert.False(Tower.Steps.Single(x => x.StepId == "step_hard_2").IsRevenueGetted);
        }

        [Fact]
        public void AgainRoundFollowsThePriceChainAndPaysRealMoney()
        {
            var again = new Command { CommandAgainTowerRoundUse = new CommandAgainTowerRoundUse() };
            // The retry chain is used after a lost round.
            Round("tower_1", EloRatingGameResult.Loose);

            // The first retry is an advertisement and costs nothing.
            Apply(again);
            Assert.Equal("Advertisement", State.LastTowerAgainPrice);

            // The next costs 10: without money the chain stays.
            Apply(again);
            Assert.Equal("Advertisement", State.LastTowerAgainPrice);

            // 15 in-app Real covers the 10 price and leaves 5.
            State.RealInapp = 15;
            Apply(again);
            Assert.Equal("Price1", State.LastTowerAgainPrice);
            Assert.Equal(5, State.RealInapp);

            // A new battle restarts the chain.
            Apply(new Command { CommandMkBattleStarted = new CommandMkBattleStarted() });
            Assert.Equal("None", State.LastTowerAgainPrice);
        }

        [Fact]
        public void SetModeSwitchesTheActiveTowerAndUnlockAllOpensEveryMode()
        {
            Apply(new Command { CommandSetMode = new CommandSetMode { Mode = MkTowerMode.Normal } });

            Assert.Equal(MkTowerMode.Normal, Tower.MkTowerMode);
            // Switching to Normal doesn't unlock it by itself.
            Assert.False(Tower.UnlockedMode);

            Apply(new Command { CommandMkTowerUnlockAllModes = new CommandMkTowerUnlockAllModes() });

            // Every mode in TowerModes is unlocked after the command.
            Assert.All(State.MkTowerStates.TowerModes, x => Assert.True(x.UnlockedMode));
        }
    }
}
