/*
 * Computes combined stats for a group of equipped cards. GetContainer turns each card state into
 * an ItemCard and asks the card effects module for the completed set. It then either sums
 * level-scaled stats, counts legendary cards and builds school bonuses, or, for the default school
 * or a sponsored event, takes ready-made values from additionEffects or zero. The private steps
 * write instance fields that GetContainer copies into a new rounded container, so one instance
 * serves one call at a time.
 */
using System.Collections.Generic;
using DraviBex.SharedLogic.Entity;
using DraviBex.SharedLogic.Modules;
using DraviBex.SharedLogic.Utils;
using S;

namespace DraviBex.SharedLogic.Factories
{
    public class CardsEffectsContainerFactory
    {
        float _energy;
        float _protection;
        float _attack;
        float _power;
        int _legendaryCardsCount;
        SchoolBonuses _schoolBonuses;
        SharedLogicCore _sharedLogicCore;
        List<string> _setItemsIds;

        public CardsEffectsContainerFactory(SharedLogicCore sharedLogicCore, CardEffectsModule cardEffectsModule)
        {
            _sharedLogicCore = sharedLogicCore;
        }

        public virtual CardsEffectsContainer GetContainer(List<ItemCardState> cardStates, StyleSchoolType schoolType, AdditionEffects additionEffects = null, bool isSponsoredEvent = false)
        {
            List<ItemCard> itemCards = new List<ItemCard>();
            foreach (var cardState in cardStates)
            {
                itemCards.Add( new ItemCard(_sharedLogicCore, cardState.Id, cardState.Quantity));
            }
            // A non-null list marks the set as completed; it is computed before the branch, so
            // both paths report it.
            _setItemsIds = _sharedLogicCore.Context.CardEffectsModule.IsSetCompleted(itemCards);
           
            // A non-default school in a sponsored event still takes the else branch, so card stats
            // are not summed.
            if (schoolType != StyleSchoolType.Default &&!isSponsoredEvent)
            {
                CalculateBase(itemCards);
                CalculateBonusCharacteristics(itemCards, schoolType);
                CalculateSchoolBonuses(itemCards, schoolType);
            }
            else
            {
                // No legendary count is kept in this branch. The stats come from additionEffects
                // as given, or are all zero with no school bonuses when it is null.
                _legendaryCardsCount = 0;
                if (additionEffects != null)
                {
                    _attack = additionEffects.Attack;
                    _energy = additionEffects.Energy;
                    _protection = additionEffects.Protection;
                    _power = additionEffects.Power;
                    _schoolBonuses = additionEffects.SchoolBonuses;
                }
                else
                {
                    _energy = 0;
                    _protection = 0;
                    _attack = 0;
                    _power = 0;
                    _schoolBonuses = null;
                }
            }

            var container = new CardsEffectsContainer
            {
                Energy = _energy,
                Attack = _attack,
                Protection = _protection,
                Power = _power,
                LegendaryCardsCount = _legendaryCardsCount,
                IsSetCompleted = _setItemsIds == null ? false : true,
                SetItemsIds = _setItemsIds,
                SchoolBonuses = _schoolBonuses
            };
            container.RoundValues();
            return container;
        }

        void CalculateSchoolBonuses(List<ItemCard> itemCards, StyleSchoolType schoolType)
        {
            _schoolBonuses = new SchoolBonuses();
            foreach (var itemCard in itemCards)
            {
                // Maps each card Type to whether that card's school matches the requested one; a
                // later card of the same Type overwrites an earlier entry.
                _schoolBonuses[itemCard.ItemCardDef.Type] = itemCard.ItemCardDef.SchoolType == schoolType;
            }
        }

        void CalculateBase(IEnumerable<ItemCard> itemCards)
        {
            _energy = 0;
            _protection = 0;
            _attack = 0;

            foreach (var itemCard in itemCards)
            {
                //коэффициент для расчета бонусов за уровень карты
                float levelBonusCoef = _sharedLogicCore.Context.CardEffectsModule.GetLevelBonusCoefOfCard(itemCard.ItemCardState);

                // Each card uses its own level coefficient: two cards with Energy 10 at
                // coefficients 1 and 2 add up to 30.
                _energy += itemCard.ItemCardDef.Energy * levelBonusCoef;
                _protection += itemCard.ItemCardDef.Protection * levelBonusCoef;
                _attack += itemCard.ItemCardDef.Attack * levelBonusCoef;
            }

            // Power is the unrounded sum of the three totals; rounding happens later in
            // GetContainer.
            _power = _energy + _protection + _attack;
        }

        void CalculateBonusCharacteristics(IEnumerable<ItemCard> itemCards, StyleSchoolType schoolType)
        {
            // Only Legendary rarity is counted; every other rarity adds nothing.
            _legendaryCardsCount = 0;

            foreach (var itemCard in itemCards)
            {
                if (itemCard.ItemCardDef.Rarity == CardRarity.Legendary)
                {
                    _legendaryCardsCount += 1;
                }
            }
        }
    }
}
