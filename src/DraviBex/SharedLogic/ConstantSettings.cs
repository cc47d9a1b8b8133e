/*
 * Reads the game's tuning values from the shared settings dictionary into typed properties, all
 * parsed in one pass when the object is built. The constructor stores the core object and the
 * invariant culture, then calls ParseDataFromSettingsDictionary. That method fills each property
 * through GetValue, which turns the stored text into the requested type. Since parsing starts
 * inside the constructor, `sharedLogicCore.Defs.SettingsDictionary` must already hold every key
 * read below before this object is created. The public parse method reads the dictionary again on
 * each call, so calling it later reloads the values.
 */
using System.ComponentModel;
using System.Globalization;

namespace DraviBex.SharedLogic
{
	public class ConstantSettings
	{
		public const string CountryFlagCardId = "country_flag";
		public const string StylesLockerId = "styleslocker";
		public const string CustomizationLockerId = "customizationlocker";

		public const int MaxTowerLevel = 12;
		public const float Eps = 0.0000000001f;

		/// <summary>
		/// The properties with private setters change only through ParseDataFromSettingsDictionary.
		/// Those with public setters can also be overwritten by other code after parsing.
		/// </summary>
		public float BaseStartConcentration { get; private set; }

		public int EnergyForAd { get; private set; }
		
		public float BaseConcentration { get; private set; }

		public float ConcentrationBonusCoef { get; private set; }

		public float BaseConcentrationSpeed { get; private set; }

		public float ConcentrationSpeedBonusCoef { get; private set; }

		public float BaseEvasion { get; private set; }

		public float SameGroupBonusCoef { get; private set; }

		public float SchoolBonusCoef { get; private set; }
		
		public float MasterBonus { get; private set; }

		public float BaseBreak { get; private set; }

		public float SortingTournamentOpponentsCoef { get; private set; }

		public float HoursToUpdateTournament { get; private set; }

		public float EasyCoef { get; private set; }

		public const float FocusDelay = 0.1f;

		public float NormalCoef { get; private set; }

		public float HardCoef { get; private set; }

		public float VeryHardCoef { get; private set; }

		public string FocusTutorialLevelId { get; private set; }

		public float LooseRevenueCoef { get; private set; }

		public float DrawRevenueCoef { get; private set; }

		public float ReplayRevenueCoef { get; private set; }

		public float AttackProtectionToCooldownCoef { get; private set; }

		public float EvasionConcentrationBonusCoef { get; private set; }

		public float EvasionAttackDebuffCoef { get; private set; }

		public float EvasionProtectionBonusCoef { get; private set; }

		public float MaxBreakChance { get; private set; }

		public float BreakAttackBonusCoef { get; private set; }

		public float BreakProtectionDebuffCoef { get; private set; }
		
		public float ConcentrationLossCoef { get; private set; }
		
		public float ConcentrationSpeedLossCoef { get; private set; }

		/// <summary>
		/// These four limits are filled in the same parse pass as the private-set values above.
		/// </summary>
		public float MaxConcentrationSpeedBonus { get; set; }
		
		public float MaxConcentrationLoss { get; set; }

		public float MaxConcentrationSpeedLoss { get; set; }

		public float MaxConcentrationBonus { get; set; }

		public float MasteryCoef { get; private set; }

		public int BronzeTowerPoints { get; private set; }

		public int SilverTowerPoints { get; private set; }

		public int GoldTowerPoints { get; private set; }

		public int MoneyPerLevel { get; private set; }

		public int EventModifier { get; private set; }

		public int BronzeLevel { get; private set; }

		public int SilverLevel { get; private set; }

		public int GoldLevel { get; private set; }

		public int ContestsInTowerLevel { get; private set; }

		public int MaximumTockensCount { get; private set; }

		public int RefillCost { get; private set; }

		public int OnePointRefillDurationSeconds { get; private set; }

		public int VictoryPoints { get; set; }

		public int FlawlessVictoryPoints { get; set; }

		public int AttackPoints { get; set; }

		public int BlockPoints { get; set; }

		/// <summary>
		/// These four set-bonus values are not assigned in ParseDataFromSettingsDictionary, so they
		/// keep their default until other code sets them.
		/// </summary>
		public int EvasionAttackSetBonus { get; set; }
		public int EvasionDefenceSetBonus { get; set; }
		public int BreakAttackSetBonus { get; set; }
		public int BreakDefenceSetBonus { get; set; }

		public int SetBonus { get; set; }

		public float BodyBonusValue { get; set; }
		public float LegsBonusValue { get; set; }
		public float WeaponBonusValue { get; set; }
		public float BannerBonusValue { get; set; }
		public float MkEnergyForAdCooldown { get; set; }
		public float ConcentrationLowCoef { get; set; }

		private readonly SharedLogicCore _sharedLogicCore;
		/// <summary>
		/// Parsing always uses the invariant culture, so a value such as "0.25" reads as a quarter
		/// on every device locale and never depends on a comma decimal separator.
		/// </summary>
		private readonly CultureInfo _ci;

		public ConstantSettings(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
			_ci = CultureInfo.InvariantCulture;
			ParseDataFromSettingsDictionary();
		}

