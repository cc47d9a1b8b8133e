/*
 * Pairs a card's static definition, looked up by id in the core's defs, with a fresh state holding
 * that id and a quantity.
 */
using DraviBex.SharedLogic.Defs;
using S;

namespace DraviBex.SharedLogic.Entity
{
    public class ItemCard
    {
        public ItemCardDef ItemCardDef { get; }

        public ItemCardState ItemCardState { get; }

        public ItemCard(SharedLogicCore sharedLogicCore, string Id, int quantity)
        {
            ItemCardDef = sharedLogicCore.Defs.ItemCardsById[Id];
            ItemCardState = new ItemCardState {Id = Id, Quantity = quantity};
        }
    }
}
