using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// A card drop: the ids of its CardTagDef slots, in order.
    /// </summary>
    [Serializable]
    public class CardDropDef
    {
        public string Id;
        public System.Collections.Generic.List<string> Slots;
    }
}
