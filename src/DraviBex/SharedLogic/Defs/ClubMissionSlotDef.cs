using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Listed in Definitions.ClubMissionSlots, and no lookup by Id is built.
    /// </summary>
    [Serializable]
    public class ClubMissionSlotDef
    {
        public string Id;
        public string LockerId;
    }
}
