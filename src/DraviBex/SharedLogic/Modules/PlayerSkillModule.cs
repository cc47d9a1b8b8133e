/*
 * Picks difficulty settings from the player's skill points and chooses AI behaviour for PvE
 * fights. The PvE and PvP settings lists are each scanned from the end for the last entry whose
 * activation threshold the points meet. The campaign tier and the PvE skill level combine into a
 * behaviour id when no preset is given.
 */
using System.Linq;
using DraviBex.SharedLogic.Defs;
using S;

namespace DraviBex.SharedLogic.Modules
{
	public class PlayerSkillModule
	{
		private SharedLogicCore _sharedLogicCore;

		public PlayerSkillModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		public int CurrentPveSkillLevel {
			get {
				return CurrentPveSkillDef.Difficulty;
			}
		}

		public int MinPvpSkillLevel {
			get {
				return CurrentPvpSkillDef.MinDifficulty;
			}
		}

		public int MaxPvpSkillLevel {
			get {
				return CurrentPvpSkillDef.MaxDifficulty;
			}
		}

		public AIBehaviorDef GetPveAiBehavior(AISettingsDef aiSettingsDef, int skill) {
			string behaviorId = aiSettingsDef.BehaviorPreset;
			var tier = _sharedLogicCore.Context.CampaignModule.GetCurrentTierDef().Tier;
			if(string.IsNullOrEmpty(behaviorId))
			{
				// Without a preset, the id is the tier's enum name, an underscore and the skill,
				// such as "MoscowTower_2". FirstOrDefault returns null when no def has that id.
				behaviorId = tier + "_" + skill;
			}
			return _sharedLogicCore.Defs.AiBehaviorDefs.FirstOrDefault(x => x.Id == behaviorId);
		}

		public AIBehaviorDef GetPveAiBehaviorBySkill(AISettingsDef aiSettingsDef) {
			var tier = _sharedLogicCore.Context.CampaignModule.GetCurrentTierDef().Tier;
			// The tutorial tier always uses skill 0, whatever the player's points.
			int skillLevel = tier == CampaignTier.Tutorial ? 0 : CurrentPveSkillLevel;
			return GetPveAiBehavior(aiSettingsDef, skillLevel);
		}

		internal PvpSkillSettingsDef CurrentPvpSkillDef{
			get {
				// Scans from the end and returns the last entry whose MinPointsToActivate the
				// points reach. For example, thresholds 0, 100 and 300 with 150 points pick the
				// 100 entry. It returns null if the points reach no threshold.
				for (int i = _sharedLogicCore.Defs.PvpSkillSettings.Count-1; i >= 0; i--) {
					PvpSkillSettingsDef skillSettingsDef = _sharedLogicCore.Defs.PvpSkillSettings[i];
					if (_sharedLogicCore.State.PvpSkillPoints >= skillSettingsDef.MinPointsToActivate) {
						return skillSettingsDef;
					}
				}
				return null;
			}
		}
		internal PlayerSkillSettingsDef CurrentPveSkillDef {
			get {
				for (int i = _sharedLogicCore.Defs.PlayerSkillSettings.Count-1; i >= 0; i--) {
					PlayerSkillSettingsDef skillSettingsDef = _sharedLogicCore.Defs.PlayerSkillSettings[i];
					if (_sharedLogicCore.State.DifficultySkillPoints >= skillSettingsDef.MinPointsToActivate) {
						return skillSettingsDef;
					}
				}
				return null;
			}
		}
	}
}
