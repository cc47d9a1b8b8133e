using System.Collections.Generic;
using System.Linq;
using DraviBex.SharedLogic.Defs;

namespace DraviBex.SharedLogic.Utils
{
    public static class CardSetUtils
    {
        /// <summary>
        /// The drop's slots as card tags, in the drop's order; an unknown tag id throws.
        /// </summary>
        public static List<CardTagDef> GetAllSlot(CardDropDef cardDropDef, SharedLogicCore sharedLogicCore)
        {
            return cardDropDef.Slots.Select(id => sharedLogicCore.Defs.CardTags.First(x => x.Id == id)).ToList();
        }
    }
}
