using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Listed in Definitions.ClubMission, and no lookup by Id is built.
    /// </summary>
    [Serializable]
    public class ClubMissionDef
    {
        public string Id;
        public string SlotId;
    }
}