		/// <summary>
		/// Uses the type's standard TypeDescriptor converter to turn the stored text into T, for
		/// example "12" into the int 12. A value the converter cannot parse makes the conversion
		/// throw, and that stops the whole parse pass.
		/// </summary>
		private T GetValue<T>(string key)
		{
			var converter = TypeDescriptor.GetConverter(typeof(T));
			return (T)converter.ConvertFromString(null, _ci, _sharedLogicCore.Defs.SettingsDictionary[key]);
		}

		/// <summary>
		/// The keys are mostly snake_case, but a few near the end are PascalCase and must match the
		/// dictionary exactly. Some keys differ from the property name they fill. Assignments run
		/// in order, so one failing key leaves every property after it unset.
		/// </summary>
		public void ParseDataFromSettingsDictionary()
		{
			BaseStartConcentration = GetValue<float>("base_start_concentration");
			BaseConcentration = GetValue<float>("base_concentration");
			ConcentrationBonusCoef = GetValue<float>("concentration_bonus_coef");

			BaseConcentrationSpeed = GetValue<float>("base_concentration_speed");
			ConcentrationSpeedBonusCoef = GetValue<float>("concentration_speed_bonus_coef");

			BaseEvasion = GetValue<float>("base_evasion");
			BaseBreak = GetValue<float>("base_break");

			SameGroupBonusCoef = GetValue<float>("same_group_bonus_coef");
			SchoolBonusCoef = GetValue<float>("school_bonus_coef");
			MasterBonus = GetValue<float>("master_bonus");
			SortingTournamentOpponentsCoef = GetValue<float>("sorting_tournament_opponents_coef");
			HoursToUpdateTournament = GetValue<float>("hours_to_update_tournament");
			// The difficulty coefficients come from numbered keys: index 0 fills EasyCoef, 1
			// Normal, 2 Hard and 3 VeryHard.
			EasyCoef = GetValue<float>("sportsman_difficult_0");
			NormalCoef = GetValue<float>("sportsman_difficult_1");
			HardCoef = GetValue<float>("sportsman_difficult_2");
			VeryHardCoef = GetValue<float>("sportsman_difficult_3");
			FocusTutorialLevelId = GetValue<string>("focus_tutorial_level_id");

			LooseRevenueCoef = GetValue<float>("loose_revenue_coef");
			DrawRevenueCoef = GetValue<float>("draw_revenue_coef");
			ReplayRevenueCoef = GetValue<float>("replay_revenue_coef");

			AttackProtectionToCooldownCoef = GetValue<float>("attack_protection_to_cooldown_coef");
			EvasionConcentrationBonusCoef = GetValue<float>("evasion_concentration_bonus_coef");
			EvasionAttackDebuffCoef = GetValue<float>("evasion_attack_debuff_coef");
			EvasionProtectionBonusCoef = GetValue<float>("evasion_protection_bonus_coef");

			MaxBreakChance = GetValue<float>("max_break_chance");
			BreakAttackBonusCoef = GetValue<float>("break_attack_bonus_coef");
			BreakProtectionDebuffCoef = GetValue<float>("break_protection_debuff_coef");
			
			ConcentrationSpeedLossCoef = GetValue<float>("concentration_speed_loss_coef");
			ConcentrationLossCoef = GetValue<float>("concentration_loss_coef");
			MaxConcentrationBonus = GetValue<float>("max_concentration_bonus");
			MaxConcentrationSpeedBonus = GetValue<float>("max_concentration_speed_bonus");
			MaxConcentrationLoss = GetValue<float>("max_concentration_loss");
			MaxConcentrationSpeedLoss = GetValue<float>("max_concentration_speed_loss");
			
			MasteryCoef = GetValue<float>("mastery_coef");

			VictoryPoints = GetValue<int>("victory_leaderboard_points");
			FlawlessVictoryPoints = GetValue<int>("flawless_victory_leaderboard_points");
			// AttackPoints is read from the "punctures" key.
			AttackPoints = GetValue<int>("punctures_leaderboard_points");
			BlockPoints = GetValue<int>("block_leaderboard_points");

			BronzeTowerPoints = GetValue<int>("bronze_leaderboard_points");
			SilverTowerPoints = GetValue<int>("silver_leaderboard_points");
			GoldTowerPoints = GetValue<int>("gold_leaderboard_points");

			MoneyPerLevel = GetValue<int>("money_per_level");
			EventModifier = GetValue<int>("event_modifier");
			BronzeLevel = GetValue<int>("bronze_level");
			SilverLevel = GetValue<int>("silver_level");
			GoldLevel = GetValue<int>("gold_level");
			ContestsInTowerLevel = GetValue<int>("contests_in_tower_level");
			MaximumTockensCount = GetValue<int>("maximum_tockens_count");
			RefillCost = GetValue<int>("refill_cost");
			// The property name and the key name differ here.
			OnePointRefillDurationSeconds = GetValue<int>("one_tocken_refill_seconds");
			EnergyForAd = GetValue<int>("energy_for_ad");

			SetBonus = GetValue<int>("set_bonus");
			
			// These five keys are PascalCase, unlike the other keys.
			BodyBonusValue = GetValue<float>("BodyBonusValue");
			LegsBonusValue = GetValue<float>("LegsBonusValue");
			WeaponBonusValue = GetValue<float>("WeaponBonusValue");
			BannerBonusValue = GetValue<float>("BannerBonusValue");
			MkEnergyForAdCooldown = GetValue<float>("MkEnergyForAdCooldown");
			ConcentrationLowCoef = GetValue<float>("concentration_low_coef");
		}
	}
}
