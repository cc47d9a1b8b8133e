/*
 * Runs a card shop whose slots are filled from drop lists split by rarity, using the shared seeded
 * random sequence, and sells those slots for in-game gold. A full refresh empties the slots
 * unlocked at the current campaign tier, rolls target legendary and rare counts and stores the
 * day, then hands off to the soft refresh. The soft refresh fills the empty slots and keeps card
 * ids unique across the shop. The shop is due for refresh once the time passes the midnight after
 * the stored day. A purchase checks gold, slot tier and purchase state before spending, then
 * grants the card and notifies listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fencing;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Entity;
using DraviBex.SharedLogic.Modules;
using S;

namespace DraviBex.SharedLogic.Modules {

    public class ShopCardsModule {
        /// <summary>
        /// RandomInt(0, 101) yields 0 to 100, and values up to 20 give a rare card, so 21 of the
        /// 101 outcomes are rare.
        /// </summary>
        public const int RareFreeSlotChance = 20;
        public const int Day = 1;
        readonly SharedLogicCore _sharedLogicCore;
        ShopCardsState ShopCardState => _sharedLogicCore.State.ShopCardsState; 
        public int RefreshPrice { get; private set; }

        List<ShopCardDropDef> _commonDrops;
        List<ShopCardDropDef> _rareDrops;
        List<ShopCardDropDef> _legendaryDrops;

        public DateTime TargetDateTime
        {
            get
            {
                // Truncating the stored ticks to midnight and adding Day gives the next midnight;
                // a refresh stored for the 5th yields 00:00 on the 6th.
                var viewtime = new DateTime(LastUpdateTimestamp);
                viewtime = new DateTime(viewtime.Year, viewtime.Month, viewtime.Day, 0, 0, 0);
                return viewtime.AddDays(Day);

              
            }
        }
        public long LastUpdateTimestamp
        {
            get
            {
                return ShopCardState.LastTimestamp;
            }
        }
        public List<CardShopSlotDef> SlotDefs
        {
            get
            {
                return _sharedLogicCore.Defs.CardShopSlots;
            }
        }
        public List<ShopCardSlot> ShopSlots {
            get {
                return ShopCardState.Slots;
            }
        }
        
        public bool IsRefreshTime(DateTime dateTime) {
            // True only once dateTime is strictly later than TargetDateTime; at that exact moment
            // the difference is zero and this returns false.
            return TargetDateTime.Subtract(dateTime) < TimeSpan.Zero;
        }
        
        /// <summary>
        /// новые карты появились, но магазин не открыли
        /// </summary>
        public bool IsNewCards(DateTime dateTime)
        {
            // Also true when the state flag is set, even before the refresh time arrives.
            return IsRefreshTime(dateTime) || _sharedLogicCore.State.IsNewCardsInShop;
        }

        /// <summary>
        /// Starts as an empty delegate so PurchaseCard can call Invoke without a null check when
        /// nobody has subscribed.
        /// </summary>
        public Action<List<Card>> OnCardsPurchased = delegate(List<Card> cards) { };
        public ShopCardsModule(SharedLogicCore sharedLogicCore) {
            _sharedLogicCore = sharedLogicCore;
            // Each drop's card is looked up by id to read its rarity; a drop whose rarity is none
            // of the three goes into no list.
            _commonDrops = _sharedLogicCore.Defs.ShopCardDrops.Where(x =>
                       _sharedLogicCore.Defs.ItemCardsById[x.CardId].Rarity == CardRarity.Common).ToList();
            _rareDrops = _sharedLogicCore.Defs.ShopCardDrops.Where(x =>
                _sharedLogicCore.Defs.ItemCardsById[x.CardId].Rarity == CardRarity.Rare).ToList();
            _legendaryDrops = _sharedLogicCore.Defs.ShopCardDrops.Where(x =>
                _sharedLogicCore.Defs.ItemCardsById[x.CardId].Rarity == CardRarity.Legendary).ToList();
            // The refresh price is read from settings as text and parsed once; a non-numeric value
            // makes int.Parse throw here.
            RefreshPrice = int.Parse(_sharedLogicCore.Defs.SettingsDictionary["shop_cards_refresh_cost"]);
        }

        public void RefreshShopFull(long timestamp, bool isRefreshUsingHard = false) {
            var currentTier = _sharedLogicCore.Context.CampaignModule.GetCurrentTier();
            // Holds the highest emptied slot index, whose definition supplies the rarity ranges
            // below; it stays 0 if nothing was emptied.
            int lastEmptiedIndex = 0;
            for (int i = 0; i < ShopCardState.Slots.Count; i++) {
                if (IsSlotAvailable(i, currentTier)) {
                    // A paid refresh leaves free slots and their current cards untouched.
                    if (SlotDefs[i].IsFreeSlot && isRefreshUsingHard) {
                        continue;
                    }
                    ShopCardState.Slots[i].State = ShopCardSlotState.Empty;
                     lastEmptiedIndex = i;
                }
            }

            // RandomInt excludes its upper bound, so MinLegendary 1 and MaxLegendary 3 give a
            // target of 1 or 2.
            var legendaries = _sharedLogicCore.Context.Random.RandomInt(SlotDefs[lastEmptiedIndex].MinLegendary,
                SlotDefs[lastEmptiedIndex].MaxLegendary);
            var rares = _sharedLogicCore.Context.Random.RandomInt(SlotDefs[lastEmptiedIndex].MinRare,
                SlotDefs[lastEmptiedIndex].MaxRare);
            ShopCardState.TargetLegendaries = legendaries;
            ShopCardState.TargetRares = rares;

            // The timestamp is stored as midnight, which TargetDateTime relies on; storing it
            // before the soft refresh also keeps that call from seeing a zero timestamp and coming
            // back here.
            var viewtime = new DateTime(timestamp);
            viewtime = new DateTime(viewtime.Year, viewtime.Month, viewtime.Day, 0, 0, 0);
            ShopCardState.LastTimestamp = viewtime.Ticks;
            RefreshShopSoft(timestamp, isRefreshUsingHard);
        }

        public bool IsSlotAvailable(int slotIndex, int? currentTier = null) {
            if (currentTier == null) {
                currentTier = _sharedLogicCore.Context.CampaignModule.GetCurrentTier();
            }
            // Callers that loop over slots pass the tier so the campaign module is queried once
            // rather than once per slot.
            return _sharedLogicCore.Defs.CardShopSlotsByIndex[slotIndex].RequiredTier <= currentTier;
        }
        /// <summary>
        /// вызывается при входе в магазин, тик по времени
        /// </summary>
        public void RefreshShopSoft(long timestamp, bool isRefreshUsingHard = false) {
            // A zero timestamp means the shop was never filled, so a full refresh runs instead and
            // then calls back into this method.
            if (LastUpdateTimestamp == 0) {
                RefreshShopFull(timestamp);
                return;
            }
            // Ids in every slot, including locked and unchanged ones, are excluded from new draws
            // so no card appears twice.
            var existsIds = new HashSet<String>();
            foreach (var slot in ShopCardState.Slots) {
                if (!String.IsNullOrEmpty(slot.CardId)) {
                    existsIds.Add(slot.CardId);
                }
            }
            int legendaries = 0;
            int rares = 0;


            var currentTier = _sharedLogicCore.Context.CampaignModule.GetCurrentTier();
            
            var common = new List<CardSlotItem>();
            
            for (int i = 0; i < ShopCardState.Slots.Count; i++) {
                if (IsSlotAvailable(i, currentTier)) {
                    // Filled slots keep their card and count toward the rarity targets, so only
                    // the shortfall is generated.
                    if (ShopCardState.Slots[i].State == ShopCardSlotState.Filled) {
                        // слот уже открыт
                        var cardDef = _sharedLogicCore.Defs.ItemCardsById[ShopCardState.Slots[i].CardId];
                        switch (cardDef.Rarity) {
                            case CardRarity.Legendary:
                            legendaries++;
                            break;
                            case CardRarity.Rare:
                            rares++;
                            break;
                        }
                        continue;
                    }
                    // An empty free slot gets one copy of a common or rare card at once, and a
                    // rare one lowers the rares still needed; a paid refresh skips these slots.
                    if (SlotDefs[i].IsFreeSlot) {
                        if (isRefreshUsingHard) {
                            continue;
                        }
                      
                        var rarity = _sharedLogicCore.Context.Random.RandomInt(0, 101) <= RareFreeSlotChance ? CardRarity.Rare : CardRarity.Common;
                        var cardSlotState = GenerateItemCardState(rarity, existsIds, true);
                        existsIds.Add(cardSlotState.Id);
                        var cardSlotItem = new CardSlotItem(){ItemCardState = cardSlotState, SlotIndex = i};
                        SetCardSlot(cardSlotItem); 
                        if (rarity == CardRarity.Rare) {
                            rares++;
                        }
                        continue;
                        
                    }
                    // Empty paid slots are only collected here and get their cards once the counts
                    // are settled.
                    common.Add(new CardSlotItem(){SlotIndex = i});
                    
                }
            }
            // Counts are capped to fit the empty paid slots: with 5 slots, 1 target legendary and
            // 6 target rares, this gives 1 legendary, min(6, 4) = 4 rares and 0 commons.
            var legendariesToAdd = Math.Max(0, ShopCardState.TargetLegendaries - legendaries);
            if (legendariesToAdd > common.Count) {
                legendariesToAdd = common.Count;
            }
            
            var raresToAdd = Math.Max(0, ShopCardState.TargetRares - rares);
            if (raresToAdd >= common.Count - legendariesToAdd) {
                raresToAdd = common.Count - legendariesToAdd;
            }
            var commonToAdd = common.Count - legendariesToAdd - raresToAdd;

            // Shuffled before assignment so legendaries and rares don't always take the lowest slot
            // indexes.
            _sharedLogicCore.Context.Random.Shuffle(common);
            // Each call fills consecutive entries starting at index and returns where it stopped:
            // legendaries first, then rares, then commons, covering every collected slot.
            var index = 0;
            index = GenerateByRarityAndCount(index, common, legendariesToAdd, CardRarity.Legendary, existsIds);
            index = GenerateByRarityAndCount(index, common, raresToAdd, CardRarity.Rare, existsIds);
            index = GenerateByRarityAndCount(index, common, commonToAdd, CardRarity.Common, existsIds);
            
            foreach (var cardSlotItem in common) {
                SetCardSlot(cardSlotItem); 
            }


        }

        private int GenerateByRarityAndCount(int baseIndex, List<CardSlotItem> slots, int cardsToAdd,
            CardRarity rarity, HashSet<string> cards) {
            // Each generated id joins the set so later draws in the same refresh skip it.
            for (int i = 0; i < cardsToAdd; i++) {
                var cardState = GenerateItemCardState(rarity, cards);
                slots[baseIndex].ItemCardState = cardState;
                cards.Add(cardState.Id);
                baseIndex++;
            }
            return baseIndex;
        }
        private ItemCardState GenerateItemCardState(CardRarity rarity, HashSet<String> droppedCards, bool isFree = false) {
            List<ShopCardDropDef> drops;
            switch (rarity) {
                case CardRarity.Common:
                    drops = _commonDrops;
                    break;
                case CardRarity.Rare:
                    drops = _rareDrops;
                    break;
                case CardRarity.Legendary:
                    drops = _legendaryDrops;
                    break;
                default:
                    throw new Exception($" {rarity}");
            }

             
            // If every drop of this rarity is already in the shop, this list is empty and the
            // indexing below throws.
            var availableIds = drops.Where(x => !droppedCards.Contains(x.CardId)).ToList();
            
            
            // RandomInt(0, Count) yields 0 to Count - 1, so each remaining drop has an equal
            // chance.
            var dropdef = availableIds[_sharedLogicCore.Context.Random.RandomInt(0, availableIds.Count)];
            // Adding 1 makes MaxQuanity reachable; the quantity is drawn even for free slots, so
            // the random sequence advances the same way either way.
            var quanity = _sharedLogicCore.Context.Random.RandomInt(dropdef.MinQuantity, dropdef.MaxQuanity + 1);
            return new ItemCardState() {
                Id = dropdef.CardId,
                Quantity = isFree ? 1 : quanity
            };
        }

        void SetCardSlot(CardSlotItem cardSlotItem) {
            var shopCardSlot = ShopCardState.Slots[cardSlotItem.SlotIndex];
            // NotOpened is the state PurchaseCard requires before it sells the slot.
            shopCardSlot.PurchaseState = ShopCardSlotPurchaseState.NotOpened;
            shopCardSlot.CardId = cardSlotItem.ItemCardState.Id;
            shopCardSlot.Quantity = cardSlotItem.ItemCardState.Quantity;
            shopCardSlot.State = ShopCardSlotState.Filled;
        }
        
        public void RefreshCardsForMoney(long timestamp) {
            // Real currency is spent before the refresh, and the hard flag keeps the free slots as
            // they are.
            _sharedLogicCore.Context.MoneyModule.SpendReal(RefreshPrice);
             RefreshShopFull(timestamp, isRefreshUsingHard: true);
        }

        public int GetSlotItemPrice(int slotId) {
            // Free slots cost nothing; otherwise the price is the rarity's unit price times the
            // quantity, so 50 per card and quantity 3 gives 150. First throws if no rarity entry
            // matches.
            if (SlotDefs[slotId].IsFreeSlot) {
                return 0;
            }
            var cardDef = _sharedLogicCore.Defs.ItemCardsById[ShopSlots[slotId].CardId];
            var price = _sharedLogicCore.Defs.CardsRarity.First(x => x.Type == cardDef.Rarity).Price;
            return price * ShopSlots[slotId].Quantity;
        }

        public void PurchaseCard(int slotId) {
            // Every check runs before any money is spent, so a thrown exception leaves gold and
            // the slot unchanged.
            var price = GetSlotItemPrice(slotId);
            if (_sharedLogicCore.Context.MoneyModule.Ingame < price) {
                throw new Exception($"Not enough gold {_sharedLogicCore.Context.MoneyModule.Ingame} {price}");
            }

            var shopCardSlot = ShopCardState.Slots[slotId];
            if (!IsSlotAvailable(slotId)) {
                throw new Exception($"Slot is not available {slotId}");
            }
            if (shopCardSlot.PurchaseState != ShopCardSlotPurchaseState.NotOpened) {
                throw new Exception($"Card is not available {slotId} {shopCardSlot.PurchaseState}");
            }
            _sharedLogicCore.Context.MoneyModule.SpendIngame(price);
             _sharedLogicCore.Context.ItemCardModule.GetNewCard(shopCardSlot.CardId, shopCardSlot.Quantity);
            // Once marked Purchased, the slot fails the state check above until a refill sets it
            // back to NotOpened.
            shopCardSlot.PurchaseState = ShopCardSlotPurchaseState.Purchased;
            
            var list = new List<Card>();
            // Listeners receive a one-element list with the card and quantity just granted.
            list.Add(new Card(_sharedLogicCore, shopCardSlot.CardId, shopCardSlot.Quantity));
            OnCardsPurchased.Invoke(list);
        }
    }
}
