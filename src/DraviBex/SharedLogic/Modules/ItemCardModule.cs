/*
 * Keeps the player's owned and equipped item cards, the per-slot "new" markers and the list of
 * unseen card ids, all of which live in the shared state. New cards go through GetNewCard, which
 * updates ownership, flags the slot and re-equips the card if it is already worn. Equipping
 * replaces the card of the same type, or appends a new one. Levels, set bonuses and upgrade
 * progress are derived from the rarity and group definitions, and effects are built through
 * CardEffectsModule's factory. Changes are announced through instance and static events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Entity;
using DraviBex.SharedLogic.Utils;
using S;

namespace DraviBex.SharedLogic.Modules
{
    public class ItemCardModule
    {
        /// <summary>
        /// Sets the size of the default loadout and the cap used by the equip checks.
        /// </summary>
        public const int ItemCardTypesCount = 5;

        private SharedLogicCore _sharedLogicCore;
        
        public IReadOnlyCollection<ItemCardType> ItemSlotTypes { get; }
        /// <summary>
        /// Holds only the card types that have a definition marked IsDefault. Types without one are
        /// absent.
        /// </summary>
        public IReadOnlyDictionary<ItemCardType, ItemCardDef> DefaultItems { get; }

        public event Action<ItemCardDef> NewCardEquipped;
        /// <summary>
        /// These two events are static, so subscribers hear every instance of the module.
        /// </summary>
        public static event Action<CardEffectsContainer> PlayerEffectsUpdated;
        public static event Action SlotStatesUpdated;
        /// <summary>
        /// Starts with an empty handler, so it can be invoked without a null check.
        /// </summary>
        public event Action OnGetNewCard = () => { };
        public event Action<string> LockerUnlocked = id => { };
        
        public List<ItemCardState> OwnedCards => _sharedLogicCore.State.OwnedCards;
        /// <summary>
        /// Rebuilt through CardUtils.Convert on every read. Each loop or query over it works on a
        /// freshly produced list.
        /// </summary>
        public List<ItemCardState> EquippedCards => CardUtils.Convert(_sharedLogicCore.State.EquippedCards, OwnedCards, _sharedLogicCore);
        public List<SlotState> SlotStates => _sharedLogicCore.State.SlotStates;
        /// <summary>
        /// Each read recalculates the effects and raises PlayerEffectsUpdated.
        /// </summary>
        public CardsEffectsContainer CardEffects => CalculateCardsEffects();
        
        /// <summary>
        /// Equipped Mythical cards × MasteryCoef × 100, rounded to a whole number with halves going
        /// up. For example, 3 cards with a coefficient of 0.05 give 15.
        /// </summary>
        public float Mastered => (float) Math.Round((EquippedCardDefs.FindAll(x => x.Rarity == CardRarity.Mythical).Count *
                                      _sharedLogicCore.ConstantSettings.MasteryCoef) * 100, 0, MidpointRounding.AwayFromZero);

        public List<ItemCardDef> EquippedCardDefs
        {
            get
            {
                var result = new List<ItemCardDef>();
                foreach (var equippedCard in EquippedCards)
                {
                    result.Add(_sharedLogicCore.Defs.ItemCardsById[equippedCard.Id]);
                }

                return result;
            }
        }

        public ItemCardModule(SharedLogicCore sharedLogicCore)
        {
            _sharedLogicCore = sharedLogicCore;
            var defaultItems = new Dictionary<ItemCardType, ItemCardDef>();
            

            // Enum.GetValues returns the members in order of their underlying values, so this is
            // every card type.
            ItemSlotTypes = new List<ItemCardType>((ItemCardType[]) Enum.GetValues(typeof(ItemCardType)));

            DefaultItems = defaultItems;
            foreach (var slotType in ItemSlotTypes)
            {
                // Only the first default definition found for each type is kept.
                var itemDef = _sharedLogicCore.Defs.ItemCards.Find(item => item.Type == slotType && item.IsDefault);
                if (itemDef != null)
                    defaultItems[slotType] = itemDef;
            }
        }

        /// <summary>
        /// An owned card only has its quantity raised. An unowned card gets a new state, is
        /// recorded as unseen, and its slot is flagged new. The flag is set when the equipped card
        /// of that type is not owned, or when CardUtils.GetPowerDif compares it below zero. Either
        /// way OnGetNewCard fires, and a card that is equipped is re-equipped so the equipped list
        /// holds its owned state.
        /// </summary>
        internal void GetNewCard(string id, int quantity = 1)
        {
            var cardForSave = OwnedCards.Find(x => x.Id == id);
            if (cardForSave != null)
                cardForSave.Quantity += quantity;
            else
            {
                var newCardDef = _sharedLogicCore.Defs.ItemCardsById[id];
                cardForSave = new ItemCardState
                {
                    Id = id,
                    Quantity = quantity
                };
                _sharedLogicCore.State.NewCards.Add(cardForSave.Id);
                OwnedCards.Add(cardForSave);
                // Requires an equipped card of this type, because GetEquippedCardDefByType
                // dereferences the match.
                var equippedCardDef = GetEquippedCardDefByType(newCardDef.Type);
                // The result is null when the equipped card of this type is not among the owned
                // cards.
                var equippedState = GetCardStateById(equippedCardDef.Id);
                if (equippedState != null)
                {
                    if (CardUtils.GetPowerDif(equippedState, cardForSave, _sharedLogicCore) < 0)
                    {
                        UpdateSlotState(new SlotState()
                        {
                            Type = newCardDef.Type,
                            IsNew = true
                        });
                    }
                }
                else
                {
                    UpdateSlotState(new SlotState()
                    {
                        Type = newCardDef.Type,
                        IsNew = true
                    });
                }
            }

            OnGetNewCard();
            var isEquipped = EquippedCards.Exists(state => state.Id == id);
            if (isEquipped)
            {
                EquipCard(GetCardStateById(id));
            }
        }

        /// <summary>
        /// Refuses cards that are not owned, logging the attempt. Otherwise it clears the card's
        /// new mark and replaces the first equipped card of the same type. If there is none, it
        /// appends the card. Either path raises NewCardEquipped. The passed instance is stored, not
        /// the owned state that was looked up.
        /// </summary>
        internal void EquipCard(ItemCardState newCard)
        {
            var currentCards = _sharedLogicCore.State.EquippedCards;
            var ownedCards = _sharedLogicCore.State.OwnedCards;
            var ownedState = ownedCards.FirstOrDefault(x => x.Id == newCard.Id);
            if (ownedState == null)
            {
                _sharedLogicCore.Log($"Can't set card {newCard.Id} as active - you must buy it before");
                return;
            }

            RemoveCardNewSign(ownedState.Id);
            
            for (var i = 0; i < currentCards.Count; i++)
            {
                if (CardUtils.ItemCardTypeById(_sharedLogicCore, currentCards[i].Id) == CardUtils.ItemCardTypeById(_sharedLogicCore, newCard.Id))
                {
                    currentCards[i] = newCard;
                    OnNewCardEquipped(_sharedLogicCore.Defs.ItemCardsById[newCard.Id]);
                    return;
                }
            }

            if (currentCards.Count > ItemCardTypesCount)
            {
                throw new Exception("Try to set card in unexisted slot");
            }

            currentCards.Add(newCard);
            OnNewCardEquipped(_sharedLogicCore.Defs.ItemCardsById[newCard.Id]);
        }
        
        /// <summary>
        /// Same as EquipCard but with no ownership or new-mark handling. Entries are checked in
        /// order: a matching id ends the call with no event, and the first entry of the same type
        /// is replaced.
        /// </summary>
        internal void EquipCardWithoutOwning(ItemCardState newCard)
        {
            var currentCards = _sharedLogicCore.State.EquippedCards;

            for (var i = 0; i < currentCards.Count; i++)
            {
                if (currentCards[i].Id == newCard.Id)
                    return;
                
                if (CardUtils.ItemCardTypeById(_sharedLogicCore, currentCards[i].Id) == CardUtils.ItemCardTypeById(_sharedLogicCore, newCard.Id))
                {
                    currentCards[i] = newCard;
                    OnNewCardEquipped(_sharedLogicCore.Defs.ItemCardsById[newCard.Id]);
                    return;
                }
            }

            if (currentCards.Count > ItemCardTypesCount)
            {
                throw new Exception("Try to set card in unexisted slot");
            }

            currentCards.Add(newCard);
            OnNewCardEquipped(_sharedLogicCore.Defs.ItemCardsById[newCard.Id]);
        }

        /// <summary>
        /// Clears the equipped list and adds five fresh states with quantity 1, in the order head,
        /// body, legs, weapon, banner. No ownership check is made and no event is raised.
        /// </summary>
        internal void EquipDefaultItems()
        {
            var equippedCards = _sharedLogicCore.State.EquippedCards;
            equippedCards.Clear();
            var defaultItems = new List<ItemCardState>(ItemCardTypesCount);
            var idArr = new[]
            {
                "default_head_card",
                "default_body_card",
                "default_legs_card",
                "default_weapon_card",
                "default_banner_card",
            };
            for (int i = 0; i < ItemCardTypesCount; i++)
            {
                defaultItems.Add(new ItemCardState());
                defaultItems[i].Id = idArr[i];
                defaultItems[i].Quantity = 1;
                equippedCards.Add(defaultItems[i]);
            }
        }

        /// <summary>
        /// Returns null when the current style id has no style definition. Otherwise it builds a
        /// container for the style's school group from the equipped cards and raises
        /// PlayerEffectsUpdated.
        /// </summary>
        public CardsEffectsContainer CalculateCardsEffects()
        {
            if (!_sharedLogicCore.Defs.StylesById.ContainsKey(_sharedLogicCore.Context.StyleModule.CurrentStyleId))
                return null;

            var schoolType = _sharedLogicCore.Defs.StylesById[_sharedLogicCore.Context.StyleModule.CurrentStyleId].SchoolGroupId;
            var container = _sharedLogicCore.Context.CardEffectsModule.CardsEffectsFactory.GetContainer(EquippedCards, schoolType);
            OnPlayerEffectsUpdated(container);
            
            return container;
        }

        public ItemCardState GetCardStateById(string id) =>
            OwnedCards.FirstOrDefault(state => state.Id == id);

        /// <summary>
        /// Find returns null when no equipped card has this type, so the .Id access requires one to
        /// exist. GetEquippedCardIdByType returns null instead.
        /// </summary>
        public ItemCardDef GetEquippedCardDefByType(ItemCardType type) =>
            _sharedLogicCore.Defs.ItemCardsById[EquippedCards
                .Find(x =>
                    CardUtils.ItemCardTypeById(_sharedLogicCore, x.Id) == type).Id];

        public string GetEquippedCardIdByType(ItemCardType type)
        {
            var card = EquippedCards
                .Find(x => CardUtils.ItemCardTypeById(_sharedLogicCore, x.Id) == type);

            return card?.Id;
        }

        public bool IsCardEquipped(string id)
        {
            return EquippedCards.FirstOrDefault(state => state.Id == id) != null;
        }

        /// <summary>
        /// True when exactly one card of the group is missing from the equipment. For example, with
        /// a group of 4 items, 3 equipped gives true, while 4 or 2 equipped gives false.
        /// </summary>
        public bool CanAddSetBonus(string cardGroupId)
        {
            var countOfCardsInSet = GetCountCardsSet(cardGroupId);

            if (countOfCardsInSet == 0)
            {
                return false;
            }

            var countOfEquippedCardsInSet = GetCountOfEquippedCardsSet(cardGroupId);

            return countOfCardsInSet > 0 && countOfCardsInSet - 1 == countOfEquippedCardsInSet;
        }

        /// <summary>
        /// Returns 0 when no group definition has this id; otherwise the item count from
        /// ItemCardGroupsById.
        /// </summary>
        private int GetCountCardsSet(string cardGroupId)
        {
            var cardFromGroup = _sharedLogicCore.Defs.ItemCardGroups.FirstOrDefault(def => def.Id.Equals(cardGroupId));

            return cardFromGroup == null ? 0 : _sharedLogicCore.Defs.ItemCardGroupsById[cardGroupId].Count;
        }

        /// <summary>
        /// Each equipped entry whose definition's GroupId equals the given id is counted, so
        /// duplicate ids count more than once.
        /// </summary>
        private int GetCountOfEquippedCardsSet(string cardGroupId)
        {
            if (EquippedCards == null)
                return 0;
            var countOfEquipedCards=0;
            foreach (var itemCardState in EquippedCards)
            {
                if (_sharedLogicCore.Defs.ItemCardsById[itemCardState.Id].GroupId.Equals(cardGroupId))
                {
                    countOfEquipedCards++;
                }
            }

            return countOfEquipedCards;
        }

        /// <summary>
        /// Only IsNew is copied onto the existing slot of the same type. A type with no slot state
        /// is ignored and raises no event.
        /// </summary>
        internal void UpdateSlotState(SlotState newSlotState)
        {
            var slotState = SlotStates.FirstOrDefault(slot => slot.Type == newSlotState.Type);
            if (slotState == null)
            {
                return;
            }

            slotState.IsNew = newSlotState.IsNew;

            OnSlotStatesUpdated();
        }

        public void OnNewCardEquipped(ItemCardDef cardDef)
        {
            NewCardEquipped?.Invoke(cardDef);
        }

        /// <summary>
        /// Returns the leftover quantity at the card's current level together with that level's
        /// threshold. The threshold is -1 when the card is at its final level.
        /// </summary>
        public QuantityInfo GetQuantityToLvlUp(ItemCardState card)
        {
            var rarity = _sharedLogicCore.Defs.ItemCardsById[card.Id].Rarity;
            var levelInfo = _sharedLogicCore.Context.CardEffectsModule.GetLevelOfCard(card);
            var levelUp = _sharedLogicCore.Defs.CardsRarity.Find(x => x.Type == rarity && levelInfo.Level == x.Level).QuantityToLvlUp;
            return new QuantityInfo(levelInfo.Quantity, levelUp);
        }

        /// <summary>
        /// Walks the card's rarity levels, keeping startingQuantity as the total needed to reach
        /// the current level. Levels already passed at fromQuantity are skipped, each level that
        /// toQuantity completes adds an upgraded entry, and the level where toQuantity stops adds a
        /// partial entry. For example, with thresholds 2, 4 and -1, going from 3 to 7 skips level 1
        /// (start 2). It then adds an upgraded entry (startingCurrent 1, target 4, upgradedQuantity
        /// 2) and stops at the -1 level.
        /// </summary>
        public List<UpgradeInfo> CalculateUpgrades(string cardId, int fromQuantity, int toQuantity)
        {
            var result = new List<UpgradeInfo>();
            var startingQuantity = 0;
            var rarityType = _sharedLogicCore.Defs.ItemCardsById[cardId].Rarity;

            var ratioGroupedByLevel = _sharedLogicCore.Defs.CardsRarity
                .Where(x => x.Type == rarityType)
                .OrderBy(x => x.Level);

            foreach (var rarityDef in ratioGroupedByLevel)
            {
                // -1 marks the final level, so the entries gathered so far are returned.
                if (rarityDef.QuantityToLvlUp == -1)
                {
                    return result;
                }

                if (fromQuantity - startingQuantity >= rarityDef.QuantityToLvlUp)
                {
                    startingQuantity += rarityDef.QuantityToLvlUp;
                }
                else if (toQuantity - startingQuantity >= rarityDef.QuantityToLvlUp)
                {
                    result.Add(
                        new UpgradeInfo(
                            isUpgraded:true, 
                            startingCurrent:fromQuantity - startingQuantity,
                            startingTarget:rarityDef.QuantityToLvlUp,
                            current:rarityDef.QuantityToLvlUp, 
                            levelUp:rarityDef.QuantityToLvlUp,
                            upgradedQuantity:startingQuantity
                        ));
                    startingQuantity += rarityDef.QuantityToLvlUp;
                    // Moving fromQuantity to the new start makes any later level begin at zero
                    // progress.
                    fromQuantity = startingQuantity;
                }
                else
                {
                    result.Add(
                        new UpgradeInfo(
                            isUpgraded:false, 
                            startingCurrent:fromQuantity - startingQuantity,
                            startingTarget:rarityDef.QuantityToLvlUp,
                            current:toQuantity - startingQuantity, 
                            levelUp:rarityDef.QuantityToLvlUp,
                            upgradedQuantity:startingQuantity
                        ));
                    return result;
                }
            }

            return result;
        }
        
        public void OnPlayerEffectsUpdated(CardEffectsContainer container)
        {
            PlayerEffectsUpdated?.Invoke(container);
        }
        
        private void OnSlotStatesUpdated()
        {
            SlotStatesUpdated?.Invoke();
        }

        /// <summary>
        /// Builds five quantity-1 states in the order head, body, legs, banner, weapon. This
        /// differs from EquipDefaultItems, which puts weapon before banner.
        /// </summary>
        public List<ItemCardState> GetCardsByPresetDef(ItemCardPresetDef presetDef)
        {
            var result = new List<ItemCardState>()
            {
                new ItemCardState()
                {
                    Id = presetDef.HeadCardId,
                    Quantity = 1
                },
                new ItemCardState()
                {
                    Id = presetDef.BodyCardId,
                    Quantity = 1
                },
                new ItemCardState()
                {
                    Id = presetDef.LegsCardId,
                    Quantity = 1
                },
                new ItemCardState()
                {
                    Id = presetDef.BannerCardId,
                    Quantity = 1
                },
                new ItemCardState()
                {
                    Id = presetDef.WeaponCardId,
                    Quantity = 1
                },
            };
            return result;
        }
        
        public bool IsNewCard(string id)
        {
            return _sharedLogicCore.State.NewCards.Contains(id);
        }

        public void RemoveCardNewSign(string id)
        {
            // Removes every occurrence of the id, not just the first.
            _sharedLogicCore.State.NewCards.RemoveAll(x => x == id);
        }
    }

    /// <summary>
    /// The leftover quantity at a card's level and the threshold for that level.
    /// </summary>
    public struct QuantityInfo
    {
        public int Current { get; set; }
        public int ToLevelUp { get; set; }

        public QuantityInfo(int current, int levelUp)
        {
            Current = current;
            ToLevelUp = levelUp;
        }
    }

    /// <summary>
    /// Progress through one level. StartingCurrent is the progress before the change, Current the
    /// progress after it, and Target that level's threshold. UpgradedQuantity is the total quantity
    /// at which the level begins.
    /// </summary>
    public struct UpgradeInfo
    {
        public bool IsUpgraded { get; }
        public int UpgradedQuantity { get; }
        public int StartingCurrent { get; }
        public int StartingTarget { get; }
        public int Current { get; }
        public int Target { get; }

        public UpgradeInfo(bool isUpgraded, int startingCurrent, int startingTarget, int current, int levelUp, int upgradedQuantity)
        {
            IsUpgraded = isUpgraded;
            StartingCurrent = startingCurrent;
            StartingTarget = startingTarget;
            Current = current;
            Target = levelUp;
            UpgradedQuantity = upgradedQuantity;
        }
    }
}
