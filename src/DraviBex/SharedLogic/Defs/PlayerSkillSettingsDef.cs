using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Kept in a list in Definitions, with no lookup built by Difficulty.
    /// </summary>
    [Serializable]
    public class PlayerSkillSettingsDef
    {
        public float MinPointsToActivate;
        public int Difficulty;
        public float PointsPerWin;
        public float PointsPerDefeat;
        public float RegularEventModifier;
        public float SabreEventModifier;
        public float OneTouchEventModifier;
        public float InfiniteHitsEventModifier;
    }
}
