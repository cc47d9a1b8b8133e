/*
 * Builds the starting SportsmanState for a new user from the game definitions. CreateDefaultState
 * fixes the identity fields, then fills in meta progress, styles, campaign levels and tower state
 * by calling the public initializers in that order. Each initializer adds to the lists on the
 * shared state object. Default entries always follow the order of the definition collections they
 * come from.
 */
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using S;

namespace DraviBex.SharedLogic
{
	public static class DefaultState
	{
		public const int DefaultMkAmount = 3;
		public const int DefaultAdvertisementAmount = 1;
		public const int StateVersion = 11;

		public static SportsmanState CreateDefaultState(Definitions defs, int userId)
		{
			// Runs before any helper below, so the definition collections they read are already
			// prepared.
			defs.PopulateOptimizedCollections();

			var state = new SportsmanState
			{
				Character = PlayerChar.mkone,
				UserId = userId,
				RandomSeed = 0,
				Country = "fie",
				HomeCountry = "fie"
			};

			InitializeDefaultStateForMeta(defs, state);
			CreateDefaultStyles(defs, state);
			CreateDefaultLevels(defs, state);
			InitializeTower(defs, state);
			state.Version = StateVersion;
			state.ConcentrationTutorialPassedState = ConcentrationTutorialPassedState.Passed; 			
			// Only the lowest bit is set for new-player tutorial flags. int.MaxValue sets all 31
			// non-sign bits for the old-player flags.
			state.MetaTutorialNewPlayersFlags = 1; 
			state.MetaTutorialOldPlayersFlags = int.MaxValue;
			
			return state;
		}

		public static void InitializeDefaultStateForMeta(Definitions defs, SportsmanState state)
		{
			foreach (var actionDef in defs.ActionDefs.Where(actionDef => actionDef.IsInitialAction))
			{
				state.OpenedActions.Add(new BattleActionState
				{
					IsActivated = true,
					Type = actionDef.Type
				});
			}
			
			state.TournamentData = new PvpTournamentData();

			state.TournamentRating = new EloPlayer
			{
				PlayedGames = 0,
				Rating = 400
			};

			foreach (var questDef in defs.Quests)
			{
				// A quest definition is skipped if its id is already present, or if a
				// tutorial-class quest already in the state has the same QuestType. Example: once
				// tutorial quest A of type T is added, a later definition B of type T is skipped.
				// Each existing entry's id must resolve in QuestsById. This check runs before the
				// AddToDefaultState filter.
				if (state.QuestState.Exists(x => x.Id == questDef.Id || defs.QuestsById[x.Id].QuestClass == QuestClass.Tutorial &&
					 defs.QuestsById[x.Id].QuestType == questDef.QuestType))
				{
					continue;
				}

				if (!questDef.AddToDefaultState)
				{
					continue;
				}

				var questState = new QuestState
				{
					Id = questDef.Id
				};

				state.QuestState.Add(questState);
			}

			// Only slots with an empty LockerId start filled. Each gets the first matching mission
			// in definition order, and a slot with no mission throws.
			var clubMissionSlotDefs = defs.ClubMissionSlots.Where(s => string.IsNullOrEmpty(s.LockerId)).ToArray();
			for (var index = 0; index < clubMissionSlotDefs.Length; index++)
			{
				var slot = clubMissionSlotDefs[index];
				var missionDefs = defs.ClubMission.Where(x => x.SlotId == slot.Id).ToArray();
				if (missionDefs.Length == 0)
				{
					throw new Exception("Not enough club missions for start");
				}
				var firstMission = missionDefs[0];
				state.ClubMissionStates.Add(new ClubMissionState { Id = firstMission.Id });
			}

			state.QuestLogicData = new QuestLogicData
			{
				LastGameResult = EloRatingGameResult.Win
			};

			state.PvpState = new PvpState();

			state.CurrentTournamentId = "first_tournament";
			state.CurrentStyleId = defs.Styles.First().Id;

			var equipCards = state.EquippedCards;
			var cards = new List<ItemCardState>();
			var defaultCards = defs.ItemCards.Where(card => card.IsDefault).ToList();
			for (int i = 0; i < defaultCards.Count; i++)
			{
				var card = new ItemCardState();
				card.Id = defaultCards[i].Id;
				card.Quantity = 1;
				cards.Add(card);
			}
			equipCards.Clear();
			equipCards.AddRange(cards);

			state.ShopCardsState = new ShopCardsState();
			foreach(var slot in defs.CardShopSlots)
			{
				// One empty shop slot is added per slot definition. The definition itself is only
				// counted.
				state.ShopCardsState.Slots.Add(new ShopCardSlot { State = ShopCardSlotState.Empty });
			}

			state.NewLevelUnlocked = true;

			state.SlotStates.AddRange(GetSlotStates());
		}

