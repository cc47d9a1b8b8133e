/*
 * Tracks player experience and derives the level from a threshold table built from the experience
 * defs. AddExperience stores the new total, then checks whether the level rose; if so it grants
 * currency, logs, announces lockers for the new level and raises OnLevelUp. Level and the progress
 * values are computed from the current experience on each read.
 */
using System;
using System.Collections.Generic;
using DraviBex.SharedLogicBase;

namespace DraviBex.SharedLogic.Modules
{
    public class ExperienceModule
    {
        public const int LevelUpRevenueSetting = 1;
        private readonly SharedLogicCore _sharedLogicCore;

        /// <summary>
        /// Empty default lambdas let these events be invoked without a null check when nothing has
        /// subscribed.
        /// </summary>
        public Action OnExperienceChanged = () => { };
        public Action<string> OnLockerUnlocked = (s) => { };
        public Action<DateTime> OnLevelUp = (DateTime e) => { };
        
        /// <summary>
        /// Entry i is the minimum experience for level i+1, in the order of the experience defs.
        /// </summary>
        private readonly List<int> _expToLevelTable = new List<int>();

        public ExperienceModule(SharedLogicCore sharedLogicCore)
        {
            _sharedLogicCore = sharedLogicCore;

            foreach (var expDef in _sharedLogicCore.Defs.ExperienceDefs)
            {
                _expToLevelTable.Add(expDef.Experience);
            }
        }

        public int Exp { get { return _sharedLogicCore.State.Experience; } }

        public void AddExperience(int delta, DateTime time)
        {
            // The level is read before the state changes, so the comparison below can detect a
            // rise.
            var oldLevel = Level;
            // A negative delta becomes 0, and the statistics module receives this clamped value.
            delta = LordaraMathf.Max(0, delta);
            _sharedLogicCore.Context.PlayerStatisticsModule.ExperienceAdded(delta);
            _sharedLogicCore.State.Experience = Exp + delta;
            OnExperienceChanged();
            if (oldLevel < Level)
            {
                // This is granted once per call, even when one delta crosses several levels.
                _sharedLogicCore.Context.MoneyModule.AddReal(LevelUpRevenueSetting);
                _sharedLogicCore.Log("level up: " + oldLevel + " => " + Level);
                // Only lockers whose level equals the new level are announced.
                foreach (var def in _sharedLogicCore.Defs.LockerDefs) {
                    if (def.Level != Level) {
                        continue;
                    }
                    OnLockerUnlocked (def.Id);
                }
                OnLevelUp (time);
            }
        }

        public int Level { get { return GetLevelByExp(Exp); } }

        public float LevelUpProgress
        {
            // With table {0, 100, 250} and exp 120: (120 - 100) / (250 - 100) ≈ 0.13. The last level
            // has no next one, so its progress is 0.
            get { return NextLevelExp == CurrentLevelExp ? 0f : ((float)(Exp - CurrentLevelExp) / (float)(NextLevelExp - CurrentLevelExp)); }
        }

        public float LevelUpProgressWithPrize(int prizeExpAmount)
        {
            // The result is not clamped. For example, with table {0, 100, 250}, exp 120 and a
            // prize of 200, the result is (320 - 100) / 150 ≈ 1.47.
            return NextLevelExp == CurrentLevelExp ? 0f : ((float)(Exp + prizeExpAmount - CurrentLevelExp) / (float)(NextLevelExp - CurrentLevelExp));
        }

        public override string ToString()
        {
            return string.Format("Exp: {0} Level: {1} LevelUpProgress: {2}", Exp, Level, LevelUpProgress);
        }

        private int CurrentLevelExp
        {
            get { return GetExpByLevel(Level); }
        }

        private int NextLevelExp
        {
            get { return GetExpByLevel(Level+1); }
        }

        private int GetExpByLevel(int level)
        {
            // At level 0 the clamp reads entry 0. At the top level it reads the last entry, so
            // NextLevelExp equals CurrentLevelExp.
            return _expToLevelTable[LordaraMathf.Clamp(level-1, 0, _expToLevelTable.Count-1)];
        }

        public int GetLevelByExp(int exp)
        {
            // With table {0, 100, 250}, exp 120 stops at index 2 and gives level 2. Exp 250 or
            // more passes every entry and gives 3.
            for (int i = 0; i < _expToLevelTable.Count; i++) {
                if (exp < _expToLevelTable[i]) {
                    return i;
                }
            }
            return _expToLevelTable.Count;
        }
    }
}
