/*
 * Serializable style definition holding identifiers, text fields and three battle actions, which
 * Actions returns as a new array ordered Attack, Defend, Fient on every read.
 */
using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
	[Serializable]
    public class StyleDef
	{
        public string Id;
        public string Name;
        public string Description;
        public string LockerId;
        public string QuestId;
        public S.StyleSchoolType SchoolGroupId;
        public string PropertyId;

        public S.BattleActionType Attack;
        public S.BattleActionType Defend;
        public S.BattleActionType Fient;

        public S.BattleActionType[] Actions { get { return new[] { Attack, Defend, Fient }; } }
    }
}
