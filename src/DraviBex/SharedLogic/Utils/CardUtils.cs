using System.Collections.Generic;
using S;

namespace DraviBex.SharedLogic.Utils
{
    public static class CardUtils
    {
        public static ItemCardType ItemCardTypeById(SharedLogicCore sharedLogicCore, string id)
        {
            return sharedLogicCore.Defs.ItemCardsById[id].Type;
        }

        /// <summary>
        /// The equipped cards with the quantities of their owned states; a card not owned keeps its
        /// equipped state.
        /// </summary>
        public static List<ItemCardState> Convert(List<ItemCardState> equipped, List<ItemCardState> owned, SharedLogicCore sharedLogicCore)
        {
            var result = new List<ItemCardState>(equipped.Count);
            foreach (var card in equipped)
            {
                result.Add(owned.Find(x => x.Id == card.Id) ?? card);
            }
            return result;
        }

        /// <summary>
        /// Power of the first card less power of the second: negative when the second is stronger.
        /// </summary>
        public static float GetPowerDif(ItemCardState first, ItemCardState second, SharedLogicCore sharedLogicCore)
        {
            var factory = sharedLogicCore.Context.CardEffectsModule.CardEffectsFactory;
            return factory.GetContainer(first).Power - factory.GetContainer(second).Power;
        }
    }
}
