/*
 * Tracks quest progress kept in the shared state's QuestState list and matched to quest
 * definitions by id, advancing counters when other modules raise events or when battle and PvP
 * results arrive. The counter helpers bump Completed, raise OnQuestCompletedIncrement and then
 * call CheckCompletion; once progress reaches the def's Amount outside the cooldown window,
 * CompleteQuest runs. CompleteQuest swaps a finished contract for a random new one, or opens the
 * style of a hidden quest, and registers completion only once, granting automatic revenue at that
 * point. Manually claimed revenue can name a follow-up quest that inherits the surplus progress.
 * Contracts are drawn at random from PutOrchestrator defs the player does not already hold.
 */
namespace DraviBex.SharedLogic.Modules
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using DraviBex.SharedLogic.Defs;
	using DraviBex.SharedLogic.Utils;

	using S;

	public class QuestModule
	{
		/// <summary>
		/// Gives access to Defs, State, Context (other modules and Random) and Log; every method
		/// reads and writes quest data through it.
		/// </summary>
		SharedLogicCore _sharedLogicCore;

		/// <summary>
		/// Number of contract quests that RerollContracts draws.
		/// </summary>
		const int ContractCount = 3;

		/// <summary>
		/// Level id that both FacebookPvp quest types in ProcessResults require before they count a
		/// result.
		/// </summary>
		const string FacebookPvpFriendLevel = "facebook_pvp_friend";

		TutorialModule _tutorialModule;

		public event Action<QuestDef> OnQuestCompleted;

		/// <summary>
		/// A four-hour window measured from a quest's Timestamp. During it, counters still rise
		/// through the helpers, but CheckCompletion does not complete the quest and ProcessResults
		/// skips the quest entirely.
		/// </summary>
		private TimeSpan QuestCooldown
		{
			get { return new TimeSpan(0, 4, 0, 0); }
		}

		/// <summary>
		/// These delegates start as empty lambdas, so they are invoked directly with no null check,
		/// unlike OnQuestCompleted which is invoked with ?.Invoke.
		/// </summary>
		public Action<string> OnNewQuest = (string questId) => { };
		public Action<string, int> OnQuestCompletedIncrement = (string questId, int count) => { };
		public Action OnListChanged = () => { };
		public Action<string> OnLockerUnlocked = (string lockerId) => { };
		public Action<string> OnPropertyOwned = (string propertyId) => { };

		public Action<string> OnUnlockedStyle = x => { };

		public QuestModule(
			SharedLogicCore sharedLogicCore,
			StyleModule styleModule,
			PvpModule pvpModule,
			ClubModule clubModule,
			PropertyModule propertyModule,
			LockerModule lockerModule,
			TutorialModule tutorialModule,
			CampaignModule campaignModule,
			PlayerStatisticsModule statisticsModule)
		{
			_sharedLogicCore = sharedLogicCore;

			// Each subscription routes another module's event into a counter update in this
			// module.
			pvpModule.OnCompleteTournament += OnCompleteTournament;
			clubModule.OnMissionCompleted += OnMissionCompleted;
			propertyModule.OnBuyStyle += OnBuyStyle;

			_tutorialModule = tutorialModule;
			_tutorialModule.OnActionLearned += OnActionLearned;

			statisticsModule.OnWinWithNewStyle += OnWinWithNewStyle;
			campaignModule.NewCityUnlocked += OnNewCityUnlocked;
			campaignModule.OnEventCompleted += EventCompleted;
			}

		/// <summary>
		/// Zero ticks plus the cooldown, four hours after DateTime.MinValue. Events that carry no
		/// time use it. A quest with Timestamp 0 ends its cooldown at exactly this instant, and
		/// since the check is time &lt; end, 4h &lt; 4h is false and it can complete. A quest
		/// stamped at any later real time stays in cooldown for these events.
		/// </summary>
		private DateTime AchievementDefaultTimestamp => new DateTime(0) + QuestCooldown;

		/// <summary>
		/// True when any achievement has completion registered but its revenue has not yet been
		/// claimed through GetQuestRevenue.
		/// </summary>
		public bool HasUnusedAchievements
		{
			get
			{
				var states = AchievementStates;
				foreach(var questState in states)
				{
					if(questState.CompleteRegistred && !questState.RevenueUsed)
						return true;
				}
				return false;
			}
		}
		private void OnWinWithNewStyle()
		{
			IncrementCompletedCounter(QuestType.StartTrainingStyle, AchievementDefaultTimestamp);
		}

		private void OnActionLearned(TutorialActionFlags tutorialActionFlags)
		{
			// The predicate matches only once every tutorial action is learned, so calls before
			// that change nothing, and each call after that point increments again.
			IncrementCompletedCounter(x => (x.QuestType == QuestType.UseAllStyles && _tutorialModule.IsAllActionLearned), AchievementDefaultTimestamp);
		}

		/// <summary>
		/// Buying a style's property completes the linked quest whatever its progress, skipping the
		/// Amount check in CompleteQuest. The quest is then removed from the list and the style is
		/// opened. First, the QuestsById indexer and GetQuestState all throw when the style, def or
		/// state is missing.
		/// </summary>
		void OnBuyStyle(string propertyId)
		{
			var style = _sharedLogicCore.Defs.Styles.First(x => x.PropertyId == propertyId);
			var questDef = _sharedLogicCore.Defs.QuestsById[style.QuestId];
			var questState = GetQuestState(questDef.Id);

			if(!questState.CompleteRegistred)
			{
				questState.CompleteRegistred = true;
				if(questDef.AutoRevenue)
					GiveRevenue(questDef, AchievementDefaultTimestamp);
				OnQuestCompleted?.Invoke(questDef);
			}

			RemoveQuest(questDef.Id);
			_sharedLogicCore.Context.StyleModule.OpenStyle(style.Id);
		}

		/// <summary>
		/// Sets the state of the style entry with this id. First throws InvalidOperationException
		/// when no entry matches.
		/// </summary>
		internal void ChangeStateStyle(string id, ItemStyleState state)
		{
			var finded = _sharedLogicCore.State.StateStyles.First(x => x.Id == id);
			if (finded == null)
				throw new Exception("Styles nothing found on StateStyles");

			finded.StateStyle = state;
		}

		void OnMissionCompleted(string s)
		{
			IncrementCompletedCounter(QuestType.Doctor_CompleteWorkNTimes, AchievementDefaultTimestamp);
		}

		void OnCompleteTournament(DateTime dateTime)
		{
			IncrementCompletedCounter(QuestType.TakePartTournament, dateTime);
		}

		internal void OnSuperFastAttack(DateTime time)
		{
			IncrementCompletedCounter(QuestType.MakeNSuperQuickAttack, time);
		}

		internal void CheckSuperFastAttack(int counterSuperFastAttack, DateTime time)
		{
			AddCompletedCounter(QuestType.MakeNSuperQuickAttack, counterSuperFastAttack, time);
		}

		/// <summary>
		/// Only the first equipped card is inspected. Nothing happens if no card is equipped, if
		/// that card is a default one, or if the card set is not completed; otherwise every
		/// CollectSetEquip quest gains one.
		/// </summary>
		internal void OnEquipCard(DateTime time)
		{
			var equipped = _sharedLogicCore.Context.ItemCardModule.EquippedCards.FirstOrDefault();

			if (equipped == null)
				return;

			var def = _sharedLogicCore.Defs.ItemCardsById[equipped.Id];

			if (def.IsDefault)
				return;

			if (!_sharedLogicCore.Context.ItemCardModule.CardEffects.IsSetCompleted)
				return;

			for (int i = 0; i < _sharedLogicCore.State.QuestState.Count; i++)
			{
				var questState = _sharedLogicCore.State.QuestState[i];
				var questDef = _sharedLogicCore.Defs.QuestsById[questState.Id];
				if (questDef.QuestType == QuestType.CollectSetEquip)
				{
					_sharedLogicCore.Log($"Inc QuestType.CollectSet {equipped.Id} {questState.Id}");
					IncrementCompletedCounter(questState, questDef, time);
				}
			}
		}

		void EventCompleted(DateTime time)
		{
			var questStates = _sharedLogicCore.State.QuestState;
			ForeachQuest((questDef, i) =>
			{
				if (questDef.QuestType == QuestType.CompletedNEventWithNamePart)
				{
					IncrementCompletedCounter(questStates[i], questDef, time);
				}
			});
		}

		void OnNewCityUnlocked(CampaignTier newTier, DateTime time)
		{
			var questStates = _sharedLogicCore.State.QuestState;
			ForeachQuest((questDef, i) =>
			{
				if (questDef.QuestType == QuestType.CompleteCityNTimes)
				{
					IncrementCompletedCounter(questStates[i], questDef, time);
				}
			});
		}

		/// <summary>
		/// Walks the list from the end. An action whose completion removes or replaces the entry at
		/// i only shifts entries that were already visited, so none of the unvisited quests are
		/// skipped.
		/// </summary>
		void ForeachQuest(Action<QuestDef, int> action)
		{
			var questStates = _sharedLogicCore.State.QuestState;
			for (int i = questStates.Count - 1; i >= 0; i--)
			{
				var questDef = _sharedLogicCore.Defs.QuestsById[questStates[i].Id];
				action(questDef, i);
			}
		}

		internal void RegisterBattleAction(string levelId, BattleActionType action, bool isFirst, DateTime time)
		{
			// Stored so that a later ProcessResults can check BlockAndWin quests against the last
			// action used.
			_sharedLogicCore.State.QuestLogicData.LastUsedAction = action;

			// First throws when no action def has this type.
			var actionFamily = _sharedLogicCore.Defs.ActionDefs.First(x => x.Type == action).Family;

			var questStates = _sharedLogicCore.State.QuestState;
			for (int i = 0; i < questStates.Count; i++)
			{
				var q = _sharedLogicCore.Defs.QuestsById[questStates[i].Id];
				// Contract quests only count actions made on PvP levels; other quest classes count
				// on any level.
				if (q.QuestClass == QuestClass.PutOrchestrator && !IsPVPLevel(levelId))
					continue;

				// UsePunchNTimes matches by action family. Block_FirstHitOk ignores the action and
				// counts whenever isFirst is set.
				if (q.QuestType == QuestType.UsePunchNTimes && q.BattleActionFamily == actionFamily)
				{
					IncrementCompletedCounter(questStates[i], q, time);
				}
				else if (q.QuestType == QuestType.Block_FirstHitOk && isFirst)
				{
					IncrementCompletedCounter(questStates[i], q, time);
				}
			}
		}

		bool IsPVPLevel(string levelId)
		{
			// First throws when the level id is unknown.
			var def = _sharedLogicCore.Defs.LevelDefs.First(x => x.Id == levelId);
			return def.CampaignSection == CampaignSection.PvpPlay;
		}

		/// <summary>
		/// Unlike the event helpers, this method skips quests in cooldown altogether, so a win
		/// during the window adds nothing to them. When the loop ends, the result is stored and
		/// OnListChanged fires if any quest progressed.
		/// </summary>
		internal void ProcessResults(S.CommandPvpProcessResults cmd, DateTime time)
		{
			var atLeastOneQuestProgressed = false;
			var questStates = _sharedLogicCore.State.QuestState;
			for (var i = 0; i < questStates.Count; i++)
			{
				if (IsQuestInCooldown(time, questStates[i])) continue;

				var q = _sharedLogicCore.Defs.QuestsById[questStates[i].Id];
				if (q.QuestClass == QuestClass.PutOrchestrator && !IsPVPLevel(cmd.CurrentLevel))
					continue;

				switch (q.QuestType)
				{
					case QuestType.WinNPvpBattles:
						if (cmd.Result == EloRatingGameResult.Win)
						{
							// An increment always reports progress, so it may overwrite the flag;
							// a reset reports it only when it cleared a count and is or-ed in, so
							// it never clears an earlier quest's progress.
							atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
						}
						break;

					case QuestType.FacebookPvpFriendWinNTimes:
						if (cmd.Result == EloRatingGameResult.Win && cmd.CurrentLevel == FacebookPvpFriendLevel)
						{
							atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
						}
						break;

					case QuestType.FacebookPvpFriendWinNTimesStraight:
						if (cmd.CurrentLevel == FacebookPvpFriendLevel)
						{
							atLeastOneQuestProgressed |= (cmd.Result == EloRatingGameResult.Win)
								? IncrementCompletedCounter(questStates[i], q, time)
								: ResetCompletedCounter(questStates[i]);
						}
						break;

					case QuestType.PvpWinWithoutTimeMista:
						if (!cmd.DefendActionUsed && cmd.Result == EloRatingGameResult.Win)
						{
							atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
						}
						break;

					case QuestType.PvpWinWithoutPoints:
						if (cmd.OpponentHits == 0 && cmd.OpponentPoints == 0 && cmd.Result == EloRatingGameResult.Win)
						{
							atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
						}
						break;

					case QuestType.BlockAndWin:
						// Null means RegisterBattleAction has recorded no action yet, so the quest
						// cannot match.
						if (_sharedLogicCore.State.QuestLogicData.LastUsedAction == BattleActionType.Null)
							break;
						var def = _sharedLogicCore.Defs.ActionDefs.First(x => x.Type == _sharedLogicCore.State.QuestLogicData.LastUsedAction);
						if (q.BattleActionFamily == def.Family && cmd.Result == EloRatingGameResult.Win)
						{
							atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
						}
						break;

					case QuestType.FiveWinInRows:
						atLeastOneQuestProgressed |= (cmd.Result == EloRatingGameResult.Win)
							? IncrementCompletedCounter(questStates[i], q, time)
							: ResetCompletedCounter(questStates[i]);
						break;

					case QuestType.WinTournamentBattle:
						if (cmd.Result == EloRatingGameResult.Win)
						{
							var levelDef = _sharedLogicCore.Defs.LevelDefs.First(x => x.Id == cmd.CurrentLevel);
							// Only wins on the Tier_0 WeakTournament1 level count.
							if (levelDef.Tier == CampaignTier.Tier_0 && levelDef.EventType == CampaignEventType.WeakTournament1)
							{
								atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
							}
						}
						break;

					case QuestType.WinNBattlesWithStyle:
						if (cmd.Result == EloRatingGameResult.Win && _sharedLogicCore.Context.StyleModule.CurrentStyleId == q.StyleGroup)
						{
							atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
						}
						break;

					case QuestType.WinNFirstPeriodBattles:
						if (cmd.Result == EloRatingGameResult.Win)
						{
							var state = _sharedLogicCore.Context.CampaignModule.GetLevelState(cmd.CurrentLevel);
							var levelDef = _sharedLogicCore.Defs.LevelDefsById[cmd.CurrentLevel];
							// Counts only when the level state shows exactly one pass, which
							// restricts it to campaign levels cleared for the first time.
							if (levelDef.IsCampaign && state.PassedCounter == 1)
							{
								atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
							}
						}
						break;

					case QuestType.WinNSmelterBattles:
						if (cmd.Result == EloRatingGameResult.Win)
						{
							var levelDef = _sharedLogicCore.Defs.LevelDefs.First(x => x.Id == cmd.CurrentLevel);
							if (levelDef.CampaignSection == CampaignSection.PvpPlay)
							{
								atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
							}
						}
						break;

					case QuestType.WinWithNHits:
						if (cmd.Result == EloRatingGameResult.Win)
						{
							// The 12-hit threshold is fixed here; the def's Amount still sets how
							// many such wins are needed.
							if (cmd.PlayerHits >= 12)
							{
								atLeastOneQuestProgressed = IncrementCompletedCounter(questStates[i], q, time);
							}
						}
						break;
				}
			}

			_sharedLogicCore.State.QuestLogicData.LastGameResult = cmd.Result;

			if (atLeastOneQuestProgressed)
				OnListChanged.Invoke();
		}

		private void AddCompletedCounter(QuestType questType, int counter, DateTime timeStamp)
		{
			AddCompletedCounter(def => def.QuestType == questType, counter, timeStamp);
		}

		/// <summary>
		/// Iterates a ToList snapshot because CompleteQuest can remove or replace entries in the
		/// live list during the loop. A replaced state is still visited from the snapshot, but a
		/// newly inserted contract is not.
		/// </summary>
		void AddCompletedCounter(Func<QuestDef, bool> questChecker, int counter, DateTime time)
		{
			foreach (var questState in _sharedLogicCore.State.QuestState.ToList())
			{
				var def = _sharedLogicCore.Defs.QuestsById[questState.Id];
				if (questChecker(def))
				{
					AddCompletedCounter(questState, def, counter, time);
				}
			}
		}

		/// <summary>
		/// Adds the whole batch before checking. For example, Completed 3 plus 4 gives 7; with
		/// Amount 5, and outside cooldown, the quest completes in a single call.
		/// </summary>
		private void AddCompletedCounter(QuestState state, QuestDef def, int counter, DateTime time)
		{
			state.Completed += counter;
			OnQuestCompletedIncrement(state.Id, state.Completed);
			CheckCompletion(time, state, def);	
		}

		/// <summary>
		/// Returns whether a nonzero count was cleared, which ProcessResults uses as its progress
		/// flag. It raises no OnQuestCompletedIncrement.
		/// </summary>
		private bool ResetCompletedCounter(QuestState questState)
		{
			var result = questState.Completed != 0;
			questState.Completed = 0;
			return result;
		}

		private void IncrementCompletedCounter(QuestType questType, DateTime time)
		{
			IncrementCompletedCounter(def => def.QuestType == questType, time);
		}

		/// <summary>
		/// Applies a single increment to every quest in a snapshot of the list whose def matches
		/// the predicate.
		/// </summary>
		void IncrementCompletedCounter(Func<QuestDef, bool> questChecker, DateTime time)
		{
			foreach (var questState in _sharedLogicCore.State.QuestState.ToList())
			{
				var def = _sharedLogicCore.Defs.QuestsById[questState.Id];
				if (questChecker(def))
				{
					IncrementCompletedCounter(questState, def, time);
				}
			}
		}

		/// <summary>
		/// Like the overload above, but the predicate can also read the quest's current state.
		/// </summary>
		private void IncrementCompletedCounter(Func<QuestDef, QuestState, bool> questChecker, DateTime time)
		{
			foreach (var questState in _sharedLogicCore.State.QuestState.ToList())
			{
				var def = _sharedLogicCore.Defs.QuestsById[questState.Id];
				if (questChecker(def, questState))
				{
					IncrementCompletedCounter(questState, def, time);
				}
			}
		}

		/// <summary>
		/// Always returns true, which lets ProcessResults assign its progress flag straight from
		/// the call.
		/// </summary>
		private bool IncrementCompletedCounter(QuestState state, QuestDef def, DateTime time)
		{
			state.Completed++;
			OnQuestCompletedIncrement(state.Id, state.Completed);
			CheckCompletion(time, state, def);
			return true;
		}

		/// <summary>
		/// In cooldown, progress keeps building while completion waits for a later call that
		/// reaches this check after the window ends.
		/// </summary>
		void CheckCompletion(DateTime time, QuestState questState, QuestDef questDef)
		{
			if (IsQuestInCooldown(time, questState)) return;

			if (questState.Completed >= questDef.Amount)
			{
				CompleteQuest(questDef.Id, time);
			}
		}

		bool IsQuestInCooldown(DateTime time, QuestState quest)
		{
			// Timestamp holds ticks. A quest stamped at 10:00 is in cooldown until 14:00, so a
			// time of 13:59 returns true and 14:00 returns false.
			var cooldown = new DateTime(quest.Timestamp) + QuestCooldown;
			return time < cooldown;
		}

		/// <summary>
		/// Adjusts progress without raising OnQuestCompletedIncrement and without a completion
		/// check. GetQuestState throws when the quest is absent.
		/// </summary>
		internal void IncreaseCompletedNumber(string questId, int delta)
		{
			var quest = GetQuestState(questId);
			quest.Completed += delta;
		}

		/// <summary>
		/// Throws when progress is below Amount, so callers must ensure the count first.
		/// </summary>
		internal void CompleteQuest(string questId, DateTime time)
		{
			var questState = GetQuestState(questId);
			var questDef = _sharedLogicCore.Defs.QuestsById[questState.Id];

			if (questState.Completed < questDef.Amount)
				throw new Exception($"Can't complete quest with id = {questId} questState.Completed: {questState.Completed} questDef.Amount: {questDef.Amount}");

			// A finished contract is replaced in place, and then every CompleteNContracts quest
			// gains one.
			if (questDef.QuestClass == QuestClass.PutOrchestrator)
			{
				ReplaceQuestOnNewRandom(questId, time);
				IncrementCompletedCounter(QuestType.CompleteNContracts, time);
			}
			else if(questDef.QuestClass == QuestClass.Hidden)
			{
				var style = _sharedLogicCore.Defs.Styles.First(x => x.QuestId == questDef.Id);
				if(style != null)
				{
					OnUnlockedStyle(style.Id);
					_sharedLogicCore.Context.StyleModule.OpenStyle(style.Id);
				}
				RemoveQuest(questId);
			}

			// CompleteRegistred makes completion registration, automatic revenue and
			// OnQuestCompleted happen at most once for this state.
			if (!questState.CompleteRegistred)
			{
				questState.CompleteRegistred = true;
				if (questDef.AutoRevenue)
					GiveRevenue(questDef, time);

				OnQuestCompleted?.Invoke(questDef);
			}
		}

		/// <summary>
		/// Manual claim of a quest's reward. RevenueUsed blocks a second claim. If any revenue
		/// entry with the quest's RevenueId names a follow-up quest, the claimed quest is removed,
		/// even when no state for the follow-up is found.
		/// </summary>
		internal void GetQuestRevenue(string questId, DateTime dateTime)
		{
			var questState = GetQuestState(questId);
			if (questState.RevenueUsed)
				return;
			questState.RevenueUsed = true;

			var questDef = _sharedLogicCore.Defs.Quests.First(x => x.Id == questState.Id);
			GiveRevenue(questDef, dateTime);
			var revenues = _sharedLogicCore.Defs.Revenues.Where(x => x.Id == questDef.RevenueId);
			var questRevenue = revenues.FirstOrDefault(x => !string.IsNullOrEmpty(x.QuestId));

			if (questRevenue != null)
			{
				var nextQuestState = _sharedLogicCore.State.QuestState.FirstOrDefault(x => x.Id == questRevenue.QuestId);
				if (nextQuestState != null)
				{
					// The follow-up quest takes the surplus over Amount; with Completed 7 and
					// Amount 5 it starts at 2, and it is checked against its own def.
					nextQuestState.Completed = questState.Completed - questDef.Amount;
					OnQuestCompletedIncrement(nextQuestState.Id, nextQuestState.Completed);
					CheckCompletion(dateTime, nextQuestState, _sharedLogicCore.Defs.QuestsById[nextQuestState.Id]);
				}

				RemoveQuest(questId);
			}
		}

		/// <summary>
		/// Removes the first entry with this id.
		/// </summary>
		private void RemoveQuest(string questId)
		{
			var questState = _sharedLogicCore.State.QuestState.FirstOrDefault(x => x.Id == questId);
			_sharedLogicCore.State.QuestState.Remove(questState);
		}

		internal void ReplaceQuestOnNewRandom(string questId, DateTime time)
		{
			// The candidate list is built while the finished contract is still in the list, so it
			// can never be drawn to replace itself.
			var list = _sharedLogicCore.Defs.Quests
				.Where(x => x.QuestClass == QuestClass.PutOrchestrator && _sharedLogicCore.State.QuestState.All(q => q.Id != x.Id))
				.ToArray();

			var questState = _sharedLogicCore.State.QuestState.FirstOrDefault(x => x.Id == questId);
			var index = _sharedLogicCore.State.QuestState.IndexOf(questState);
			_sharedLogicCore.State.QuestState.RemoveAt(index);

			var rnd = _sharedLogicCore.Context.Random.RandomInt(list.Length);

			var generatedQuest = list[rnd];

			// The new contract goes into the same slot. Its Timestamp is the current time, so it
			// sits in cooldown for four hours.
			_sharedLogicCore.State.QuestState.Insert(index,
				new QuestState
				{
					Id = generatedQuest.Id,
					Timestamp = time.Ticks,
					Completed = 0
				});

			OnNewQuest(generatedQuest.Id);
			OnListChanged();
		}

		/// <summary>
		/// Grants every revenue entry whose Id matches, so one RevenueId can yield several rewards.
		/// Throws when none match.
		/// </summary>
		private void GiveRevenue(QuestDef questDef, DateTime dateTime)
		{
			bool added = false;
			for (int i = 0; i < _sharedLogicCore.Defs.Revenues.Count; i++)
			{
				if (_sharedLogicCore.Defs.Revenues[i].Id != questDef.RevenueId)
					continue;
				added = true;
				GiveRevenue(_sharedLogicCore.Defs.Revenues[i], dateTime);
			}
			if (!added)
				throw new Exception("Can't find revenue with id " + questDef.RevenueId + " specified in quest def with id " + questDef.Id);
		}

		internal void GiveRevenue(RevenueDef revenue, DateTime dateTime)
		{
			// The first two callbacks forward the revenue's property and locker ids to
			// OnPropertyOwned and OnLockerUnlocked; the third does nothing.
			RevenueUtils.GiveRevenue(_sharedLogicCore, revenue, dateTime, def => OnPropertyOwned(revenue.PropertyId), def => OnLockerUnlocked(revenue.LockerId), def => { });
		}

		internal void RerollContracts(DateTime timestamp)
		{
			// Drops every contract quest whose id exists in the defs; entries with unknown ids are
			// kept.
			_sharedLogicCore.State.QuestState.RemoveAll(state => _sharedLogicCore.Defs.QuestsById.ContainsKey(state.Id) && _sharedLogicCore.Defs.QuestsById[state.Id].QuestClass == QuestClass.PutOrchestrator);

			for (var i = 0; i < ContractCount; i++)
			{
				// The candidates are recomputed on each pass after the previous pick is added, so
				// the three contracts are distinct.
				var list = _sharedLogicCore.Defs.Quests.FindAll(x => x.QuestClass == QuestClass.PutOrchestrator && _sharedLogicCore.State.QuestState.All(q => q.Id != x.Id));

				var rnd = _sharedLogicCore.Context.Random.RandomInt(list.Count);

				var generatedQuest = list[rnd];
				// Back-dating by the cooldown puts each new contract exactly at the end of its
				// window, so it can complete at once.
				_sharedLogicCore.State.QuestState.Add(new QuestState { Id = generatedQuest.Id, Timestamp = (timestamp - QuestCooldown).Ticks, Completed = 0 });
				OnNewQuest(generatedQuest.Id);
			}

			OnListChanged();
		}

		/// <summary>
		/// Throws instead of returning null, so callers can rely on getting a state.
		/// </summary>
		QuestState GetQuestState(string questId)
		{
			var state = _sharedLogicCore.State.QuestState.FirstOrDefault(x => x.Id == questId);
			if (state == null)
			{
				throw new Exception("Can't find quest with id = " + questId);
			}
			return state;
		}

		/// <summary>
		/// Adds countOfBlocks to every DoNHits and DoNPointBlocks quest. Unlike the helpers, it
		/// raises no OnQuestCompletedIncrement, only the completion check.
		/// </summary>
		internal void RegisterBlock(string levelId, int countOfBlocks, DateTime time)
		{
			var questStates = _sharedLogicCore.State.QuestState;
			for (int i = 0; i < questStates.Count; i++)
			{
				QuestDef q;
				try
				{
					q = _sharedLogicCore.Defs.QuestsById[questStates[i].Id];
				}
				catch (KeyNotFoundException)
				{
					// Rethrows the missing-def lookup with the offending quest id in the message.
					throw new Exception("Thrown on the " + questStates[i].Id);
				}
				if (q.QuestClass == QuestClass.PutOrchestrator && !IsPVPLevel(levelId))
					continue;

				if (q.QuestType == QuestType.DoNHits || q.QuestType == QuestType.DoNPointBlocks)
				{
					questStates[i].Completed += countOfBlocks;
					CheckCompletion(time, questStates[i], q);
				}
			}
		}

		/// <summary>
		/// Builds a new list on each access. The QuestsById indexer throws if a state's id has no
		/// def.
		/// </summary>
		public List<QuestState> AchievementStates
		{
			get
			{
				var questStates = _sharedLogicCore.State.QuestState;
				return questStates.Where(state => _sharedLogicCore.Defs.QuestsById[state.Id].QuestClass == QuestClass.Achievements).ToList();
			}
		}

		internal void OnInviteFriendToClub(DateTime dateTime)
		{
			IncrementCompletedCounter(QuestType.InviteFriendToClub, dateTime);
		}

		internal void CheckClubFriendsCount(int friendCount, DateTime dateTime)
		{
			// Counts one step per call while the new friend count is above progress and progress is
			// below Amount; with Completed 2 and 5 friends it moves only to 3.
			IncrementCompletedCounter((def, state) => def.QuestType == QuestType.FriendCountInClub && state.Completed < def.Amount && friendCount > state.Completed, dateTime);
		}

		internal void CheckQuestUseFocus(int countOfUseFocus, DateTime commandTimeStamp)
		{
			// Adds a whole batch of focus uses, while OnCompleteQuestUseFocus below adds one.
			AddCompletedCounter(QuestType.UseFocusAction, countOfUseFocus, commandTimeStamp);
		}

		internal void OnCompleteQuestUseFocus(DateTime commandTimestamp)
		{
			IncrementCompletedCounter(QuestType.UseFocusAction, commandTimestamp);
		}

		internal void RegisterQuestNonStopAttack(DateTime commandTimestamp)
		{
			IncrementCompletedCounter(QuestType.CompleteMoodAction, commandTimestamp);
		}

		internal void CheckQuestCollectEquip(DateTime commandTimestamp, List<string> cardsId)
		{
			// Progress grows by the number of card ids passed in.
			AddCompletedCounter(QuestType.CollectEquipCards, cardsId.Count, commandTimestamp);
		}

		internal void CheckQuestUpgradeEquip(DateTime timestamp)
		{
			IncrementCompletedCounter(QuestType.UpgradeEquip, timestamp);
		}

		internal void CheckQuestMaxUpgradeEquip(DateTime timestamp)
		{
			IncrementCompletedCounter(QuestType.MaxUpgradeEquip, timestamp);
		}

		public void CheckQuestActivateEquipBonus(DateTime commandTimestamp)
		{
			IncrementCompletedCounter(QuestType.ActivateEquipSetsBonus, commandTimestamp);
		}
	}
}
