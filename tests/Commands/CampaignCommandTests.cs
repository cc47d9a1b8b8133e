/*
 * Sends campaign and PvP commands through the dispatcher of a fresh player and checks the state
 * the shared logic leaves behind. Result wraps a battle result for a level id with 5 player hits;
 * the campaign tests first reset tier 0's first step, which makes test1 Available. From there wins
 * walk the tier: test1, test2, the cup stages and the boss, whose win unlocks the next tier. The
 * PvP test uses the pvp_arena level, whose results pay currency, experience and rating.
 */
using System.Collections.Generic;
using System.Linq;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// A battle result (CommandPvpProcessResults) through the dispatcher: campaign levels, PvP
    /// revenue and experience, statistics and quests; resetting a campaign step; message events.
    /// </summary>
    public class CampaignCommandTests : CommandTestBase
    {
        void Result(string level, EloRatingGameResult result)
        {
            // An unknown level id makes the dispatcher throw KeyNotFoundException, as the last
            // test checks.
            Apply(new Command { CommandPvpProcessResults = new CommandPvpProcessResults { CurrentLevel = level, Result = result, PlayerHits = 5 } });
        }

        void ResetFirstStep()
        {
            Apply(new Command { CommandResetCampaignStep = new CommandResetCampaignStep { Tier = CampaignTier.Tier_0, Step = 0 } });
        }

        EventState LevelState(string id)
        {
            // Single fails the test if the id is missing or found twice.
            return State.Levels.Single(x => x.Id == id).EventState;
        }

        [Fact]
        public void CampaignWinPassesTheLevelOpensTheNextAndMovesStatisticsAndQuests()
        {
            ResetFirstStep();

            Result("test1", EloRatingGameResult.Win);

            var test1 = State.Levels.Single(x => x.Id == "test1");
            Assert.Equal(EventState.Passed, test1.EventState);
            Assert.Equal(1, test1.PassedCounter);
            // A win opens the next level and raises NewLevelUnlocked, which the animation command
            // later clears.
            Assert.Equal(EventState.Available, LevelState("test2"));
            Assert.True(State.NewLevelUnlocked);
            // The first win's drop holds the compulsory card.
            Assert.Contains(State.OwnedCards, x => x.Id == "LightningJacketBlue");
            Assert.Equal(1, State.WinStatistics.CurrentWinStreak);
            Assert.Equal(1, State.PlayerStatistics.Weapons.Single(x => x.Name == "epee").Count);
            Assert.Equal(1, State.PlayerStatistics.Styles.Single(x => x.Name == State.CurrentStyleId).Count);
            // One campaign win gives 10 skill points, the amount the loss test starts from.
            Assert.Equal(10f, State.DifficultySkillPoints);
            Assert.Equal(1, State.QuestState.Single(x => x.Id == "quest_win_pvp").Completed);
        }

        [Fact]
        public void LossKeepsTheLevelOpenBreaksTheStreakAndClampsSkillAtZero()
        {
            ResetFirstStep();
            Result("test1", EloRatingGameResult.Win);

            Result("test2", EloRatingGameResult.Loose);

            Assert.Equal(EventState.Available, LevelState("test2"));
            Assert.Equal(0, State.WinStatistics.CurrentWinStreak);
            // The best streak keeps the 1 that the loss took from the current one.
            Assert.Equal(1, State.WinStatistics.MaxWinStreak);
            // 10 for the win, then a Sabre loss: -5 x 1.5.
            Assert.Equal(2.5f, State.DifficultySkillPoints);
            Result("test2", EloRatingGameResult.Loose);
            // 2.5 - 7.5 would be -5; the points stop at 0.
            Assert.Equal(0f, State.DifficultySkillPoints);
        }

        [Fact]
        public void LossInTheTutorialPackageLevelIsFlaggedUntilItIsWon()
        {
            ResetFirstStep();

            Result("test1", EloRatingGameResult.Loose);
            Assert.True(Context.TutorialModule.IsMetaTutorialStepPassed(MetaTutorialNewPlayersFlags.LoosenInLevel));

            Result("test1", EloRatingGameResult.Win);
            // The win clears the flag that the loss set.
            Assert.False(Context.TutorialModule.IsMetaTutorialStepPassed(MetaTutorialNewPlayersFlags.LoosenInLevel));
        }

        [Fact]
        public void CupAndBossWinsOpenARandomEventTheBlockedLevelAndTheNextTier()
        {
            ResetFirstStep();
            foreach (var level in new[] { "test1", "test2", "cup_1", "cup_2" })
                Result(level, EloRatingGameResult.Win);

            // The cup's last stage counts a tournament win and puts the pool's event in its place.
            var random = State.Levels[State.Levels.FindIndex(x => x.Id == "cup_2") - 1];
            // The tuple checks id, state and OldId in one assertion; OldId keeps the cup stage's
            // id.
            Assert.Equal(("one_touch", EventState.Available, "cup_2"), (random.Id, random.EventState, random.OldId));
            Assert.Equal(1, State.WinStatistics.WinsInTournament);
            // With both cup stages won the boss level opens.
            Assert.Equal(EventState.Available, LevelState("boss_tier0"));

            Result("boss_tier0", EloRatingGameResult.Win);

            // The level that the boss held back takes the place of the next tier's first event.
            var blocked = State.Levels.Single(x => x.Id == "korea_blocked");
            // OldId records korea1, the event it stands in for, while korea1 itself and the next
            // tier's boss stay Active.
            Assert.Equal((EventState.Available, "korea1"), (blocked.EventState, blocked.OldId));
            Assert.Equal(EventState.Active, LevelState("korea1"));
            Assert.Equal(EventState.Active, LevelState("korea_boss"));
            Assert.True(State.IsUnlockTierSequenceActive);
            Assert.True(State.IsNewCardsInShop);
            Assert.Contains("property_gym", State.OwnedProperty);
            Assert.Equal(2, Context.CampaignModule.GetCurrentTier());
        }

        [Fact]
        public void PvpResultsPayRevenueExperienceAndLevelUp()
        {
            Result("pvp_arena", EloRatingGameResult.Win);

            // One PvP win: 30 ingame currency, 15 exp, 20 tournament rating and 10 PvP skill
            // points.
            Assert.Equal(30, State.Ingame);
            Assert.Equal(15, State.Experience);
            Assert.Equal(20, State.CurrentTournamentPRating);
            Assert.Equal(1, State.WinStatistics.WinsInPVP);
            Assert.Equal(10f, State.PvpSkillPoints);

            // A loss pays 0.3 of the revenue and a draw pays nothing.
            Result("pvp_arena", EloRatingGameResult.Loose);
            // 30 + 0.3 x 30 = 39, so the loss paid 9.
            Assert.Equal(39, State.Ingame);
            Result("pvp_arena", EloRatingGameResult.Draw);
            Assert.Equal(39, State.Ingame);
            Assert.Equal(1, Context.ExperienceModule.Level);
            // The loss and the draw added 4 exp between them, 19 in all, below the 100 of level 2,
            // so no real money yet.
            Assert.Equal(0, State.Real);

            var levelUps = new List<int>();
            // The handler reads Level while the event fires, so the list shows the level already
            // reached.
            Context.ExperienceModule.OnLevelUp += t => levelUps.Add(Context.ExperienceModule.Level);
            for (var i = 0; i < 6; i++)
                Result("pvp_arena", EloRatingGameResult.Win);

            // 19 + 6 x 15 = 109 passes 100 once, so one level-up, to 2.
            Assert.Equal(15 + 4 + 6 * 15, State.Experience);
            Assert.Equal(new[] { 2 }, levelUps);
            // Each level-up pays one unit of real money.
            Assert.Equal(1, State.Real);
        }

        [Fact]
        public void ResetCampaignStepReopensTheFirstLevel()
        {
            ResetFirstStep();
            Result("test1", EloRatingGameResult.Win);

            ResetFirstStep();

            // The reset sets the Passed test1 back to Available and returns test2 and the boss to
            // Active, undoing what the win opened.
            Assert.Equal(EventState.Available, LevelState("test1"));
            Assert.Equal(EventState.Active, LevelState("test2"));
            Assert.Equal(EventState.Active, LevelState("boss_tier0"));
        }

        [Fact]
        public void MessageEventsAreReceivedOnceAndCanBeUnreceived()
        {
            var received = new Command { CommandMessageEventReceived = new CommandMessageEventReceived { MessageEventId = "tutorial_old_players_3" } };
            Apply(received);
            Apply(received);
            // The second identical command adds no second entry.
            Assert.Equal(new[] { "tutorial_old_players_3" }, State.ReceivedMessageEvents);

            Apply(new Command { CommandSetMessageEventUnreceived = new CommandSetMessageEventUnreceived { MessageEventId = "tutorial_old_players_3" } });

            Assert.Empty(State.ReceivedMessageEvents);
            Assert.False(Context.CampaignModule.IsMessageEventReceived("tutorial_old_players_3"));
        }

        [Fact]
        public void LevelFlagsAreClearedAndEventTypesRecordedOnce()
        {
            State.Levels.Single(x => x.Id == "test2").OldId = "test1";
            var played = new Command { CommandSetEventTypePlayed = new CommandSetEventTypePlayed { CurrentLevel = "test2" } };

            // Both sub-commands of one Command take effect in one Apply.
            Apply(new Command
            {
                CommandClearOldLevelId = new CommandClearOldLevelId { LevelId = "test2" },
                CommandNewLevelAnimationPassed = new CommandNewLevelAnimationPassed()
            });
            Apply(played);
            Apply(played);

            // Clearing leaves an empty string, not null.
            Assert.Equal("", State.Levels.Single(x => x.Id == "test2").OldId);
            Assert.False(State.NewLevelUnlocked);
            // test2's type, Sabre, is kept once though played twice.
            Assert.Equal(new[] { CampaignEventType.Sabre }, State.EventTypes);
        }

        [Fact]
        public void ResultForAnUnknownLevelThrows()
        {
            // An unknown id is not skipped quietly: the lookup exception reaches the caller.
            Assert.Throws<KeyNotFoundException>(() => Result("no_such_level", EloRatingGameResult.Win));
        }
    }
}
