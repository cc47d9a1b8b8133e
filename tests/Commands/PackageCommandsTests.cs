/*
 * Checks card-package purchases and reward drops by applying commands and inspecting
 * State.OwnedCards, State.Ingame and State.NewCards. Buy and Drop wrap the two commands by id.
 * Type looks a card up in Core.Defs to classify what was dropped. Some tests first edit the shared
 * defs to steer what the random draw can return: one switches off drops for every common card,
 * another adds a second head card.
 */
using System;
using System.Linq;
using DraviBex.SharedLogic.Defs;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// Card packages and reward drops through the dispatcher.
    /// </summary>
    public class PackageCommandsTests : CommandTestBase
    {
        void Buy(string id)
        {
            Apply(new Command { BuyCardsPackage = new BuyCardsPackage { IdPackage = id } });
        }

        void Drop(string setId)
        {
            Apply(new Command { CommandGetRewardCards = new CommandGetRewardCards { setId = setId } });
        }

        ItemCardType Type(string cardId)
        {
            return Core.Defs.ItemCardsById[cardId].Type;
        }

        [Fact]
        public void PackageCostsItsPriceAndGivesItsDrop()
        {
            // With no soft money the purchase throws, and no card is given.
            Assert.Throws<Exception>(() => Buy("pack_basic"));
            Assert.Empty(State.OwnedCards);

            // 150 covers the price of 100 with some left over, so the range below shows that the
            // drop's money was added on top.
            State.Ingame = 150;
            Buy("pack_basic");

            // 150 - 100, then the drop's soft money (10..30) and one item card.
            Assert.InRange(State.Ingame, 60, 80);
            Assert.Single(State.OwnedCards);
        }

        [Fact]
        public void TutorialPackageIsFreeAndGivesEngineHullJacketAndACommonCard()
        {
            Buy("random_tutorial");

            Assert.Equal(0, State.Ingame);
            Assert.Contains(State.OwnedCards, x => x.Id == "LightningJacketBlue");
            Assert.Contains(State.OwnedCards, x => Type(x.Id) == ItemCardType.TowerEngine);
            Assert.Contains(State.OwnedCards, x => Type(x.Id) == ItemCardType.TowerHull);
            // The owned cards hold four copies in total, counted by Quantity rather than by
            // entries.
            Assert.Equal(4, State.OwnedCards.Sum(x => x.Quantity));
        }

        [Fact]
        public void TutorialPackageWithNoDroppableCommonCardGivesOnlyTheJacket()
        {
            // With AllowDrop off for every common def, the assert below shows that the engine and
            // hull drop out as well as the common card.
            foreach (var def in Core.Defs.ItemCards.Where(x => x.Rarity == CardRarity.Common))
                def.AllowDrop = false;

            Buy("random_tutorial");

            Assert.Equal(new[] { "LightningJacketBlue" }, State.OwnedCards.Select(x => x.Id));
        }

        [Fact]
        public void RewardDropGivesMoneyAnItemAndTheCompulsoryCard()
        {
            Drop("drop_first_win");

            Assert.InRange(State.Ingame, 10, 30);
            Assert.Contains(State.OwnedCards, x => x.Id == "LightningJacketBlue");
            Assert.Equal(2, State.OwnedCards.Count);
            // Every dropped card is also listed as new, in the same order as the owned list.
            Assert.Equal(State.OwnedCards.Select(x => x.Id), State.NewCards);
        }

        [Fact]
        public void ItemDropsReachEveryCandidateOfTheFirstFourTypes()
        {
            // A second droppable common head gives the item draw two candidates of the same type,
            // so the loop can show that both are reachable.
            var second = new ItemCardDef { Id = "common_head_b", Type = ItemCardType.Head, Rarity = CardRarity.Common, AllowDrop = true, Energy = 10 };
            Core.Defs.ItemCards.Add(second);
            Core.Defs.ItemCardsById[second.Id] = second;

            // Seeds spaced by 1009 give 200 separate draws, and every drop adds to the same owned
            // list.
            for (var seed = 0; seed < 200; seed++)
            {
                State.RandomSeed = seed * 1009;
                Drop("drop_tower_round");
            }

            Assert.Contains(State.OwnedCards, x => x.Id == "common_head");
            Assert.Contains(State.OwnedCards, x => x.Id == "common_head_b");
            // Over all the draws, exactly four card types appear and the banner type never does.
            Assert.Equal(4, State.OwnedCards.Select(x => Type(x.Id)).Distinct().Count());
            Assert.DoesNotContain(State.OwnedCards, x => Type(x.Id) == ItemCardType.BannerCard);
        }
    }
}
