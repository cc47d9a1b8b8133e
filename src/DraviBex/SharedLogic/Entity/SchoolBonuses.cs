using System.Collections.Generic;
using S;

namespace DraviBex.SharedLogic.Entity
{
    /// <summary>
    /// Per card type: whether the equipped card of that type belongs to the current school.
    /// </summary>
    public class SchoolBonuses
    {
        private readonly Dictionary<ItemCardType, bool> _bonuses = new Dictionary<ItemCardType, bool>();

        public bool this[ItemCardType type]
        {
            set { _bonuses[type] = value; }
        }
    }
}
