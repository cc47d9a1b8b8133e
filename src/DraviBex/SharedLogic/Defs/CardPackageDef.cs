using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Listed in Definitions.CardPackage, and no lookup by Id is built.
    /// </summary>
    [Serializable]
    public class CardPackageDef
    {
        public string Id;
        public MoneyType MoneyType;
        public int Price;
        public string SetId;
        public string Image;
    }
}
