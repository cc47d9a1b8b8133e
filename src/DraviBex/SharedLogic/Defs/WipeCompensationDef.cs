using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// What a wiped player with CitiesCompleted passed battles gets back: five fixed cards and eight
    /// slots of a rarity (Random marks an unused slot).
    /// </summary>
    [Serializable]
    public class WipeCompensationDef
    {
        public int CitiesCompleted;
        public string Card1;
        public int Card1Quantity;
        public string Card2;
        public int Card2Quantity;
        public string Card3;
        public int Card3Quantity;
        public string Card4;
        public int Card4Quantity;
        public string Card5;
        public int Card5Quantity;
        public CardRarity Slot1Rartity;
        public int Slot1Quantity;
        public CardRarity Slot2Rartity;
        public int Slot2Quantity;
        public CardRarity Slot3Rartity;
        public int Slot3Quantity;
        public CardRarity Slot4Rartity;
        public int Slot4Quantity;
        public CardRarity Slot5Rartity;
        public int Slot5Quantity;
        public CardRarity Slot6Rartity;
        public int Slot6Quantity;
        public CardRarity Slot7Rartity;
        public int Slot7Quantity;
        public CardRarity Slot8Rartity;
        public int Slot8Quantity;
    }
}
