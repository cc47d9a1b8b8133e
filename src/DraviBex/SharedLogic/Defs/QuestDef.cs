using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Id is the key of Definitions.QuestsById, so it must be unique and non-null.
    /// </summary>
    [Serializable]
    public class QuestDef
    {
        public string Id;
        public QuestType QuestType;
        public QuestClass QuestClass;
        public int Amount;
        public BattleActionFamily BattleActionFamily;
        public string StyleGroup;
        public bool AutoRevenue;
        public string RevenueId;
        public bool AddToDefaultState;
    }
}
