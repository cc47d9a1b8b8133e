using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// The badge shown for a campaign tier (Level).
    /// </summary>
    [Serializable]
    public class DevisionDef
    {
        public int Level;
        public string Icon;
    }
}
