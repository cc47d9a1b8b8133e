using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// One level of a rarity: QuantityToLvlUp cards lead to the next level, -1 marks the top.
    /// </summary>
    [Serializable]
    public class CardRarityDef
    {
        public CardRarity Type;
        public int Level;
        public int QuantityToLvlUp;
        public int Price;
        public float Coef;
    }
}
