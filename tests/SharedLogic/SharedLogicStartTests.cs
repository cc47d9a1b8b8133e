/*
 * Loads the definitions data file shipped with the tests and checks the starting state that
 * DefaultState builds from it for a new player. It also checks that SharedLogicCore starts with
 * all its modules and the settings of that file. Each test loads its own Definitions, so an added
 * quest, cleared club missions or a removed setting stays within that test. The failure tests
 * check that the state builder refuses missing club missions and that the core names a missing
 * setting key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DraviBex.SharedLogic;
using DraviBex.SharedLogic.Defs;
using Newtonsoft.Json;
using S;
using Xunit;

namespace Tests.SharedLogic
{
    /// <summary>
    /// A new player and the start of the rules, from the shipped definitions data file.
    /// </summary>
    public class SharedLogicStartTests
    {
        /// <summary>
        /// Reads data/definitions.json from the test output directory and deserializes it.
        /// PopulateOptimizedCollections is called before returning, so each test gets definitions
        /// it can pass straight to the state builder and the core.
        /// </summary>
        static Definitions LoadDefinitions()
        {
            var defs = JsonConvert.DeserializeObject<Definitions>(
                File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "definitions.json")));
            defs.PopulateOptimizedCollections();
            return defs;
        }

        [Fact]
        public void NewPlayerGetsTheStartingStateOfTheDataFile()
        {
            var defs = LoadDefinitions();

            var state = DefaultState.CreateDefaultState(defs, 42);

            Assert.Equal(42, state.UserId);
            // Every style of the data file is expected in the state, in the same order.
            Assert.Equal(defs.Styles.Select(x => x.Id), state.StateStyles.Select(x => x.Id));
            Assert.Equal(ItemStyleState.Selected, state.StateStyles.Single(x => x.Id == "classic").StateStyle);
            foreach (var school in new[] { StyleSchoolType.Master, StyleSchoolType.Light, StyleSchoolType.Heavy })
            {
                // Exactly one style per school, Master, Light and Heavy, is expected to be
                // equipped.
                Assert.Single(state.StateStyles, x => x.SchoolType == school && x.StateStyle == ItemStyleState.Equiped);
            }
            Assert.Equal(defs.Styles[0].Id, state.CurrentStyleId);

            // Only the levels of the first tier listed in LevelTiers are expected in a new state,
            // in data-file order; of these, only test1 is active.
            var firstTier = defs.LevelDefs.Where(x => x.Tier == defs.LevelTiers[0].Tier).Select(x => x.Id);
            Assert.Equal(firstTier, state.Levels.Select(x => x.Id));
            Assert.Equal(EventState.Active, state.Levels.Single(x => x.Id == "test1").EventState);
            Assert.All(state.Levels.Where(x => x.Id != "test1"), x => Assert.Equal(EventState.Disabled, x.EventState));

            // Only quests flagged AddToDefaultState and item cards flagged IsDefault are expected,
            // in data-file order, and there is one shop slot state per card shop slot definition.
            Assert.Equal(defs.Quests.Where(x => x.AddToDefaultState).Select(x => x.Id), state.QuestState.Select(x => x.Id));
            Assert.Equal(defs.ItemCards.Where(x => x.IsDefault).Select(x => x.Id), state.EquippedCards.Select(x => x.Id));
            Assert.Equal(defs.CardShopSlots.Count, state.ShopCardsState.Slots.Count);

            Assert.Equal(MkTowerMode.Hard, state.MkTowerStates.ModeActive);
            // There is one tower state per MkTowerMode value. Only Hard, which is also the active
            // mode, is unlocked, and each tower state holds the steps of its own mode.
            Assert.Equal(Enum.GetValues(typeof(MkTowerMode)).Length, state.MkTowerStates.TowerModes.Count);
            foreach (var mode in state.MkTowerStates.TowerModes)
            {
                Assert.Equal(mode.MkTowerMode == MkTowerMode.Hard, mode.UnlockedMode);
                Assert.Equal(defs.TowerSteps.Where(x => x.TowerMode == mode.MkTowerMode).Select(x => x.Id), mode.Steps.Select(x => x.StepId));
            }
            Assert.Equal(0, state.MkEnergy.Amount);
            Assert.Equal(400, state.TournamentRating.Rating);
        }

        [Fact]
        public void NewPlayerKeepsOneTutorialQuestPerType()
        {
            var defs = LoadDefinitions();
            var first = defs.Quests.First(x => x.QuestClass == QuestClass.Tutorial && x.AddToDefaultState);
            // A second tutorial quest with the same QuestType and AddToDefaultState set is added
            // after the first; only the first is expected in the state.
            defs.Quests.Add(new QuestDef { Id = "second_tutorial", QuestClass = QuestClass.Tutorial, QuestType = first.QuestType, AddToDefaultState = true });

            var state = DefaultState.CreateDefaultState(defs, 1);

            Assert.Contains(state.QuestState, x => x.Id == first.Id);
            Assert.DoesNotContain(state.QuestState, x => x.Id == "second_tutorial");
        }

        [Fact]
        public void NewPlayerNeedsAMissionForEveryOpenClubSlot()
        {
            var defs = LoadDefinitions();
            defs.ClubMission.Clear();

            // With no club missions, CreateDefaultState is expected to throw a plain Exception
            // with exactly this message.
            var e = Assert.Throws<Exception>(() => DefaultState.CreateDefaultState(defs, 1));
            Assert.Equal("Not enough club missions for start", e.Message);
        }

        [Fact]
        public void RulesStartWithEveryModuleAndTheSettingsOfTheDataFile()
        {
            var defs = LoadDefinitions();

            var core = new SharedLogicCore(DefaultState.CreateDefaultState(defs, 1), defs);

            // Every property of SharedLogicContext is read by reflection, so a module added to the
            // context is covered without changing this test.
            Assert.All(typeof(SharedLogicContext).GetProperties(), p => Assert.NotNull(p.GetValue(core.Context)));
            var settings = defs.SettingsDictionary;
            Assert.Equal(int.Parse(settings["contests_in_tower_level"]), core.ConstantSettings.ContestsInTowerLevel);
            // The setting text is parsed with the invariant culture, so a decimal point reads the
            // same under any machine locale.
            Assert.Equal(float.Parse(settings["mastery_coef"], System.Globalization.CultureInfo.InvariantCulture), core.ConstantSettings.MasteryCoef);
            Assert.Equal(settings["focus_tutorial_level_id"], core.ConstantSettings.FocusTutorialLevelId);
            Assert.Equal(int.Parse(settings["shop_cards_refresh_cost"]), core.Context.ShopCardsModule.RefreshPrice);
            // A fresh player starts on campaign tier 1 at experience level 1.
            Assert.Equal(1, core.Context.CampaignModule.GetCurrentTier());
            Assert.Equal(1, core.Context.ExperienceModule.Level);
        }

        [Fact]
        public void RulesDoNotStartWithoutASettingAndNameIt()
        {
            var defs = LoadDefinitions();
            var state = DefaultState.CreateDefaultState(defs, 1);
            // The setting is removed only after the state is built, so the failure must come from
            // the SharedLogicCore constructor.
            defs.SettingsDictionary.Remove("one_tocken_refill_seconds");

            var e = Assert.Throws<KeyNotFoundException>(() => new SharedLogicCore(state, defs));
            // The exception message must name the missing key.
            Assert.Contains("one_tocken_refill_seconds", e.Message);
        }
    }
}
