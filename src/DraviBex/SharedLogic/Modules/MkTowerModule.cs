/*
 * Runs the tower challenge, with separate progress kept in shared state for each MkTowerMode. At
 * construction, each mode gets its ordered list of contest ids from the TowerLevel defs. TotalWins
 * for the active mode drives the current event, the level and the tier. A battle spends one
 * energy. ProcessResults then scores the round and marks steps, and either advances TotalWins with
 * a card drop and one energy or resets progress on a loss or draw. Winning the final event unlocks
 * the next mode the first time, then restarts the contest. The retry ("tower again") price chain
 * is stored in shared state and advanced by TowerAgainRoundStart.
 */
using System;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Utils;
using S;
using System.Collections.Generic;
using System.Linq;

namespace DraviBex.SharedLogic.Modules
{
	public class MkTowerModule
	{
		private readonly SharedLogicCore _sharedLogicCore;

		private readonly ConstantSettings _constantSettings;

		/// <summary>
		/// TowerWon fires only on a mode's first completion. TowerLost fires on every reset,
		/// including the one EnteredMkTower triggers.
		/// </summary>
		public event Action<MkTowerMode> TowerWon;
		public event Action<MkTowerMode> TowerLost;
		public event Action<TowerResult> PointsCalculated;
		public event Action TowerCompleted;
		public event Action TowerAgainRoundPayed;

		public string CurrentLevelId
		{
			get
			{
				// Indexes the active mode's event list by TotalWins, so this is the id of the next
				// contest to fight. ProcessResults zeroes TotalWins as soon as it reaches the list
				// length.
				return _events[MkModeActive][TotalWins];
			}
		}
		public List<string> TowerEvents
		{
			get
			{
				// Returns the current level's block of contest ids. For example, with 5 contests
				// per level and 7 wins, TowerLevel is 1 and the ids at indexes 5 to 9 are
				// returned.
				return CalculateElevatorEvents(TowerLevel*_constantSettings.ContestsInTowerLevel);
			}
		}
		public bool IsStarted
		{
			get
			{
				return _sharedLogicCore.State.TowerStarted;
			}
		}
		public int TotalWins
		{
			get
			{
				return CurrentTowerState.TotalWins;
			}
		}

		public int MkPoints
		{
			get
			{
				return CurrentTowerState.MkPoints;
			}
		}

		public MkTowerMode MkModeActive
		{
			get
			{
				return _sharedLogicCore.State.MkTowerStates.ModeActive;
			}
		}

		public MkTowerState CurrentTowerState
		{
			get
			{
				// FirstOrDefault gives null when the state has no entry for the active mode.
				return _sharedLogicCore.State.MkTowerStates.TowerModes.FirstOrDefault(x => x.MkTowerMode == MkModeActive);
			}
		}

		public List<MkTowerState> TowerStates
		{
			get
			{
				return _sharedLogicCore.State.MkTowerStates.TowerModes;
			}
		}

		public bool IsBeforeNewTowerLevel
		{
			get
			{
				// True on a level's last contest. With 5 per level, index 4 gives (4+1)%5 == 0.
				return (CurrentEventIndex+1) % _constantSettings.ContestsInTowerLevel == 0;
			}
		}

		public bool IsFirstEventOnLevel{
			get
			{
				return CurrentEventIndex % _constantSettings.ContestsInTowerLevel == 0;
			}
		}

		public string LastTowerAgainStep
		{
			get
			{
				return _sharedLogicCore.State.LastTowerAgainPrice;
			}
		}
		public int LastWinLeaderboardPointsBonus {
			get {
				return CurrentTowerState.LastWinMkPointsBonus;
			}
			set {
				CurrentTowerState.LastWinMkPointsBonus = value;
			}
		}

		public int TowerLevel
		{
			get
			{
				// Integer division: with 5 per level, wins 0–4 are level 0 and wins 5–9 are level
				// 1.
				return CurrentTowerState.TotalWins / _constantSettings.ContestsInTowerLevel;
			}
		}
		public int LastTowerLevel { get; private set; }
		public CampaignTier TowerTier
		{
			get
			{
				// Only levels 0 to 2 map to a tier; any higher level throws.
				switch (TowerLevel)
				{
					case 0:
						return CampaignTier.IrkutskTower;
					case 1:
						return CampaignTier.NizhniNovgorodTower;
					case 2:
						return CampaignTier.MoscowTower;
					default:
						throw new Exception("Invalid tower level "+TowerLevel);
				}
			}
		}

		public int CurrentEventIndex{
			get{
				// Position inside the current level. With 5 per level and 7 wins, this is 2.
				return CurrentTowerState.TotalWins%_constantSettings.ContestsInTowerLevel;
			}
		}

