using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// TriggerId is the key Definitions groups these by, so it must not be null.
    /// </summary>
    [Serializable]
    public class MessageEventDef
    {
        public string Id;
        public string TriggerId;
        public MessageEventTriggerType TriggerType;
    }
}
