/*
 * Tracks the current PvP tournament in shared state: its id, begin timestamp, the player's rating
 * in it and the highest step reached. Once the configured hours have passed since the begin
 * timestamp, UpdateCurrentTournamentId picks the next tournament and resets rating and step. The
 * next tournament is chosen from defs by group, order, lockers and step revenue lockers.
 * AddTournamentRating clamps rating to the tournament's top step, grants a card drop when a new
 * step is reached and signals completion at the top. The module also stores PvP state and a
 * Facebook opponent id.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DraviBex.FencingSerialization;
using DraviBex.SharedLogicBase;
using DraviBex.SharedLogic.Entity;
using DraviBex.SharedLogic.Defs;
using S;

// ReSharper disable InconsistentNaming

namespace DraviBex.SharedLogic.Modules
{
	public class PvpModule
	{
		private SharedLogicCore _sharedLogicCore;

		/// <summary>
		/// OnChangeRating is an event, so outside code can only add or remove handlers. The other
		/// actions are plain fields that outside code can overwrite.
		/// </summary>
		public event Action OnChangeRating = () => { };
		public Action OnChangeTournament = () => { };
		public Action<string> OnGetPrize = (s) => { };

		public Action<DateTime> OnCompleteTournament = (DateTime dateTime) => { };
		public Action<List<Card>> OnOwnedCardAction = (list) => { };

		public PvpModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		/// <summary>
		/// Does nothing until the threshold has elapsed. It must be called with the current time
		/// for rotation to happen.
		/// </summary>
		internal void UpdateCurrentTournamentId(DateTime currentTime)
		{
			if(IsTimeToUpdateTournament(currentTime))
			{
				SelectNextTournament(currentTime);
				OnChangeTournament();
			}
		}

		public bool IsTimeToUpdateTournament(DateTime currentTime)
		{
			// Example: the tournament began at midnight, HoursToUpdateTournament is 24 and the
			// call comes 25 hours later, so 25 >= 24 and the tournament rotates.
			return CurrentTournamentSpentTime(currentTime).TotalHours >= _sharedLogicCore.ConstantSettings.HoursToUpdateTournament;
		}

		void SelectNextTournament(DateTime currentTime)
		{
			_sharedLogicCore.State.CurrentTournamentPRating = 0;
			_sharedLogicCore.State.ReachedTournamentStep = 0;
			// The begin time snaps to midnight of currentTime's date. A switch at 14:00 therefore
			// already counts 14 hours spent.
			_sharedLogicCore.State.CurrentTournamentBeginTimestamp = GetCurrentDayStartTimestamp(currentTime).Ticks;
			// The state still holds the previous id when this getter runs, so the next tournament
			// is chosen relative to it.
			_sharedLogicCore.State.CurrentTournamentId = NextTournamentId;
		}

		string NextTournamentId
		{
			get
			{
				var curr = CurrentTournamentId;
				var defs = _sharedLogicCore.Defs;

				// First throws if the current id has no tournament def.
				var currentTournamentDef = defs.Tournaments.First(x => x.Id == curr);
				// Candidates are tournaments in the same or a higher group whose step revenues
				// have no unlocked locker and whose locker list is fully unlocked.
				var next = defs.Tournaments
					.Where(tournamentDef => tournamentDef.Group >= currentTournamentDef.Group && !IsHaveTournamentPrize(tournamentDef) && IsTournamentUnlocked(tournamentDef))
					.ToList();

				// Takes the first candidate, in def order, with a greater Order. If there is none,
				// it falls back to the last def in Tournaments without applying the filters.
				var nextTournamentDef = next.FirstOrDefault(x => x.Order > currentTournamentDef.Order) ?? defs.Tournaments.Last();

				_sharedLogicCore.Log("NextTournamentId " + nextTournamentDef.Id);

				return nextTournamentDef.Id;
			}
		}

		bool IsTournamentUnlocked(TournamentDef tournamentDef)
		{
			// All returns true on an empty sequence, so a LockersListId that matches no entry
			// counts as unlocked.
			var result = _sharedLogicCore.Defs.LockersList
				.Where(lockerListElement => lockerListElement.Id == tournamentDef.LockersListId)
				.All(lockerListDef => !_sharedLogicCore.Context.LockerModule.IsLocked(lockerListDef.LockerId));

			if(!result)
			{
				_sharedLogicCore.Log(tournamentDef.Id + " " + tournamentDef.LockersListId);
			}

			return result;
		}

		/// <summary>
		/// True when any revenue of any step has a non-empty LockerId that is currently not locked.
		/// It is false when the tournament has no steps or no matching revenues.
		/// </summary>
		bool IsHaveTournamentPrize(TournamentDef tournamentDef)
		{
			var tournementSteps = _sharedLogicCore.Defs.TournamentSteps.Where(x => x.TournamentId == tournamentDef.Id);
			foreach (var tournementStep in tournementSteps)
			{
				var revenues = _sharedLogicCore.Defs.Revenues.Where(x => x.Id == tournementStep.RevenueId);
				foreach(var revenueDef in revenues)
				{
					if(!string.IsNullOrEmpty(revenueDef.LockerId) && !_sharedLogicCore.Context.LockerModule.IsLocked(revenueDef.LockerId))
					{
						return true;
					}
				}
			}
			return false;
		} 

		internal void SaveState(PvpState state)
		{
			// More than two opponents throws, and the stored state is left unchanged.
			if(state.Opponents.Count > 2) throw new Exception("too much opponents");

			_sharedLogicCore.State.PvpState = state;
		}

		internal void SetFacebookOpponent(string facebookId)
		{
			_sharedLogicCore.State.FacebookOpponentId = facebookId;
		}

		/// <summary>
		/// Returns 0 when the tournament has no steps, which then clamps the rating to 0.
		/// </summary>
		int GetMaxTournamentRating(string currentTournament)
		{
			var maxRating = 0;
			foreach(var tournamentStepDef in _sharedLogicCore.Defs.TournamentSteps.Where(x => x.TournamentId == currentTournament))
			{
				if(tournamentStepDef.MaxRating > maxRating)
				{
					maxRating = tournamentStepDef.MaxRating;
				}
			}

			return maxRating;
		}

		/// <summary>
		/// Example with steps 0 (0–99) and 1 (100–199): rating 90 with reached step 0, plus 20,
		/// gives 110. The step moves from 0 to 1, so reached becomes 1 and the drop of step 0 is
		/// granted.
		/// </summary>
		internal void AddTournamentRating(int value, DateTime dateTime)
		{
			var currentTournament = CurrentTournamentId;
			var maxRating = GetMaxTournamentRating(currentTournament);

			// The stored rating is clamped before the step lookup, so an out-of-range value still
			// maps to a step.
			var currentRating = LordaraMathf.Clamp(_sharedLogicCore.State.CurrentTournamentPRating, 0, maxRating);

			var prevStep = _sharedLogicCore.Defs.TournamentSteps.FirstOrDefault(x => x.TournamentId == currentTournament && x.MinRating <= currentRating && currentRating <= x.MaxRating);

			_sharedLogicCore.State.CurrentTournamentPRating += value;
			_sharedLogicCore.State.CurrentTournamentPRating = LordaraMathf.Clamp(_sharedLogicCore.State.CurrentTournamentPRating, 0, maxRating);

			var prevReachedStep = _sharedLogicCore.State.ReachedTournamentStep;
			var now = _sharedLogicCore.State.CurrentTournamentPRating;
			var newStep = _sharedLogicCore.Defs.TournamentSteps.FirstOrDefault(x => x.TournamentId == currentTournament && x.MinRating <= now && now <= x.MaxRating);
			// If either rating falls in no step, the method returns early, and OnChangeRating is
			// not raised.
			if(prevStep == null || newStep == null) return;

			var spentNewStepSurpassed = prevStep.Step < newStep.Step && prevReachedStep < newStep.Step;
			// Completion needs a second call at the top. A jump from step 0 straight to 199 only
			// sets reached to 1. The next call at 199 finds reached equal to newStep, so reached
			// becomes 2 and completion fires. After that reached no longer matches, so completion
			// fires at most once per tournament.
			var ratingMaxReached = maxRating == _sharedLogicCore.State.CurrentTournamentPRating && prevReachedStep == newStep.Step;

			if(spentNewStepSurpassed || ratingMaxReached)
			{
				_sharedLogicCore.State.ReachedTournamentStep = newStep.Step;

				if(ratingMaxReached)
				{
					_sharedLogicCore.State.ReachedTournamentStep = newStep.Step + 1;
					OnCompleteTournament(dateTime);
				}

				// The drop comes from prevStep, the step being left. On completion prevStep is the
				// top step itself.
				_sharedLogicCore.Context.CardDropModule.GetCardFromDrop(prevStep.IdDrop, null);
				_sharedLogicCore.Log("YOU GOT PRIZE FOR TOURNAMENT STEP COMPLETION");
			}

			OnChangeRating();
		}

		/// <summary>
		/// While the stored rating equals the top, this reports one more than the top step's
		/// MaxRating. Otherwise it returns the stored rating unchanged.
		/// </summary>
		public int CurrentTournamentPRating
		{
			get
			{
				//check if player reached last step rating
				var tournamentStepDef = CurrentTournamentStep;
				if(tournamentStepDef != null)
				{
					if(_sharedLogicCore.State.CurrentTournamentPRating == GetMaxTournamentRating(CurrentTournamentId))
					{
						return tournamentStepDef.MaxRating + 1; //increase current rating to mark last step as complete
					}
				}
				return _sharedLogicCore.State.CurrentTournamentPRating;
			}
		}

		public TournamentStepDef CurrentTournamentStep
		{
			get
			{
				var currentRating = _sharedLogicCore.State.CurrentTournamentPRating;
				// Find returns null when the rating lies in no step of the current tournament.
				return _sharedLogicCore.Defs.TournamentSteps.Find(x => x.TournamentId == CurrentTournamentId && x.MinRating <= currentRating && currentRating <= x.MaxRating);
			}
		}

		public string FacebookOpponentId
		{
			get
			{
				return _sharedLogicCore.State.FacebookOpponentId;
			}
		}

		public PvpState GetState()
		{
			return FencingSerializer.Clone(_sharedLogicCore.State.PvpState);
		}

		public string CurrentTournamentId
		{
			get
			{
				// Throws NullReferenceException if no tournament id is stored yet.
				return (string)_sharedLogicCore.State.CurrentTournamentId.Clone();
			}
		}

		/// <summary>
		/// The duration comes from the def in seconds, independently of HoursToUpdateTournament.
		/// The result is negative once the spent time exceeds it.
		/// </summary>
		public TimeSpan TimeToNextTournament(DateTime currentTime)
		{
			return TotalTournamentDuration - CurrentTournamentSpentTime(currentTime);
		}

		DateTime GetCurrentDayStartTimestamp(DateTime currentTime)
		{
			return new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 0, 0, 0);
		}

		TimeSpan CurrentTournamentSpentTime(DateTime currentTime)
		{
			// The stored ticks are rebuilt into a DateTime, so currentTime must be on the same
			// clock that set the begin timestamp.
			return currentTime - new DateTime(_sharedLogicCore.State.CurrentTournamentBeginTimestamp);
		}

		TimeSpan TotalTournamentDuration
		{
			get
			{
				var tournamentDef = _sharedLogicCore.Defs.Tournaments.First(x => x.Id == _sharedLogicCore.State.CurrentTournamentId);
				return TimeSpan.FromSeconds(tournamentDef.Duration);
			}
		}

		public string LastVisitedPvpTournamentId
		{
			get
			{
				return _sharedLogicCore.State.LastVisitedTournamentId.Clone().ToString();
			}
		}
	}
}
