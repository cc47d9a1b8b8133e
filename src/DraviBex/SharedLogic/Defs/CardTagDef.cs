using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// One slot of a card drop. Item slots roll a rarity by the three chances, which sum to 100.
    /// </summary>
    [Serializable]
    public class CardTagDef
    {
        public string Id;
        public CardTagType Type;
        public int MinMoneyDrop;
        public int MaxMoneyDrop;
        public float HardDropChance;
        public float CommonDropChance;
        public float RareDropChance;
        public float LegendaryDropChance;
        public int CommonDropFactor;
        public int RareDropFactor;
        public int LegendaryDropFactor;
        public string CompulsoryItemCardId;
    }
}
