using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// A retry of a tower round after the price Current costs Price and leads to Next.
    /// </summary>
    [Serializable]
    public class TowerAgainRoundPriceDef
    {
        public string Current;
        public string Next;
        public int Price;
    }
}