		public List<string> _eventsCurrentMode
		{
			get
			{
				return EventsByMode(MkModeActive);
			}
		}
		public MkTowerModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
			_constantSettings = _sharedLogicCore.ConstantSettings;
			// The event lists are built once here, so they reflect Defs.TowerLevels at
			// construction time.
			FillEvents(ref _events);
		}
		void FillEvents(ref Dictionary<MkTowerMode, List<string>> dictionary)
		{
			dictionary = new Dictionary<MkTowerMode, List<string>>();
			foreach (MkTowerMode mode in Enum.GetValues(typeof(MkTowerMode)).Cast<MkTowerMode>())
			{
				var successEvents = new List<string>();
				// Ids keep def-list order. A mode with no TowerLevel defs gets an empty list.
				foreach (TowerLevelDef levelDef in _sharedLogicCore.Defs.TowerLevels.FindAll(x => x.MkTowerMode == mode))
				{
					successEvents.Add(levelDef.CampaignId);
				}
				_events.Add(mode,successEvents);
			}
		}

		public void BattleStarted(DateTime dateTime)
		{
			// This flag lets EnteredMkTower treat a battle left without a result as lost.
			CurrentTowerState.BattleStarted = true;
			_sharedLogicCore.Context.EnergyModule.Spend(dateTime, 1);
			// Each battle restarts the retry price chain from "None".
			_sharedLogicCore.State.LastTowerAgainPrice = "None";

		}

		public bool IsStepPassed(string id)
		{
			return CurrentTowerState.PassedEvents.Contains(id);
		}

		public void EnteredMkTower()
		{
			// A battle that was started but never resolved counts as a loss.
			if (CurrentTowerState.BattleStarted)
			{
				TowerReset();
			}
			CurrentTowerState.BattleStarted = false;
		}

		public void StartContest(DateTime commandTimestamp)
		{
			CurrentTowerState.ChallengeStarted = true;
			// Starting a contest always goes back to the first event.
			CurrentTowerState.TotalWins = 0;
		}

		public void ProcessResults(EloRatingGameResult roundResult, bool flawlessVictory, int attacksCounter, int blocksCounter, DateTime timestamp)
		{
			var towerResult = new TowerResult();
			TowerResult result = MkTowerUtils.CalculateTotalPoints(towerResult, roundResult, flawlessVictory, attacksCounter, blocksCounter, _sharedLogicCore);
			PointsCalculated?.Invoke(result);
			AddedPoint(result.TotalPoints);
			// Steps are checked after this round's points are added, before the loss check, so
			// points from a lost round still count.
			CheckForStepsPassed();
			if (roundResult == EloRatingGameResult.Loose || roundResult == EloRatingGameResult.Draw)
			{
				TowerReset();
				return;
			}

			// The won event is recorded and rewarded before TotalWins moves on, because
			// CurrentLevelId reads TotalWins. The card drop is given on every won round.
			CurrentTowerState.PassedEvents.Add(CurrentLevelId);
			LastTowerLevel = TowerLevel;
			GiveTowerRoundRevenue(CurrentLevelId);
			CurrentTowerState.TotalWins++;

			_sharedLogicCore.Context.EnergyModule.AddEnergy(1);

			// For example, with 15 events the 15th win makes TotalWins 15. TowerWonFirstTime runs
			// before TowerCompleted is set, so only the first completion fires TowerWon.
			// ContestFinished then zeroes progress.
			if (CurrentTowerState.TotalWins >= _eventsCurrentMode.Count)
			{
				TowerWonFirstTime();
				CurrentTowerState.TowerCompleted=true;
				ContestFinished();
			}
			CurrentTowerState.BattleStarted = false;
		}

		private void CheckForStepsPassed()
		{
			var steps = _sharedLogicCore.Defs.TowerSteps.Where(step => step.TowerMode == CurrentTowerState.MkTowerMode);
			foreach (TowerStepDef stepDef in steps)
			{
				// A step passes once the accumulated MkPoints reach its RightBorder, and it stays
				// passed.
				if (MkPoints >= stepDef.RightBorder)
				{
					var state = CurrentTowerState.Steps.Find(x => x.StepId == stepDef.Id);
					if (!state.IsPassed)
					{
						state.IsPassed = true;
					}
				}
			}
		}

		private void TowerWonFirstTime()
		{
			if (CurrentTowerState.TowerCompleted)
				return;

			TowerWon?.Invoke(MkModeActive);
			UnlockNextMode(MkModeActive);
		}

		private void UnlockNextMode(MkTowerMode currentMode)
		{
			var modes = Enum.GetValues(typeof(MkTowerMode));
			// Walks the enum in declaration order to find the mode after currentMode. The last
			// mode has no successor, and an already unlocked successor is left alone.
			for (int i = 0; i < modes.Length; i++)
			{
				MkTowerMode mode = (MkTowerMode)modes.GetValue(i);
				if (currentMode != mode)
					continue;
				
				if (i == modes.Length-1)
					return;

				var modeState = GetModeState((MkTowerMode)modes.GetValue(i+1));
				if(modeState.UnlockedMode)
					return;
				
				UnlockMode(modeState.MkTowerMode);
			}
		}