		/// <summary>
		/// Builds one slot per ItemCardType value in enum order, then moves the fourth entry to the
		/// end. Example: values A,B,C,D,E become A,B,C,E,D. The enum needs at least four values, or
		/// the index access throws.
		/// </summary>
		private static List<SlotState> GetSlotStates()
		{
			var slotStates = new List<SlotState>(5);
			slotStates.AddRange(EnumUtils.GetValues<ItemCardType>().
				Select(cardType => new SlotState { IsNew = false, Type = cardType }));
			var item = slotStates[3];
			slotStates.Remove(item);
			slotStates.Add(item);
			return slotStates;
		}

		public static void CreateDefaultStyles(Definitions defs, SportsmanState state)
		{
			foreach (var style in defs.Styles)
			{
				// Only "classic" starts Selected. Because it is not Opened, the equip step below
				// never picks it.
				if (style.Id == "classic")
				{
					state.StateStyles.Add(new ItemStyle
					{
						Id = style.Id,
						StateStyle = ItemStyleState.Selected,
						SchoolType = style.SchoolGroupId,
					});
				}
				else
				state.StateStyles.Add(new ItemStyle
				{
					Id = style.Id,
					StateStyle = ItemStyleState.Opened,
					SchoolType = style.SchoolGroupId
				});
			}
			// For each of the Master, Light and Heavy schools, the first Opened style in
			// definition order becomes Equiped. First throws if a school has no Opened style.
			state.StateStyles.FindAll(x => x.SchoolType == StyleSchoolType.Master).First(x => x.StateStyle == ItemStyleState.Opened).StateStyle = ItemStyleState.Equiped;
			state.StateStyles.FindAll(x => x.SchoolType == StyleSchoolType.Light).First(x => x.StateStyle == ItemStyleState.Opened).StateStyle = ItemStyleState.Equiped;
			state.StateStyles.FindAll(x => x.SchoolType == StyleSchoolType.Heavy).First(x => x.StateStyle == ItemStyleState.Opened).StateStyle = ItemStyleState.Equiped;
		}

		public static void CreateDefaultLevels(Definitions defs, SportsmanState state)
		{
			var firstTier = defs.LevelTiers[0];
			var firstTierLevels = defs.LevelDefs.Where(x => x.Tier == firstTier.Tier);
			foreach (var levelDef in firstTierLevels)
			{
				state.Levels.Add(new CampaignLevelState
				{
					Id = levelDef.Id,
					EventState = levelDef.Id == "test1" ? EventState.Active : EventState.Disabled,
					CurrenLevel = levelDef.Level
				});
			}
		}

		public static void InitializeTower(Definitions defs, SportsmanState state)
		{
			state.MkEnergy = new EnergyState
			{
				Amount = 0,
				LastSpentTimestamp = 0,
			};

			state.MkTowerStates = new MkTowerStates();

			// Each MkTowerMode gets a state. Only Hard starts unlocked and is set as the active
			// mode.
			const MkTowerMode firstMode = MkTowerMode.Hard;
			foreach (MkTowerMode mode in EnumUtils.GetValues<MkTowerMode>())
			{
				var newTowerState = new MkTowerState { MkTowerMode = mode };

				if (mode == firstMode)
				{
					newTowerState.UnlockedMode = true;
					state.MkTowerStates.ModeActive = mode;
				}
				// Each mode's steps are copied in definition order and all start unpassed and
				// unclaimed.
				var steps = defs.TowerSteps.Where(step => step.TowerMode == mode);
				foreach (var stepDef in steps)
				{
					newTowerState.Steps.Add(new TowerStep
					{
						IsPassed = false,
						IsRevenueGetted = false,
						StepId = stepDef.Id
					});
				}

				state.MkTowerStates.TowerModes.Add(newTowerState);
			}
		}
	}
}
