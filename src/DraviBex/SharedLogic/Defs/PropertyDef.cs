using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Three prices per property, kept in Definitions.PropertyDefs as a list.
    /// </summary>
    [Serializable]
    public class PropertyDef
    {
        public string Id;
        public int PriceIngame;
        public int PriceReal;
        public int PriceTower;
    }
}
