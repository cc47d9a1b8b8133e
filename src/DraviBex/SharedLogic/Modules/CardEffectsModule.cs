/*
 * Works out whether the equipped cards complete an item set and what level and bonus coefficient a
 * card has. Levels come from the rarity rows in the shared definitions, applied to the quantity
 * the player owns. GetLevelBonusCoefOfCard relies on GetLevelOfCard to choose its row. The
 * constructor builds two effect-container factories from the same core and exposes them; the
 * second factory also receives this module.
 */
using System.Collections.Generic;
using System.Linq;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Entity;
using DraviBex.SharedLogic.Factories;
using S;

namespace DraviBex.SharedLogic.Modules
{
    public class CardEffectsModule
    {
        private SharedLogicCore _sharedLogicCore;
        
        public CardEffectsContainerFactory CardEffectsFactory     { get; }
        public CardsEffectsContainerFactory CardsEffectsFactory   { get; }

        public CardEffectsModule(SharedLogicCore sharedLogicCore)
        {
            _sharedLogicCore = sharedLogicCore;
            
            CardEffectsFactory = new CardEffectsContainerFactory(sharedLogicCore);
            CardsEffectsFactory = new CardsEffectsContainerFactory(sharedLogicCore, this);
        }
        
        /// <summary>
        /// Expects itemCards to contain a Head card, because that card's GroupId picks the set. The
        /// check is made against the equipped cards in state, not against itemCards. Returns the
        /// group's item ids only when every one is equipped. It returns null when the group is
        /// missing, empty or incomplete.
        /// </summary>
        public List<string> IsSetCompleted(List<ItemCard> itemCards)
        {
            var cardInSet = itemCards.Find(card => card.ItemCardDef.Type == ItemCardType.Head);
            var groupId = cardInSet.ItemCardDef.GroupId;
            if (string.IsNullOrEmpty(groupId) || !_sharedLogicCore.Defs.ItemCardGroupsById.TryGetValue(groupId,out List<string> itemsInGroup) || itemsInGroup.Count < 1)
            {
                return null;
            }
            
            // This sequence is lazy, so the Any call below runs the Select again for every group
            // item it checks.
            var equippedCardDefs = _sharedLogicCore.State.EquippedCards.Select(x => _sharedLogicCore.Defs.ItemCardsById[x.Id]);
  
            if (!itemsInGroup.All(itemId => equippedCardDefs.Any(cardDef => cardDef.Id == itemId)))
            {
                return null;
            }

            return itemsInGroup;
        }
        
        /// <summary>
        /// Starts at level 1 and, while the remaining quantity reaches the current level's
        /// QuantityToLvlUp, subtracts it and moves up a level. A threshold of -1 marks the level as
        /// final. For example, with thresholds 2, 4 and -1, a quantity of 7 goes 7→5 (level 2),
        /// then 5→1 (level 3), then stops. The result is LevelInfo(1, 3), so Quantity is the
        /// leftover toward the next level.
        /// </summary>
        public LevelInfo GetLevelOfCard(ItemCardState card)
        {
            var level = 1;
            var quantity = card.Quantity;
            var rarity = _sharedLogicCore.Defs.ItemCardsById[card.Id].Rarity;

            var ratioGroupedByLevel = _sharedLogicCore.Defs.CardsRarity
                .Where(x => x.Type == rarity)
                .OrderBy(x => x.Level);

            CardRarityDef curRarityItemType;
            do
            {
                curRarityItemType = ratioGroupedByLevel.FirstOrDefault(x => quantity >= x.QuantityToLvlUp && x.Level == level && x.QuantityToLvlUp != -1);
                if (curRarityItemType != null)
                {
                    quantity -= curRarityItemType.QuantityToLvlUp;
                    level++;
                }
            } while (curRarityItemType != null);

            return new LevelInfo(quantity, level);
        }
        
        /// <summary>
        /// Default cards always give 1. Other cards give the Coef of the rarity row that matches
        /// their rarity and computed level.
        /// </summary>
        public float GetLevelBonusCoefOfCard(ItemCardState card)
        {
            var cardDef = _sharedLogicCore.Defs.ItemCardsById[card.Id];
            if (cardDef.IsDefault)
                return 1f;
            var levelInfo = GetLevelOfCard(card);
            var cardRarityDef = _sharedLogicCore.Defs.CardsRarity.Find(x => x.Type == cardDef.Rarity
                                                                            && x.Level == levelInfo.Level);
            return cardRarityDef.Coef;
        }
    }

    /// <summary>
    /// Pairs a card level with the quantity left over past that level's threshold.
    /// </summary>
    public struct LevelInfo
    {
        public int Quantity { get; set; }
        public int Level { get; set; }

        public LevelInfo(int quantity, int level)
        {
            Quantity = quantity;
            Level = level;
        }
    }
}
