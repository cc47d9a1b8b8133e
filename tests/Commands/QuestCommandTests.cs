/*
 * Applies quest-related commands and checks each QuestState entry for its Completed counter and
 * its CompleteRegistred and RevenueUsed flags, plus the money and experience paid. Quest finds an
 * entry by id, or returns null once the entry has left the list. Give adds entries for quests that
 * the default state lacks. Def reads the QuestClass, which tells contracts (PutOrchestrator) apart
 * from other quests. Several tests follow one counter through completion, then through automatic
 * or claimed revenue, then through the swap or chain that replaces the quest in the list.
 */
using System;
using System.Linq;
using DraviBex.SharedLogic.Defs;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// The quest commands through the dispatcher: progress counters, completion, revenue, the
    /// contract swaps and rerolls, and deleting a quest.
    /// </summary>
    public class QuestCommandTests : CommandTestBase
    {
        QuestState Quest(string id)
        {
            // SingleOrDefault returns null for a quest that has been removed, and throws if an id
            // appears twice.
            return State.QuestState.SingleOrDefault(x => x.Id == id);
        }

        void Give(params string[] ids)
        {
            // Each added entry starts with no progress.
            foreach (var id in ids)
                State.QuestState.Add(new QuestState { Id = id });
        }

        QuestDef Def(string id)
        {
            return Core.Defs.QuestsById[id];
        }

        [Fact]
        public void BattleActionsCountForTheirQuestsAndContractsOnlyInPvp()
        {
            var action = new CommandQuestRegisterBattleAction { LevelId = "test1", Action = BattleActionType.Null, IsFirst = true };

            // One battle action counts 1 for both quests that listen to it.
            Apply(new Command { CommandQuestRegisterBattleAction = action });

            Assert.Equal(1, Quest("quest_tutorial_punch").Completed);
            Assert.Equal(1, Quest("quest_first_hit").Completed);

            // The second identical action completes quest_first_hit.
            Apply(new Command { CommandQuestRegisterBattleAction = action });
            Assert.True(Quest("quest_first_hit").CompleteRegistred);

            // A block on a campaign level leaves the contract; on a PvP level it counts.
            Apply(new Command { CommandRegisterBlock = new CommandRegisterBlock { LevelId = "test1", CountOfBlocks = 4 } });
            Assert.Equal(0, Quest("contract_2").Completed);
            Apply(new Command { CommandRegisterBlock = new CommandRegisterBlock { LevelId = "pvp_arena", CountOfBlocks = 4 } });
            Assert.Equal(4, Quest("contract_2").Completed);
        }

        [Fact]
        public void CompletedContractIsSwappedInPlaceForANewOne()
        {
            // The slot index is kept so the replacement can be found where contract_2 was.
            var index = State.QuestState.FindIndex(x => x.Id == "contract_2");

            // 10 blocks on a PvP level finish contract_2. Its replacement sits in the same slot
            // with a fresh counter and Now as its timestamp.
            Apply(new Command { CommandRegisterBlock = new CommandRegisterBlock { LevelId = "pvp_arena", CountOfBlocks = 10 } });

            Assert.Null(Quest("contract_2"));
            var swapped = State.QuestState[index];
            Assert.Equal(QuestClass.PutOrchestrator, Def(swapped.Id).QuestClass);
            Assert.Equal(0, swapped.Completed);
            Assert.Equal(Now.Ticks, swapped.Timestamp);
        }

        [Fact]
        public void CountersThatCompleteAContractWhileWalkingTheListDoNotBreakIt()
        {
            // Two extra contracts make both counter commands complete a contract while the quest
            // list is being walked.
            Give("contract_4", "contract_6");
            var focus = Quest("contract_4");
            var fastAttack = Quest("contract_6");

            Apply(new Command { CommandCompleteQuestUseFocus = new CommandCompleteQuestUseFocus { CounterOfUseFocus = 3 } });
            Apply(new Command { CommandRegisterSuperFastAttack = new CommandRegisterSuperFastAttack { Counter = 3 } });

            Assert.True(focus.CompleteRegistred);
            Assert.True(fastAttack.CompleteRegistred);
            Assert.DoesNotContain(focus, State.QuestState);
            Assert.DoesNotContain(fastAttack, State.QuestState);
            // Both completed contracts are replaced, so the list still holds five contracts.
            Assert.Equal(5, State.QuestState.Count(x => Def(x.Id).QuestClass == QuestClass.PutOrchestrator));
        }

        [Fact]
        public void NonStopAttacksAndEquipmentChecksMoveTheirQuests()
        {
            // Two non-stop attacks are applied, and the first assert below shows that together
            // they complete quest_mood.
            Apply(new Command { CommandRegisterQuestNonStopAttack = new CommandRegisterQuestNonStopAttack() });
            Apply(new Command { CommandRegisterQuestNonStopAttack = new CommandRegisterQuestNonStopAttack() });
            // Two card ids count 2 for the collect quest, which is still short of its amount.
            Apply(new Command { CommandCheckCollectEquip = new CommandCheckCollectEquip { CardsId = { "common_head", "rare_head" } } });
            Apply(new Command { CommandCheckQuestUpgradeEquip = new CommandCheckQuestUpgradeEquip() });
            Apply(new Command { CommandCheckQuestMaxUpgradeEquip = new CommandCheckQuestMaxUpgradeEquip() });
            Apply(new Command { CommandCheckActivateEquipBonus = new CommandCheckActivateEquipBonus() });

            // quest_mood completes and pays its revenue at once (AutoRevenue).
            Assert.True(Quest("quest_mood").CompleteRegistred);
            Assert.Equal(100, State.Ingame);
            Assert.Equal(25, State.Experience);
            Assert.Equal(5, State.AchievementPoints);
            Assert.Equal(2, Quest("quest_collect_equip").Completed);
            Assert.False(Quest("quest_collect_equip").CompleteRegistred);
            Assert.Equal(1, Quest("quest_upgrade_equip").Completed);
            Assert.True(Quest("quest_max_upgrade_equip").CompleteRegistred);
            Assert.True(Quest("quest_equip_bonus").CompleteRegistred);
        }

        [Fact]
        public void IncreaseCompleteAndClaimRevenueOnce()
        {
            // Raising the counter by 2 does not register completion by itself. The explicit
            // complete command below does register it, but pays nothing.
            Apply(new Command { CommandIncreaseQuestCompletedNumber = new CommandIncreaseQuestCompletedNumber { QuestId = "quest_upgrade_equip", Delta = 2 } });
            Assert.False(Quest("quest_upgrade_equip").CompleteRegistred);

            Apply(new Command { CommandCompleteQuest = new CommandCompleteQuest { QuestId = "quest_upgrade_equip" } });
            Assert.True(Quest("quest_upgrade_equip").CompleteRegistred);
            Assert.Equal(0, State.Ingame);

            var claim = new Command { CommandGetQuestRevenue = new CommandGetQuestRevenue { QuestId = "quest_upgrade_equip" } };
            // Claiming twice pays only once: 100 soft and 25 experience.
            Apply(claim);
            Apply(claim);

            Assert.True(Quest("quest_upgrade_equip").RevenueUsed);
            Assert.Equal(100, State.Ingame);
            Assert.Equal(25, State.Experience);
        }

        [Fact]
        public void CompletingAnUnfinishedOrUnknownQuestThrows()
        {
            // quest_win_pvp has no progress, so completing it throws; an unknown id throws as
            // well.
            Assert.Throws<Exception>(() => Apply(new Command { CommandCompleteQuest = new CommandCompleteQuest { QuestId = "quest_win_pvp" } }));
            Assert.Throws<Exception>(() => Apply(new Command { CommandCompleteQuest = new CommandCompleteQuest { QuestId = "no_such_quest" } }));
            Assert.False(Quest("quest_win_pvp").CompleteRegistred);
        }

        [Fact]
        public void ClaimedRevenueChainsToAFollowUpQuestThatKeepsTheSurplus()
        {
            // Five PvP wins are more than quest_win_series needs.
            for (var i = 0; i < 5; i++)
                Apply(new Command { CommandPvpProcessResults = new CommandPvpProcessResults { CurrentLevel = "pvp_arena", Result = EloRatingGameResult.Win } });

            var ingame = State.Ingame;

            // The claim pays 40 soft and replaces the quest with its follow-up, which starts with
            // the 5 - 3 = 2 wins left over.
            Apply(new Command { CommandGetQuestRevenue = new CommandGetQuestRevenue { QuestId = "quest_win_series" } });

            Assert.Equal(ingame + 40, State.Ingame);
            Assert.Null(Quest("quest_win_series"));
            var next = Quest("quest_win_series_2");
            Assert.Equal(2, next.Completed);
            // Checked against its own Amount (2), not the claimed quest's (3).
            Assert.True(next.CompleteRegistred);
        }

        [Fact]
        public void RerollDrawsThreeNewContractsReadyToComplete()
        {
            // The reroll leaves three distinct contracts, each stamped four hours before Now, and
            // keeps non-contract quests such as quest_win_pvp.
            Apply(new Command { CommandRerollQuests = new CommandRerollQuests() });

            var contracts = State.QuestState.Where(x => Def(x.Id).QuestClass == QuestClass.PutOrchestrator).ToList();
            Assert.Equal(3, contracts.Count);
            Assert.Equal(3, contracts.Select(x => x.Id).Distinct().Count());
            Assert.All(contracts, x => Assert.Equal((Now - TimeSpan.FromHours(4)).Ticks, x.Timestamp));
            Assert.Contains(State.QuestState, x => x.Id == "quest_win_pvp");
        }

        [Fact]
        public void RerollWithNoOtherQuestsDrawsOnlyContracts()
        {
            // With an empty list, the reroll still ends with three quests, all of them contracts.
            State.QuestState.Clear();
            // This seed makes the first draw the first quest def, which is no contract.
            State.RandomSeed = 22643;

            Apply(new Command { CommandRerollQuests = new CommandRerollQuests() });

            Assert.Equal(3, State.QuestState.Count);
            Assert.All(State.QuestState, x => Assert.Equal(QuestClass.PutOrchestrator, Def(x.Id).QuestClass));
        }

        [Fact]
        public void ClubFriendsAboveTheQuestAmountStillCompleteTheHiddenStyleQuest()
        {
            string unlocked = null;
            Context.QuestModule.OnUnlockedStyle += x => unlocked = x;

            // Zero friends leaves the hidden style quest at 0.
            Apply(new Command { CommandCheckClubFriendsCount = new CommandCheckClubFriendsCount { FriendCount = 0 } });
            Assert.Equal(0, Quest("quest_style_german").Completed);

            // Two friends, more than the quest needs, still complete it: the quest leaves the
            // list, the event reports german, and 2 real are paid.
            Apply(new Command { CommandCheckClubFriendsCount = new CommandCheckClubFriendsCount { FriendCount = 2 } });

            Assert.Null(Quest("quest_style_german"));
            Assert.Equal("german", unlocked);
            Assert.Equal(2, State.Real);
        }

        [Fact]
        public void FriendLevelQuestsCountOnlyWinsAndALossBreaksTheStraight()
        {
            Action<EloRatingGameResult> result = r => Apply(new Command { CommandPvpProcessResults = new CommandPvpProcessResults { CurrentLevel = "facebook_pvp_friend", Result = r } });

            result(EloRatingGameResult.Win);
            // The loss keeps the plain win count at 1 but resets the straight counter to 0.
            result(EloRatingGameResult.Loose);
            Assert.Equal(1, Quest("quest_facebook_friend").Completed);
            Assert.Equal(0, Quest("quest_facebook_friend_straight").Completed);

            // A second win completes the plain quest but not the straight one, which restarted
            // after the loss.
            result(EloRatingGameResult.Win);
            Assert.True(Quest("quest_facebook_friend").CompleteRegistred);
            Assert.False(Quest("quest_facebook_friend_straight").CompleteRegistred);
        }

        [Fact]
        public void CompletedClubMissionCountsForTheClubMissionsQuest()
        {
            // One finished club mission counts 1 toward the club-missions quest.
            Apply(new Command { CommandClubCompleteMission = new CommandClubCompleteMission { MissionId = "mission_1" } });

            Assert.Equal(1, Quest("quest_club_missions").Completed);
        }

        [Fact]
        public void DeleteQuestRemovesIt()
        {
            Apply(new Command { CommandDeleteQuest = new CommandDeleteQuest { QuestId = "quest_win_pvp" } });

            Assert.Null(Quest("quest_win_pvp"));
        }
    }
}
