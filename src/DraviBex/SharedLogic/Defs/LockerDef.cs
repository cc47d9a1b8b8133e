using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// A locker opened by passing the level MissionId; Level is the player level that announces it.
    /// </summary>
    [Serializable]
    public class LockerDef
    {
        public string Id;
        public string MissionId;
        public int Level;
    }
}