		public void TowerReset()
		{
			TowerLost?.Invoke(CurrentTowerState.MkTowerMode);
			CurrentTowerState.BattleStarted = false;

			ContestFinished();
		}

		public void CompleteTower()
		{
			_sharedLogicCore.State.TowerStarted = false;
			TowerCompleted?.Invoke();
		}

		private void ContestFinished()
		{
			CurrentTowerState.ChallengeStarted = false;
			// Stored before TotalWins is zeroed, since TowerLevel is derived from it.
			LastTowerLevel = TowerLevel;
			CurrentTowerState.TotalWins = 0;
			CurrentTowerState.PassedEvents.Clear();
		}

		internal void SetMode(MkTowerMode mode)
		{
			_sharedLogicCore.State.MkTowerStates.ModeActive = mode;
		}
		bool HasUnlockedMode(MkTowerMode mode)
		{
			return _sharedLogicCore.State.MkTowerStates.TowerModes.FirstOrDefault(x => x.MkTowerMode== mode).UnlockedMode;
		}

		MkTowerState GetModeState(MkTowerMode mode)
		{
			// First throws when no state exists for the mode.
			return _sharedLogicCore.State.MkTowerStates.TowerModes.First(x => x.MkTowerMode== mode);
		}

		void UnlockMode(MkTowerMode mode)
		{
			GetModeState(mode).UnlockedMode = true;
			_sharedLogicCore.Log(string.Format("{0} mode unlocked!!!", mode));
		}

		public void StartTower()
		{
			_sharedLogicCore.State.TowerStarted = true;
		}

		private void GiveTowerRoundRevenue(string id)
		{
			_sharedLogicCore.Context.CardDropModule.GetCardFromDrop(_sharedLogicCore.Defs.LevelDefsById[id].FirstWinCardDrop);
		}
		internal void GiveTowerStepRevenue(string stepId)
		{
			var step = CurrentTowerState.Steps.Find(x => x.StepId == stepId);
			// An unknown step id is ignored, and no drop is given.
			if (step == null) return;
			step.IsRevenueGetted = true;
			_sharedLogicCore.Context.CardDropModule.GetCardFromDrop(_sharedLogicCore.Defs.TowerStepDefsById[stepId].DropId, _sharedLogicCore.Defs.TowerStepDefsById[stepId].Image);
		}

		private List<string> EventsByMode(MkTowerMode towerMode)
		{
			var list = new List<string>();
			// Returns a new list, so callers cannot change the lists held in _events.
			foreach (var eventId in _events[towerMode])
			{
				list.Add(eventId);
			}
			return list;
		}

		private List<string> CalculateElevatorEvents(int firstEventIndex)
		{
			var list = new List<string>();

			for (int i = firstEventIndex; i < (firstEventIndex + _constantSettings.ContestsInTowerLevel); i++)
			{
				list.Add(_eventsCurrentMode[i]);
			}
			return list;

		}

		private readonly Dictionary<MkTowerMode, List<string>> _events;

		internal void TowerAgainRoundStart()
		{
			// Finds the price entry whose Current matches the last paid step.
			var towerAgainRoundPriceDef = _sharedLogicCore.Defs.TowerAgainRoundPriceDefs.Find(x=> x.Current == LastTowerAgainStep);
		

			// An "Advertisement" step advances the chain without charging real money.
			if (towerAgainRoundPriceDef.Next == "Advertisement")
			{
				_sharedLogicCore.State.LastTowerAgainPrice = towerAgainRoundPriceDef.Next;
				TowerAgainRoundPayed?.Invoke();
				return;
			}
		
			// If real money is short, nothing changes and no event fires.
			if (_sharedLogicCore.Context.MoneyModule.Real >= towerAgainRoundPriceDef.Price)
			{
				_sharedLogicCore.Context.MoneyModule.SpendReal(towerAgainRoundPriceDef.Price);
				_sharedLogicCore.State.LastTowerAgainPrice = towerAgainRoundPriceDef.Next;
				TowerAgainRoundPayed?.Invoke();
			}
		}

		private void AddedPoint(int resultPoint)
		{
			// MkPoints accumulate across contests; ContestFinished does not reset them.
			CurrentTowerState.MkPoints += resultPoint;
		}

		internal void UnlockAllModes()
		{
			foreach (var towerState in _sharedLogicCore.State.MkTowerStates.TowerModes)
			{
				towerState.UnlockedMode = true;
			}
		}
	}
}
