using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// One slot of the card shop; the Max bounds are exclusive.
    /// </summary>
    [Serializable]
    public class CardShopSlotDef
    {
        public bool IsFreeSlot;
        public int RequiredTier;
        public int MinLegendary;
        public int MaxLegendary;
        public int MinRare;
        public int MaxRare;
    }
}
