/*
 * Sends card commands through the dispatcher of a fresh player and checks owned, equipped and new
 * cards and the slot flags, then the effects and opponent ratings that the card modules compute
 * from equipped cards. Every helper wraps a bare ItemCardState, built by Card from an id and a
 * quantity, in one command. The equipped list starts with five default cards, one per type, and
 * equipping replaces the card of the same type, so it stays at five.
 */
using System.Collections.Generic;
using System.Linq;
using DraviBex.SharedLogic.Entity;
using DraviBex.SharedLogic.Modules;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// Item cards through the dispatcher: getting, equipping (with and without owning), slot and
    /// new-card marks; then the effects of the equipped cards and the power comparison.
    /// </summary>
    public class CardCommandsTests : CommandTestBase
    {
        static ItemCardState Card(string id, int quantity = 1)
        {
            return new ItemCardState { Id = id, Quantity = quantity };
        }

        void Get(string id, int quantity = 1)
        {
            Apply(new Command { CommandGetNewCard = new CommandGetNewCard { itemCardState = Card(id, quantity) } });
        }

        void Equip(string id, int quantity = 1)
        {
            Apply(new Command { CommandEquipCard = new CommandEquipCard { itemCardState = Card(id, quantity) } });
        }

        void EquipWithoutOwning(string id)
        {
            Apply(new Command { CommandEquipCardWithoutOwning = new CommandEquipCardWithoutOwning { itemCardState = Card(id) } });
        }

        void SetSlot(ItemCardType type, bool isNew)
        {
            Apply(new Command { CommandChangeSlotState = new CommandChangeSlotState { SlotState = new SlotState { Type = type, IsNew = isNew } } });
        }

        bool SlotIsNew(ItemCardType type)
        {
            return State.SlotStates.Single(x => x.Type == type).IsNew;
        }

        [Fact]
        public void NewCardIsOwnedMarkedNewAndFlagsItsSlot()
        {
            Get("rare_head", 2);

            Assert.Equal(2, State.OwnedCards.Single(x => x.Id == "rare_head").Quantity);
            Assert.Equal(new[] { "rare_head" }, State.NewCards);
            Assert.True(SlotIsNew(ItemCardType.Head));
            // Only the slot of the card's own type is flagged.
            Assert.False(SlotIsNew(ItemCardType.BannerCard));

            Get("rare_head", 3);

            // Quantities add up: 2 + 3 = 5, while the id stays once in NewCards.
            Assert.Equal(5, State.OwnedCards.Single(x => x.Id == "rare_head").Quantity);
            Assert.Single(State.NewCards);
        }

        [Fact]
        public void ANewCardWeakerThanTheOwnedEquippedOneLeavesTheSlotUnflagged()
        {
            Get("legendary_head");
            Equip("legendary_head");
            // Clears the flag the legendary card raised, so the next check shows only what
            // common_head does.
            SetSlot(ItemCardType.Head, false);

            Get("common_head");
            // common_head is weaker than the equipped legendary head, so the slot stays unflagged.
            Assert.False(SlotIsNew(ItemCardType.Head));

            Equip("common_head");
            Get("rare_head");
            // With common_head equipped instead, rare_head is not the weaker card and flags the
            // slot.
            Assert.True(SlotIsNew(ItemCardType.Head));
        }

        [Fact]
        public void EquipNeedsTheCardOwnedReplacesItsTypeAndClearsTheNewMark()
        {
            Equip("rare_head");
            // Not owned yet, so slot 0 keeps the default head.
            Assert.Equal("default_head", State.EquippedCards[0].Id);

            Get("rare_head", 2);
            Equip("rare_head", 2);

            Assert.Equal("rare_head", State.EquippedCards[0].Id);
            // Five still: the rare head took the default head's place.
            Assert.Equal(5, State.EquippedCards.Count);
            // Equipping clears the card's new mark.
            Assert.Empty(State.NewCards);
        }

        [Fact]
        public void EquipWithoutOwningReplacesTheSlotOfItsType()
        {
            EquipWithoutOwning("legendary_bannercard");
            // The second equip of the same card leaves one copy, not two.
            EquipWithoutOwning("legendary_bannercard");

            Assert.Equal(5, State.EquippedCards.Count);
            Assert.Single(State.EquippedCards, x => x.Id == "legendary_bannercard");
            Assert.DoesNotContain(State.EquippedCards, x => x.Id == "default_bannercard");
            // Equipping without owning adds nothing to the owned cards.
            Assert.Empty(State.OwnedCards);
        }

        [Fact]
        public void SlotStateAndTheNewMarkAreSetByTheirCommands()
        {
            Get("common_towerhull");
            SetSlot(ItemCardType.TowerHull, false);
            // The new mark is cleared by id, apart from the slot flag that SetSlot cleared.
            Apply(new Command { CommandSetCardAsNotNew = new CommandSetCardAsNotNew { Id = "common_towerhull" } });

            Assert.False(SlotIsNew(ItemCardType.TowerHull));
            Assert.Empty(State.NewCards);

            SetSlot(ItemCardType.UltimateCharge, true);
            // The slot command sets the flag as well as clears it.
            Assert.True(SlotIsNew(ItemCardType.UltimateCharge));
        }

        [Fact]
        public void EffectsSumTheLevelledStatsAndSeeACompletedSet()
        {
            foreach (var id in new[] { "common_head", "common_ultimatecharge", "common_towerengine", "common_towerhull", "common_bannercard" })
            {
                Get(id);
                Equip(id);
            }

            var effects = Context.ItemCardModule.CardEffects;
            // Five equipped common cards, one of each type, sum to 150 power and 50 attack and
            // complete the set.
            Assert.Equal(150f, effects.Power);
            Assert.Equal(50f, effects.Attack);
            Assert.True(effects.IsSetCompleted);
            Assert.Equal(5, effects.SetItemsIds.Count);

            // 6 copies: 2 reach level 2, 4 more level 3, whose coefficient is 1.5.
            Get("common_head", 5);
            var level = Context.CardEffectsModule.GetLevelOfCard(State.OwnedCards.Single(x => x.Id == "common_head"));
            Assert.Equal(3, level.Level);
            Assert.Equal(0, level.Quantity);
            // 165 = 150 - P + 1.5 x P gives P = 30: the head's level-1 share of the 150.
            Assert.Equal(165f, Context.ItemCardModule.CardEffects.Power);

            EquipWithoutOwning("legendary_bannercard");
            effects = Context.ItemCardModule.CardEffects;
            // 255 - 165 = 90 more power from the legendary banner card, which also breaks the
            // common set.
            Assert.Equal(255f, effects.Power);
            Assert.Equal(1, effects.LegendaryCardsCount);
            Assert.False(effects.IsSetCompleted);

            // Without a school nothing of the earlier container carries over.
            Context.CardEffectsModule.CardsEffectsFactory.GetContainer(State.EquippedCards, StyleSchoolType.Master);
            effects = Context.CardEffectsModule.CardsEffectsFactory.GetContainer(State.EquippedCards, StyleSchoolType.Default);
            Assert.Equal(0, effects.LegendaryCardsCount);
            Assert.Null(effects.SchoolBonuses);
        }

        [Fact]
        public void PowerGapAgainstThePlayerRatesTheOpponent()
        {
            var cases = new Dictionary<SportsmanRelevantDifficult, List<ItemCardState>>
            {
                { SportsmanRelevantDifficult.Easy, new List<ItemCardState> { Card("rare_head") } },
                { SportsmanRelevantDifficult.Normal, new List<ItemCardState> { Card("common_head"), Card("rare_ultimatecharge") } },
                { SportsmanRelevantDifficult.Hard, new List<ItemCardState> { Card("rare_head"), Card("common_ultimatecharge"), Card("default_towerengine") } },
                { SportsmanRelevantDifficult.VeryHard, new List<ItemCardState> { Card("common_head", 3), Card("rare_ultimatecharge"), Card("default_towerengine") } },
                { SportsmanRelevantDifficult.CrazyHard, new List<ItemCardState> { Card("legendary_head") } },
            };

            // The player's five default cards make 75 power against thresholds 10, 20, 30, 40.
            foreach (var item in cases)
            {
                // Both sides use the Master school and pass no extra effects, so only the card
                // lists are compared.
                Assert.Equal(item.Key, Context.SportsmansPowerCompareModule.CompareSportsman(
                    State.EquippedCards, StyleSchoolType.Master, null, item.Value, StyleSchoolType.Master, null));
            }

            // Without a school the ready-made effects count instead of the cards.
            Assert.Equal(SportsmanRelevantDifficult.Normal, Context.SportsmansPowerCompareModule.CompareSportsman(
                State.EquippedCards, StyleSchoolType.Master, null,
                new List<ItemCardState> { Card("legendary_head") }, StyleSchoolType.Default, new AdditionEffects { Power = 90 }));
        }
    }
}
