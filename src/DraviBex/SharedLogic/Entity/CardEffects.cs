/*
 * Holds a card's four combat stats as floats and rounds them to whole numbers; the derived
 * container adds set, legendary and school results for a group of cards.
 */
using System;
using S;

namespace DraviBex.SharedLogic.Entity
{
    public class CardEffectsContainer
    {
        public const int RoundDigits = 0;

        public float Energy { get; set; }

        public float Protection { get; set; }

        public float Attack { get; set; }

        public float Power { get; set; }

        public virtual void RoundValues()
        {
            // Halves move away from zero: 2.5 becomes 3 and -2.5 becomes -3, where the default
            // banker's rounding would give 2 and -2.
            Energy = (float) Math.Round(Energy, RoundDigits, MidpointRounding.AwayFromZero);
            Protection = (float) Math.Round(Protection, RoundDigits, MidpointRounding.AwayFromZero);
            Attack = (float) Math.Round(Attack, RoundDigits, MidpointRounding.AwayFromZero);
            Power = (float) Math.Round(Power, RoundDigits, MidpointRounding.AwayFromZero);

        }
    }

    public class CardsEffectsContainer : CardEffectsContainer
    {
        public int LegendaryCardsCount { get; set; }
        
        public bool IsSetCompleted { get; set; }

        public SchoolBonuses SchoolBonuses { get; set; }

        public System.Collections.Generic.List<string> SetItemsIds { get; set; }
        
        /// <summary>
        /// Only the four inherited stats are rounded; the set, legendary and school members are
        /// left as set.
        /// </summary>
        public override void RoundValues()
        {
            base.RoundValues();
        }
    }
}
