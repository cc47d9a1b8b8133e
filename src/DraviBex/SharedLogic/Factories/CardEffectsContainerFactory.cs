/*
 * Computes the stat container for a single card: its definition's energy, protection and attack
 * are scaled by the card's level coefficient, power is their sum, and the result is rounded to
 * whole numbers. GetContainer resets the instance fields, fills them in CalculateBase and copies
 * them into a new container, so the fields are scratch space for one call at a time.
 */
using DraviBex.SharedLogic.Entity;

namespace DraviBex.SharedLogic.Factories
{
    public class CardEffectsContainerFactory
    {
        private float _baseEnergy;
        private float _baseProtection;
        private float _baseAttack;
        private float _basePower;

        float _energy;
        float _protection;
        float _attack;
        float _power;

        private SharedLogicCore _sharedLogicCore;

        public CardEffectsContainerFactory(SharedLogicCore sharedLogicCore)
        {
            _sharedLogicCore = sharedLogicCore;
        }

        public CardEffectsContainer GetContainer(string cardId, int quantity)
        {
            ResetCalculates();

            var itemCard = new ItemCard(_sharedLogicCore, cardId, quantity);

            // Power is summed before rounding, so it can differ from the sum of the rounded stats:
            // 0.5 for each stat gives Power 1.5, rounded to 2, but stats of 1, 1 and 1.
            CalculateBase(itemCard);
            var container = new CardEffectsContainer
            {
                Attack = _attack,
                Energy = _energy,
                Protection = _protection,
                Power = _power
            };
            container.RoundValues();
            return container;
        }

        public CardEffectsContainer GetContainer(S.ItemCardState cardState)
        {
            return GetContainer(cardState.Id, cardState.Quantity);
        }

        void ResetCalculates()
        {
            _power = _attack = _protection = _energy = _basePower = _baseAttack = _baseProtection = _baseEnergy = 0;
        }

        void CalculateBase(ItemCard card)
        {
            //коэффициент для расчета бонусов за уровень карты
            float levelBonusCoef = _sharedLogicCore.Context.CardEffectsModule.GetLevelBonusCoefOfCard(card.ItemCardState);

            // Example: a def with Energy 10, Protection 20 and Attack 30 at coefficient 1.5 gives
            // 15, 30 and 45, and power 90.
            _baseEnergy = card.ItemCardDef.Energy * levelBonusCoef;
            _baseProtection = card.ItemCardDef.Protection * levelBonusCoef;
            _baseAttack = card.ItemCardDef.Attack * levelBonusCoef;
            _basePower = _baseEnergy + _baseProtection + _baseAttack;

            _energy = _baseEnergy;
            _protection = _baseProtection;
            _attack = _baseAttack;
            _power = _basePower;
        }
    }
}
