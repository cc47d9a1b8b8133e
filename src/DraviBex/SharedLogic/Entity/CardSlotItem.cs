using S;

namespace DraviBex.SharedLogic.Entity
{
    /// <summary>
    /// A card picked for a shop slot; ItemCardState stays null for a slot to be filled later.
    /// </summary>
    public class CardSlotItem
    {
        public ItemCardState ItemCardState;
        public int SlotIndex;
    }
}
