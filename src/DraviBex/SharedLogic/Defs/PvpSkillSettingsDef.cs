using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Kept as a plain list in Definitions.PvpSkillSettings, with no lookup built.
    /// </summary>
    [Serializable]
    public class PvpSkillSettingsDef
    {
        public float MinPointsToActivate;
        public int MinDifficulty;
        public int MaxDifficulty;
        public float PointsPerWin;
        public float PointsPerDefeat;
    }
}
