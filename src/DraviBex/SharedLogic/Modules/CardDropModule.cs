/*
 * Rolls card rewards from card sets and the tutorial package and credits them to the player.
 * GetCardFromDrop walks each slot of a set and picks a card by slot type: a money amount, a
 * hard-money card that may not drop, a random item of rolled rarity and equipment type, or a fixed
 * item. It raises one reward event and then hands the cards to SaveProgress, which reports unowned
 * items and adds items and money. The rarity lists are built once in the constructor, and
 * _lastRecievedCards is reused, so a list returned by one call is cleared and refilled by the next
 * drop or tutorial package.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Entity;
using DraviBex.SharedLogic.Utils;

namespace DraviBex.SharedLogic.Modules
{
public class CardDropModule
{
    /// <summary>
    /// Raised by GetCardFromDrop when no package type is given; the empty default lambda keeps the
    /// event callable with no subscribers.
    /// </summary>
    public Action<List<Card>> OnGiveReward = (cards) => { };
    public Action<List<Card>> EventNewCardsRewards = cards => { };
    /// <summary>
    /// Raised with the package type by GetCardFromDrop and GiveTutorialPackage.
    /// </summary>
    public Action<List<Card>,string> EventGivePackage = (cards,packageType) => { };

    private SharedLogicCore _sharedLogicCore;
    /// <summary>
    /// Tolerance for the rarity chances summing to 100, and the margin kept off both ends of the
    /// rarity roll.
    /// </summary>
    private const float Eps = 0.0001f;

    /// <summary>
    /// Snapshots per rarity, read only by the two GenerateCard methods; GetItemCardFromTag scans
    /// all defs instead.
    /// </summary>
    private List<ItemCardDef> _commonDrops;
    private List<ItemCardDef> _rareDrops;
    private List<ItemCardDef> _legendaryDrops;
    
    /// <summary>
    /// Shared buffer that is also the list handed back to callers and event subscribers.
    /// </summary>
    private readonly List<Card> _lastRecievedCards = new List<Card>();
    private readonly List<ItemCardDef> _availableCardDrops = new List<ItemCardDef>();
    /// <summary>
    /// Item defs already given in the current drop, so later Item slots skip them.
    /// </summary>
    private readonly HashSet<ItemCardDef> _lastRecievedCardItems = new HashSet<ItemCardDef>();

    internal CardDropModule(SharedLogicCore sharedLogicCore)
    {
        _sharedLogicCore = sharedLogicCore;
        
        // Filtered once here, so these lists do not see changes made to the defs afterwards.
        _commonDrops = _sharedLogicCore.Defs.ItemCards.Where(x => _sharedLogicCore.Defs.ItemCardsById[x.Id].Rarity == S.CardRarity.Common).ToList();
        _rareDrops = _sharedLogicCore.Defs.ItemCards.Where(x => _sharedLogicCore.Defs.ItemCardsById[x.Id].Rarity == S.CardRarity.Rare).ToList();
        _legendaryDrops = _sharedLogicCore.Defs.ItemCards.Where(x => _sharedLogicCore.Defs.ItemCardsById[x.Id].Rarity == S.CardRarity.Legendary).ToList();
    }

    /// <summary>
    /// Picks a rarity by subtracting each chance from a roll until it goes negative. For example,
    /// with chances 70/25/5 and a roll of 80: 80-70=10 is not below zero, then 10-25=-15 is, so the
    /// result is Rare. It throws if the three chances do not sum to 100 within Eps.
    /// </summary>
    private S.CardRarity RandomCardRarityByTag(CardTagDef tagDef)
    {
        var sum = tagDef.CommonDropChance + tagDef.RareDropChance + tagDef.LegendaryDropChance;
        if (Math.Abs(sum - 100) > Eps)
        {
            throw new Exception($"chance must be 100 +-{Eps} tag {tagDef.Id}");
        }
        
        // Keeping the roll between Eps and sum-Eps means that, for any value in that range,
        // subtracting all three chances ends below zero.
        var rand = _sharedLogicCore.Context.Random.RandomFloat(Eps, sum - Eps);

        rand -= tagDef.CommonDropChance;
        if (rand < 0)
        {
            return S.CardRarity.Common;
        }
        
        rand -= tagDef.RareDropChance;
        if (rand < 0)
        {
            return S.CardRarity.Rare;
        }
        
        rand -= tagDef.LegendaryDropChance;
        if (rand < 0)
        {
            return S.CardRarity.Legendary;
        }
        
        // Reached only if the roll lies outside the range requested above.
        throw new Exception($"random out of range chance{rand} c{tagDef.CommonDropChance} r{tagDef.RareDropChance} l{tagDef.LegendaryDropChance}");
    }

    /// <summary>
    /// Resets both buffers, then fills one card per slot of the set; a null card from a failed
    /// hard-money roll or an empty item pool adds nothing. An unknown slot type throws before any
    /// event fires or anything is saved.
    /// </summary>
    internal List<Card> GetCardFromDrop(string setId, string packageType = null)
    {
        _lastRecievedCardItems.Clear();
        _lastRecievedCards.Clear();
        var cardSetDef = _sharedLogicCore.Defs.CardDropById[setId];
        var slots = CardSetUtils.GetAllSlot(cardSetDef, _sharedLogicCore);
        foreach (var slot in slots)
        {
            Card card;
            switch (slot.Type)
            {
                case CardTagType.Soft:
                    card = GetSoftMoneyCardFromTag(slot);
                    break;
                case CardTagType.Hard:
                    card = GetHardMoneyCardFromTag(slot);
                    break;
                case CardTagType.Item:
                    // Passing the shared set keeps items given by earlier slots of this drop out
                    // of the candidates.
                    card = GetItemCardFromTag(slot,_lastRecievedCardItems);
                    break;
                case CardTagType.CompulsoryItem:
                    card = GetCompulsoryItemCardFromTag(slot);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            if (card != null)
            {
                _lastRecievedCards.Add(card);
                if (card.Item!=null)
                {
                    // Compulsory items are recorded too, so a later Item slot cannot repeat them.
                    _lastRecievedCardItems.Add(card.Item.ItemCardDef);
                }
            }
        }

        // Subscribers receive the cards before SaveProgress credits them.
        if (packageType == null)
        {
            OnGiveReward?.Invoke(_lastRecievedCards);
        }
        else
        {
            EventGivePackage?.Invoke(_lastRecievedCards,packageType);
        }
         
        SaveProgress(_lastRecievedCards);
        return _lastRecievedCards;
    }

    /// <summary>
    /// Builds a starter package of one engine, one hull, a fixed item and a random common item. For
    /// each part type, a player owning none gets a random common one; otherwise they get one more
    /// copy of the lowest-Power card of that type they own. This method does not clear
    /// _lastRecievedCardItems.
    /// </summary>
    internal void GiveTutorialPackage()
    {
        _lastRecievedCards.Clear();
        var engine = _sharedLogicCore.Context.ItemCardModule.OwnedCards.Where(x =>
            _sharedLogicCore.Defs.ItemCardsById[x.Id].Type == S.ItemCardType.TowerEngine).ToList();
        if (engine.Count == 0)
        {
            _lastRecievedCards.Add(GenerateCardByTypeAndRarity(S.ItemCardType.TowerEngine,S.CardRarity.Common,1));
        }
        else
        {
            // Ascending sort, so engine[0] is the weakest owned engine; OrderBy is stable, so ties
            // keep the order of OwnedCards.
            engine = engine.OrderBy(x => _sharedLogicCore.Context.CardEffectsModule.CardEffectsFactory.GetContainer(x).Power).ToList();
            _lastRecievedCards.Add(new Card(_sharedLogicCore,engine[0].Id,1));
        }
        
        var hull = _sharedLogicCore.Context.ItemCardModule.OwnedCards.Where(x =>
            _sharedLogicCore.Defs.ItemCardsById[x.Id].Type == S.ItemCardType.TowerHull).ToList();
        if (hull.Count == 0)
        {
            _lastRecievedCards.Add(GenerateCardByTypeAndRarity(S.ItemCardType.TowerHull,S.CardRarity.Common,1));
        }
        else
        {
            hull = hull.OrderBy(x => _sharedLogicCore.Context.CardEffectsModule.CardEffectsFactory.GetContainer(x).Power).ToList();
            _lastRecievedCards.Add(new Card(_sharedLogicCore,hull[0].Id,1));
        }
        
        _lastRecievedCards.Add(GetCompulsoryItem("LightningJacketBlue",1));
        _lastRecievedCards.Add(GenerateCardByRarity(S.CardRarity.Common,1));
        // A type with no droppable common item gives no card, so its null is dropped here.
        _lastRecievedCards.RemoveAll(card => card == null);
        
        // The package type is a fixed key passed on to subscribers as is.
        EventGivePackage?.Invoke(_lastRecievedCards,"random_booster_text");
        SaveProgress(_lastRecievedCards);
    }
    
    /// <summary>
    /// The amount is rolled between the tag's MinMoneyDrop and MaxMoneyDrop.
    /// </summary>
    private Card GetMoneyCard(CardTagDef cardTagDef,S.MoneyType moneyType)
    {
        var money = _sharedLogicCore.Context.Random.RandomIntWithMax(cardTagDef.MinMoneyDrop, cardTagDef.MaxMoneyDrop);
        return new Card(new S.MoneyCard { moneyType = moneyType, value = money});
    }

    private Card GetSoftMoneyCardFromTag(CardTagDef cardTagDef)
    {
        return GetMoneyCard(cardTagDef,S.MoneyType.Soft);
    }
    
    private Card GetHardMoneyCardFromTag(CardTagDef cardTagDef)
    {
        // HardDropChance is a percentage; for example, with a chance of 30, a roll of 42 gives
        // null and the slot yields no card.
        var dropChance = _sharedLogicCore.Context.Random.RandomFloat(0, 100.0001f);
        return dropChance < cardTagDef.HardDropChance ? GetMoneyCard(cardTagDef,S.MoneyType.Hard) : null;
    }

    /// <summary>
    /// The rolled int is cast straight to ItemCardType, so this relies on the equipment types
    /// holding the enum values that RandomInt(4) can return.
    /// </summary>
    private S.ItemCardType GetRandomEquipmentType()
    {
        const int types = 4;
        var type = _sharedLogicCore.Context.Random.RandomInt(types);
        return (S.ItemCardType)type;
    }
    
    /// <summary>
    /// Rarity and equipment type are rolled independently. Candidates must match both, allow drops
    /// and not be in droppedItems. If none remain, the result is null and no reroll is tried. The
    /// card quantity is the tag's drop factor for the rolled rarity.
    /// </summary>
    private Card GetItemCardFromTag(CardTagDef cardTagDef,HashSet<ItemCardDef> droppedItems)
    {
        var rarity = RandomCardRarityByTag(cardTagDef);
        var equipmentType = GetRandomEquipmentType();
        _availableCardDrops.Clear();
        
        for (var i = 0; i < _sharedLogicCore.Defs.ItemCards.Count; i++)
        {
            var itemCardDef = _sharedLogicCore.Defs.ItemCards[i];
            if (itemCardDef.Rarity != rarity || !itemCardDef.AllowDrop || itemCardDef.Type != equipmentType)
            {
                continue;
            }
            
            if (droppedItems.Contains(itemCardDef))
            {
                continue;
            }
            
            _availableCardDrops.Add(itemCardDef);
        }

        if (_availableCardDrops.Count == 0)
        {
            return null;
        }

        var number = GetCardCountFromTagByRarity(cardTagDef, rarity);
        
        var rand = _sharedLogicCore.Context.Random.RandomInt(_availableCardDrops.IndexOfLast() + 1);
        var def = _availableCardDrops[rand];
        return new Card(_sharedLogicCore, def.Id, number);
    }

    /// <summary>
    /// For example, a Rare roll uses RareDropFactor as the number of copies.
    /// </summary>
    private int GetCardCountFromTagByRarity(CardTagDef cardTagDef,S.CardRarity cardRarity)
    {
        switch (cardRarity)
        {
            case S.CardRarity.Common:
                return cardTagDef.CommonDropFactor;
            case S.CardRarity.Rare:
                return cardTagDef.RareDropFactor;
            case S.CardRarity.Legendary:
                return cardTagDef.LegendaryDropFactor;
            default:
                throw new ArgumentOutOfRangeException(nameof(cardRarity), cardRarity, null);
        }
    }
    
    /// <summary>
    /// Announces the item cards whose def id is not yet in the owned list, then grants every item
    /// with its quantity, hard money through AddReal and soft money through AddIngame. A card with
    /// several parts set gets each one credited.
    /// </summary>
    internal void SaveProgress(List<Card> droppedCards)
    {
        // Computed before any GetNewCard call; after granting, every dropped item would already
        // count as owned.
        var newCards = droppedCards.Where(x =>
            x.Item != null && !_sharedLogicCore.State.OwnedCards.Exists(y => y.Id == x.Item.ItemCardDef.Id)).ToList();
        EventNewCardsRewards?.Invoke(newCards);
        foreach (var card in droppedCards)
        {
            if (card.Item != null)
            {
                _sharedLogicCore.Context.ItemCardModule.GetNewCard(card.Item.ItemCardDef.Id, card.Item.ItemCardState.Quantity);
            }

            if (card.Hard != null)
            {
                _sharedLogicCore.Context.MoneyModule.AddReal(card.Hard.value);
            }

            if (card.Soft != null)
            {
                _sharedLogicCore.Context.MoneyModule.AddIngame(card.Soft.value);
            }            
        }
    }
    
    /// <summary>
    /// The equipment type is rolled first, and if no droppable def of that rarity and type exists,
    /// this returns null rather than trying another type.
    /// </summary>
    public Card GenerateCardByRarity(S.CardRarity rarity,int quantity)
    {
        var equipmentType = GetRandomEquipmentType();
        List<ItemCardDef> drop;
        switch (rarity)
        {
            case S.CardRarity.Common:
                drop = _commonDrops;
                break;
            case S.CardRarity.Rare:
                drop = _rareDrops;
                break;
            case S.CardRarity.Legendary:
                drop = _legendaryDrops;
                break;
            default:
                throw new Exception($"Rarity is not implemented {rarity}");
        }

        drop = drop.Where(x => x.Type == equipmentType && x.AllowDrop).ToList();
        if (drop.Count <= 0)
        {
            return null;
        }
        
        var rand = _sharedLogicCore.Context.Random.RandomInt(drop.Count);
        var def = drop[rand];
        return new Card(_sharedLogicCore, def.Id, quantity);
    }
    
    /// <summary>
    /// Same selection as GenerateCardByRarity, but with the caller choosing the equipment type.
    /// </summary>
    public Card GenerateCardByTypeAndRarity(S.ItemCardType type,S.CardRarity rarity,int quantity)
    {
        List<ItemCardDef> drop;
        switch (rarity)
        {
            case S.CardRarity.Common:
                drop = _commonDrops;
                break;
            case S.CardRarity.Rare:
                drop = _rareDrops;
                break;
            case S.CardRarity.Legendary:
                drop = _legendaryDrops;
                break;
            default:
                throw new Exception($"Rarity is not implemented {rarity}");
        }

        drop = drop.Where(x => x.Type == type && x.AllowDrop).ToList();
        if (drop.Count <= 0)
        {
            return null;
        }
        
        var rand = _sharedLogicCore.Context.Random.RandomInt(drop.Count);
        var def = drop[rand];
        return new Card(_sharedLogicCore, def.Id, quantity);
    }
    
    /// <summary>
    /// Always one copy of the tag's fixed item id, regardless of the tag's drop factors.
    /// </summary>
    private Card GetCompulsoryItemCardFromTag(CardTagDef cardTag)
    {
        return new Card(new ItemCard(_sharedLogicCore, cardTag.CompulsoryItemCardId, 1));
    }
    
    private Card GetCompulsoryItem(string cardId,int quantity)
    {
        return new Card(new ItemCard(_sharedLogicCore, cardId, quantity));
    }
}
}
