using System.Collections.Generic;
using S;

namespace DraviBex.SharedLogic.Entity
{
    /// <summary>
    /// Per card type: whether the equipped card of that type belongs to the current school. A
    /// type never set reads false.
    /// </summary>
    public class SchoolBonuses
    {
        private readonly Dictionary<ItemCardType, bool> _bonuses = new Dictionary<ItemCardType, bool>();

        public bool this[ItemCardType type]
        {
            get
            {
                bool value;
                return _bonuses.TryGetValue(type, out value) && value;
            }
            set { _bonuses[type] = value; }
        }
    }
}
