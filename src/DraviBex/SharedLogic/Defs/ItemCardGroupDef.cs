using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// A set of item cards: the cards whose GroupId is Id.
    /// </summary>
    [Serializable]
    public class ItemCardGroupDef
    {
        public string Id;
    }
}
