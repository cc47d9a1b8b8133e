using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Definitions keeps these in AiBehaviorDefs as a list and builds no lookup by Id.
    /// </summary>
    [Serializable]
    public class AIBehaviorDef
    {
        public string Id;
    }
}
