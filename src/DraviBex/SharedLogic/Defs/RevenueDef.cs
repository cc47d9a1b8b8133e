using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// What a win, quest or step grants.
    /// </summary>
    [Serializable]
    public class RevenueDef
    {
        public string Id;
        public int Ingame;
        public int Real;
        public int Exp;
        public int PRating;
        public string PropertyId;
        public string LockerId;
        public string QuestId;
        public int AchievementPoints;
    }
}
