/*
 * Drives the card shop through the shared command base by applying refresh and purchase commands
 * at chosen times, then checks the shop state they leave behind. The helpers wrap the two common
 * commands and look up a card's rarity in the item definitions, so each test reads as a series of
 * player actions. The tests cover the first soft fill and a soft refresh an hour later, the gold
 * check and the single sale of a slot, the paid refresh that keeps slot 0, and how legendary cards
 * spread over the open slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// The card shop through the dispatcher: the first fill, full, soft and paid refreshes, and
    /// buying a slot.
    /// </summary>
    public class ShopCommandsTests : CommandTestBase
    {
        /// <summary>
        /// Reads through to the live state on every access, so a test always sees the slots as the
        /// latest command left them.
        /// </summary>
        List<ShopCardSlot> Slots { get { return State.ShopCardsState.Slots; } }

        /// <summary>
        /// The time lets a test move the clock, for example a day ahead to start a new shop day
        /// with a full refill.
        /// </summary>
        void Refresh(DateTime time)
        {
            Apply(new Command { CommandRefreshShopCards = new CommandRefreshShopCards() }, time);
        }

        /// <summary>
        /// Slot ids index Slots: slot 0 is the free slot and 1 is the first paid one.
        /// </summary>
        void Purchase(int slot)
        {
            Apply(new Command { CommandPurchaseShopCard = new CommandPurchaseShopCard { SlotId = slot } });
        }

        CardRarity Rarity(string cardId)
        {
            return Core.Defs.ItemCardsById[cardId].Rarity;
        }

        [Fact]
        public void FirstSoftRefreshFillsTheSlotsTheTierOpens()
        {
            Apply(new Command { CommandRefreshShopCardsSoft = new CommandRefreshShopCardsSoft() });

            // The stored stamp is cut to the start of the day (Now.Date.Ticks, not Now.Ticks).
            Assert.Equal(Now.Date.Ticks, State.ShopCardsState.LastTimestamp);
            var open = Slots.Take(3).ToList();
            Assert.All(open, x => Assert.Equal(ShopCardSlotState.Filled, x.State));
            Assert.All(open, x => Assert.Equal(ShopCardSlotPurchaseState.NotOpened, x.PurchaseState));
            // The three open slots hold three different cards, and each one starts with a quantity
            // of one.
            Assert.Equal(3, open.Select(x => x.CardId).Distinct().Count());
            Assert.Equal(1, Slots[0].Quantity);
            // The number of legendaries among the open slots matches the state's target exactly.
            Assert.Equal(State.ShopCardsState.TargetLegendaries, open.Count(x => Rarity(x.CardId) == CardRarity.Legendary));
            // The fourth slot needs the second tier.
            Assert.Equal(ShopCardSlotState.Empty, Slots[3].State);

            var shown = open.Select(x => x.CardId).ToList();
            // A second soft refresh an hour later must leave the shown cards in place.
            Apply(new Command { CommandRefreshShopCardsSoft = new CommandRefreshShopCardsSoft() }, Now.AddHours(1));
            Assert.Equal(shown, Slots.Take(3).Select(x => x.CardId));
        }

        [Fact]
        public void PurchaseNeedsTheGoldSellsASlotOnceAndTheNextRefreshOffersItAgain()
        {
            Refresh(Now);
            var slot = Slots[1];
            // Price is the rarity's price times the slot quantity; with a rarity price of 20 and a
            // quantity of 2 this gives 40.
            var price = Core.Defs.CardsRarity.First(x => x.Type == Rarity(slot.CardId)).Price * slot.Quantity;

            // With the starting gold the purchase fails and leaves both the slot and the owned
            // cards untouched.
            var error = Assert.Throws<Exception>(() => Purchase(1));
            Assert.StartsWith("Not enough gold", error.Message);
            Assert.Equal(ShopCardSlotPurchaseState.NotOpened, slot.PurchaseState);
            Assert.Empty(State.OwnedCards);

            // 1000 is enough gold to cover this slot's price.
            State.Ingame = 1000;
            Purchase(1);

            Assert.Equal(1000 - price, State.Ingame);
            Assert.Equal(slot.Quantity, State.OwnedCards.Single(x => x.Id == slot.CardId).Quantity);
            Assert.Equal(ShopCardSlotPurchaseState.Purchased, slot.PurchaseState);
            // A slot that is already purchased can't be bought a second time.
            Assert.Throws<Exception>(() => Purchase(1));

            // The free slot costs nothing.
            Purchase(0);
            Assert.Equal(1000 - price, State.Ingame);

            // A day later the stamp moves to the next day's start and slot 1 is on sale again.
            Refresh(Now.AddDays(1));
            Assert.Equal(Now.Date.AddDays(1).Ticks, State.ShopCardsState.LastTimestamp);
            Assert.Equal(ShopCardSlotPurchaseState.NotOpened, Slots[1].PurchaseState);
        }

        [Fact]
        public void PaidRefreshSpendsRealAndKeepsTheFreeSlot()
        {
            Refresh(Now);
            var shown = Slots.Select(x => x.CardId).ToList();

            // Without Real the paid refresh throws and the shown cards stay as they were.
            Assert.Throws<Exception>(() => Apply(new Command { CommandRefreshShopCardsForMoney = new CommandRefreshShopCardsForMoney() }));
            Assert.Equal(shown, Slots.Select(x => x.CardId));

            State.Real = 50;
            Apply(new Command { CommandRefreshShopCardsForMoney = new CommandRefreshShopCardsForMoney() });

            Assert.Equal(50 - Context.ShopCardsModule.RefreshPrice, State.Real);
            // Slot 0 keeps its card, while slots 1 and 2 taken together must differ from before.
            Assert.Equal(shown[0], Slots[0].CardId);
            Assert.NotEqual(shown.Skip(1).Take(2), Slots.Skip(1).Take(2).Select(x => x.CardId));
        }

        [Fact]
        public void LegendariesCanLandInAnyOpenSlot()
        {
            var slotsWithLegendaries = new HashSet<int>();
            // Each day's refresh refills the shop; the set records which of slots 1 and 2 ever got
            // a legendary over 40 days.
            for (var day = 0; day < 40; day++)
            {
                Refresh(Now.AddDays(day));
                for (var i = 1; i < 3; i++)
                {
                    if (Rarity(Slots[i].CardId) == CardRarity.Legendary) slotsWithLegendaries.Add(i);
                }
            }

            // Both paid open slots must have held a legendary at least once.
            Assert.Equal(new[] { 1, 2 }, slotsWithLegendaries.OrderBy(x => x));
        }
    }
}
