using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Looked up by Id in ItemCardsById and gathered by GroupId into ItemCardGroupsById.
    /// </summary>
    [Serializable]
    public class ItemCardDef
    {
        public string Id;
        public string ItemId;
        public ItemCardType Type;
        public CardRarity Rarity;
        public StyleSchoolType SchoolType;
        public string GroupId;
        public bool IsDefault;
        public bool AllowDrop;
        public float Energy;
        public float Protection;
        public float Attack;
    }
}
