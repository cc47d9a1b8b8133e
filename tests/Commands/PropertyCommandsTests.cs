/*
 * Covers property and locker purchases, the notification list, and the version-upgrade path that
 * wipes an old profile and hands out compensation. Buy, RemoveNotification and AddNotifications
 * wrap single commands. PrepareWipedProfile builds a version-10 state; each version test adjusts
 * it and then applies ProcessStateVersion. The compensation test then applies
 * CommandGiveCompensation and repeats both commands to show that nothing is paid twice. Which path
 * the wipe takes depends on tutorial bit 17: with it the player is compensated, without it the
 * campaign is rebuilt.
 */
using System;
using System.Linq;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// Property and locker purchase, notifications, and the compensation after a wipe through the
    /// dispatcher.
    /// </summary>
    public class PropertyCommandsTests : CommandTestBase
    {
        /// <summary>
        /// Buys by property id; an unknown id reaches the command and throws there.
        /// </summary>
        void Buy(string propertyId)
        {
            Apply(new Command { CommandBuyProperty = new CommandBuyProperty { PropertyId = propertyId } });
        }

        void RemoveNotification(int index)
        {
            Apply(new Command { CommandRemoveNotificationToIndex = new CommandRemoveNotificationToIndex { Index = index } });
        }

        /// <summary>
        /// Each call adds a new, empty container to the end of the active list.
        /// </summary>
        void AddNotifications(int count)
        {
            for (var i = 0; i < count; i++)
                Apply(new Command { CommandAddNewNotification = new NotificationContainer() });
        }

        [Fact]
        public void BuyingAPropertySpendsItsPriceAndOwnsIt()
        {
            // 60 covers the gym and leaves 10, so its soft price is 50.
            State.Ingame = 60;

            Buy("property_gym");

            Assert.Equal(10, State.Ingame);
            Assert.Equal(new[] { "property_gym" }, State.OwnedProperty);
            Assert.True(Context.PropertyModule.IsPropertyOwned("property_gym"));
        }

        [Fact]
        public void BuyingAPropertyFailsOnAShortCurrencyOrAnUnknownId()
        {
            // With empty balances, each property reports the currency it lacks, and an unknown id
            // reports that its def is missing.
            Assert.Equal("Don't have enough ingame for buy property_gym",
                Assert.Throws<Exception>(() => Buy("property_gym")).Message);
            Assert.Equal("Don't have enough tower money for buy property_tower_flag",
                Assert.Throws<Exception>(() => Buy("property_tower_flag")).Message);
            Assert.Equal("Can't find property def with id: nope",
                Assert.Throws<Exception>(() => Buy("nope")).Message);

            // A short second currency leaves the first one unspent.
            State.Ingame = 60;
            // Giving the gym a real price of 5 while real is 0 makes it need two currencies. The
            // error names real, and the 60 soft stay untouched.
            Core.Defs.PropertyDefs.Single(x => x.Id == "property_gym").PriceReal = 5;
            Assert.Equal("Don't have enough real for buy property_gym",
                Assert.Throws<Exception>(() => Buy("property_gym")).Message);
            Assert.Equal(60, State.Ingame);
            Assert.Empty(State.OwnedProperty);
        }

        [Fact]
        public void BuyingAStylePropertyCompletesItsQuestAndOpensTheStyle()
        {
            State.Ingame = 100;
            // Locked first, so the assert after the purchase shows that completing the quest
            // opened the style.
            State.StateStyles.Single(x => x.Id == "german").StateStyle = ItemStyleState.Lock;

            Buy("property_style_german");

            // The style property costs all 100 soft.
            Assert.Equal(0, State.Ingame);
            // The quest pays its revenue by itself and leaves the list.
            Assert.Equal(2, State.Real);
            Assert.DoesNotContain(State.QuestState, x => x.Id == "quest_style_german");
            Assert.Equal(ItemStyleState.Opened, State.StateStyles.Single(x => x.Id == "german").StateStyle);
        }

        [Fact]
        public void UnlockingALockerOpensItOnce()
        {
            var unlock = new Command { CommandUnlockLocker = new CommandUnlockLocker { LockerId = "locker_korea" } };

            // Unlocking twice leaves a single entry in the list.
            Apply(unlock);
            Apply(unlock);

            Assert.Equal(new[] { "locker_korea" }, State.UnlockedLockers);
            Assert.False(Context.LockerModule.IsLocked("locker_korea"));
        }

        [Fact]
        public void NotificationsAreAddedAndRemovedByIndex()
        {
            AddNotifications(3);
            // Keeps the middle entry so the test can check that index 1 removed exactly that one.
            var second = State.ActiveNotifications[1];

            RemoveNotification(1);

            Assert.Equal(2, State.ActiveNotifications.Count);
            Assert.DoesNotContain(second, State.ActiveNotifications);
            // The module's GetNotification does not return the object now at index 0.
            Assert.NotSame(State.ActiveNotifications[0], Context.NotificationModule.GetNotification());
        }

        [Fact]
        public void RemovingANotificationIgnoresAnEmptyListAndClearsALongOne()
        {
            // Removing from an empty list does nothing instead of throwing.
            RemoveNotification(0);
            Assert.Empty(State.ActiveNotifications);

            // With 12 entries, removing index 0 leaves the list empty, as the assert below shows.
            AddNotifications(12);
            RemoveNotification(0);

            Assert.Empty(State.ActiveNotifications);
        }

        /// <summary>
        /// A profile of version 10, from before the wipe: two battles happened, the tutorial bit 17
        /// is set and the gym is owned.
        /// </summary>
        void PrepareWipedProfile()
        {
            // Version 10 is below the 11 that the upgrade writes, so ProcessStateVersion treats
            // this state as coming from before the wipe.
            State.Version = 10;
            // Two identical entries stand for the two battles that happened.
            State.Levels.Add(new CampaignLevelState { Id = "old_city", EventState = EventState.Happened });
            State.Levels.Add(new CampaignLevelState { Id = "old_city", EventState = EventState.Happened });
            // 131072 is 1 << 17, the tutorial bit that, as the tests show, decides between
            // compensating and resetting the campaign.
            State.TutorialSteps |= 131072;
            State.OwnedProperty.Add("property_gym");
            // Locking the style lets the upgrade test show that the wipe reopens it.
            State.StateStyles.Single(x => x.Id == "german").StateStyle = ItemStyleState.Lock;
        }

        /// <summary>
        /// One shared command; each Apply runs the version check again on the current state.
        /// </summary>
        readonly Command ProcessStateVersion = new Command { CommandProcessStateVersion = new CommandProcessStateVersion() };

        [Fact]
        public void CompensationAfterAWipeIsGivenOnce()
        {
            PrepareWipedProfile();
            Apply(ProcessStateVersion);

            // The upgrade moves the version to 11 but leaves the wipe open until the compensation
            // is given.
            Assert.Equal(11, State.Version);
            Assert.False(State.WipeInfo.WipeCompleted);
            // The wipe unlocks the style locker, and the next assert shows that it reopens the
            // style locked in the setup.
            Assert.Contains("styleslocker", State.UnlockedLockers);
            Assert.Equal(ItemStyleState.Opened, State.StateStyles.Single(x => x.Id == "german").StateStyle);
            // A single additional compensation entry is queued, alongside the main one.
            Assert.Single(State.WipeInfo.AdditionalCompensation);

            var give = new Command { CommandGiveCompensation = new CommandGiveCompensation() };
            Apply(give);

            // The property bonus pays 5 hard and 50 soft; the cards are one common_head and two of a
            // random common card.
            Assert.True(State.WipeInfo.WipeCompleted);
            Assert.Equal(5, State.Real);
            Assert.Equal(50, State.Ingame);
            Assert.Equal(3, State.OwnedCards.Sum(x => x.Quantity));
            Assert.Contains(State.OwnedCards, x => x.Id == "common_head");

            // Running the version check and the compensation again leaves real and the card count
            // as they were, so nothing is paid twice.
            Apply(ProcessStateVersion);
            Apply(give);

            Assert.Equal(5, State.Real);
            Assert.Equal(3, State.OwnedCards.Sum(x => x.Quantity));
        }

        [Fact]
        public void StateAtTheCurrentVersionKeepsItsProgress()
        {
            PrepareWipedProfile();
            // At version 11 there is no wipe to do: WipeInfo stays null, and levels and lockers
            // are kept.
            State.Version = 11;

            Apply(ProcessStateVersion);

            Assert.Null(State.WipeInfo);
            Assert.Equal(2, State.Levels.Count(x => x.Id == "old_city"));
            Assert.Empty(State.UnlockedLockers);
        }

        [Fact]
        public void WipeWithoutTheTutorialBitResetsTheCampaign()
        {
            PrepareWipedProfile();
            // Without bit 17 the wipe completes at once, with no main compensation, and the
            // campaign is rebuilt.
            State.TutorialSteps = 0;
            // test1 is marked as passed so the reset can be seen turning the first level back to
            // Active.
            State.Levels.Single(x => x.Id == "test1").EventState = EventState.Passed;
            // A received message event is added to show that the reset clears that list too.
            State.ReceivedMessageEvents.Add("msg_intro");

            Apply(ProcessStateVersion);

            Assert.True(State.WipeInfo.WipeCompleted);
            Assert.Empty(State.WipeInfo.MainCompensation);
            // The rebuilt list holds only these seven levels in this order, and both old_city
            // entries are gone.
            Assert.Equal(new[] { "test1", "test2", "cup", "cup_1", "cup_2", "one_touch", "boss_tier0" }, State.Levels.Select(x => x.Id));
            Assert.Equal(EventState.Active, State.Levels[0].EventState);
            Assert.Empty(State.UnlockedLockers);
            Assert.Empty(State.ReceivedMessageEvents);
        }
    }
}
