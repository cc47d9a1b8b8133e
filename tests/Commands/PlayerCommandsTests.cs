/*
 * Applies player-profile commands, sometimes several set on one Command, and reads back State
 * fields, bit masks and Context module views. Repeated applications check that ids are recorded
 * only once and that the Facebook login pays its revenue only the first time. The tutorial tests
 * compare raw masks built with 1 << flag, so each flag's numeric value is its bit position in the
 * mask.
 */
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// The player's identity, linked accounts, style and tutorial progress through the dispatcher.
    /// </summary>
    public class PlayerCommandsTests : CommandTestBase
    {
        [Fact]
        public void RegistrationSetsOnlyTheGivenNameAndCountry()
        {
            Apply(new Command { CommandRegistration = new CommandRegistration { Name = "Anna", Country = "ita", SetHomeCountry = true } });

            Assert.Equal("Anna", State.Name);
            Assert.Equal("ita", State.Country);
            Assert.Equal("ita", State.HomeCountry);

            // A second registration with no name keeps the stored name and changes the country.
            // Without SetHomeCountry it also leaves the home country as it was.
            Apply(new Command { CommandRegistration = new CommandRegistration { Country = "kor" } });

            Assert.Equal("Anna", State.Name);
            Assert.Equal("kor", State.Country);
            Assert.Equal("ita", State.HomeCountry);
        }

        [Fact]
        public void UserIdSpottedItemsAndVisitedMenusAreRecordedOnce()
        {
            // One Command carries three sub-commands here, and all three run on each Apply.
            var command = new Command
            {
                CommandOverrideUserId = new CommandOverrideUserId { NewId = 77 },
                CommandSetItemSpotted = new CommandSetItemSpotted { ItemId = "rare_head" },
                CommandSetMenuVisited = new CommandSetMenuVisited { MenuId = "Shop" }
            };

            Apply(command);
            // Applying the same command a second time still leaves a single entry in each list and
            // the same user id.
            Apply(command);

            Assert.Equal(77, State.UserId);
            Assert.Equal(new[] { "rare_head" }, State.SpottedItems);
            Assert.Equal(new[] { "Shop" }, State.VisitedMenus);
            Assert.True(Context.PlayerIdentity.IsItemSpotted(State.Country));
        }

        [Fact]
        public void FacebookLoginPaysItsRevenueOnlyTheFirstTime()
        {
            Apply(new Command { CommandFacebookLogin = new CommandFacebookLogin { FacebookId = "fb1" } });

            Assert.Equal("fb1", State.FacebookId);
            // The first link pays 10 real and sets the FacebookLogin tutorial bit, which is the
            // only bit in the mask.
            Assert.Equal(10, State.Real);
            Assert.Equal(1 << (int)TutorialFlags.FacebookLogin, State.TutorialSteps);

            // A second login replaces the stored id, but the real balance stays at 10.
            Apply(new Command { CommandFacebookLogin = new CommandFacebookLogin { FacebookId = "fb2" } });

            Assert.Equal("fb2", State.FacebookId);
            Assert.Equal(10, State.Real);
        }

        [Fact]
        public void PlayGamesAndGameCenterIdsAndTheTierUnlockSequenceAreStored()
        {
            Apply(new Command
            {
                CommandPlayGamesLogin = new CommandPlayGamesLogin { PlayGamesId = "pg1" },
                CommandGameCenterLogin = new CommandGameCenterLogin { GameCenterId = "gc1" },
                CommandSetTierUnlockSequence = new CommandSetTierUnlockSequence { IsSequenceActive = true }
            });

            Assert.Equal("pg1", State.PlayGamesId);
            Assert.Equal("gc1", State.GameCenterId);
            Assert.True(State.IsUnlockTierSequenceActive);
            // Unlike the Facebook login, neither of these logins pays any real.
            Assert.Equal(0, State.Real);
        }

        [Fact]
        public void SetStyleMakesItTheCurrentStyle()
        {
            Apply(new Command { CommandSetStyle = new CommandSetStyle { StyleId = "french" } });

            Assert.Equal("french", Context.StyleModule.CurrentStyleId);
            // The chosen style is also stored in State.CurrentStyleId, and its def belongs to the
            // Light school group.
            Assert.Equal(StyleSchoolType.Light, Core.Defs.StylesById[State.CurrentStyleId].SchoolGroupId);
        }

        [Fact]
        public void TutorialAndMetaTutorialStepsSetTheirOwnBits()
        {
            // Cleared first so that the old-player mask can be compared exactly below.
            State.MetaTutorialOldPlayersFlags = 0;

            // Each flag becomes a bit shifted by its value: tutorial flag 1 gives 1 << 1, and
            // old-player flag 3 gives 1 << 3.
            Apply(new Command
            {
                CommandTutorInfoPassed = new CommandTutorInfoPassed { Flag = (TutorialFlags)1 },
                CommandSetNewPlayerMetaTutorialStepPassed = new CommandSetNewPlayerMetaTutorialStepPassed { Flag = MetaTutorialNewPlayersFlags.LoosenInLevel },
                CommandSetOldPlayerMetaTutorialStepPassed = new CommandSetOldPlayerMetaTutorialStepPassed { Flag = 3 }
            });

            Assert.Equal(1 << 1, State.TutorialSteps);
            Assert.True(Context.TutorialModule.IsMetaTutorialStepPassed(MetaTutorialNewPlayersFlags.LoosenInLevel));
            // The default state's first new-player bit stays.
            Assert.Equal(1 | 1 << 2, State.MetaTutorialNewPlayersFlags);
            Assert.Equal(1 << 3, State.MetaTutorialOldPlayersFlags);
        }

        [Fact]
        public void ActionLearnedSetsItsBitAndTellsTheListeners()
        {
            // -1 is a sentinel that the flag sent below does not equal, so the final assert shows
            // that the event fired with that flag.
            var learned = (TutorialActionFlags)(-1);
            Context.TutorialModule.OnActionLearned += x => learned = x;

            Apply(new Command { CommandActionLearned = new CommandActionLearned { Flag = (TutorialActionFlags)2 } });

            // Flag 2 sets bit 1 << 2, that is 4, in the learned-actions mask.
            Assert.Equal(1 << 2, State.LearnedActions);
            Assert.Equal((TutorialActionFlags)2, learned);
        }
    }
}
