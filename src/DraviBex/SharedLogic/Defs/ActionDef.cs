using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Definitions keeps these in ActionDefs as a list and builds no lookup.
    /// </summary>
    [Serializable]
    public class ActionDef
    {
        public BattleActionType Type;
        public BattleActionFamily Family;
        public bool IsInitialAction;
    }
}
