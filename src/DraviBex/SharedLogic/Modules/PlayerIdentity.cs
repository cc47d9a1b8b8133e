/*
 * Keeps the player's identity data in shared state: name, country, external account ids, and which
 * items and menus have been seen. It raises events when these change. The first Facebook link
 * grants a one-time revenue. GetUnusedRevenueCount counts completed countable quests whose reward
 * has not been claimed.
 */
using System;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Utils;
using S;
using System.Linq;

namespace DraviBex.SharedLogic.Modules
{
	public class PlayerIdentity
	{
		public const string FacebookLoginRevenueId = "FacebookLoginRevenueId";
		
		private SharedLogicCore _sharedLogicCore;

		/// <summary>
		/// Each event starts with a no-op handler, so it can be invoked without a null check.
		/// </summary>
		public event Action OnChangePlayerName = () => {};
		public event Action OnChangePlayerCountry = () => {};
		public event Action OnMenuVisited = () => {};
		public event Action<string> OnLockerUnlocked = (string s) => {};
		public event Action<string> OnPropertyOwned = (string s) => {};

		public PlayerIdentity(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		public string PlayerName { get { return (string)_sharedLogicCore.State.Name.Clone(); } }
		public string PlayerCountry { get { return (string)_sharedLogicCore.State.Country.Clone(); } }
		public string HomeCountry { get { return _sharedLogicCore.State.HomeCountry; } }

		internal void OverrideUserId(int newId)
		{
			_sharedLogicCore.State.UserId = newId;
			_sharedLogicCore.Log("Set user id to "+newId);
		}

		internal void SetItemSpotted(string itemId) {
			if(_sharedLogicCore.State.SpottedItems.Contains(itemId))
				return;

			_sharedLogicCore.State.SpottedItems.Add(itemId);
		}

		public bool IsItemSpotted(string itemId) {
			// An item also counts as spotted when its id equals the player's current country.
			return _sharedLogicCore.State.SpottedItems.Contains(itemId) || _sharedLogicCore.State.Country == itemId;
		}

		internal void SetMenuVisited(string menuId) {
			if(_sharedLogicCore.State.VisitedMenus.Contains(menuId))
				return;

			_sharedLogicCore.State.VisitedMenus.Add(menuId);

			// The event fires only on a menu's first visit, and never for "MainMenu".
			if(menuId != "MainMenu")
				OnMenuVisited();
		}

		public bool IsMenuVisited(string menuId) {
			return _sharedLogicCore.State.VisitedMenus.Contains(menuId);
		}

		internal void Register(CommandRegistration cmd)
		{
			// Empty fields are skipped, so a registration can change only the name or only the
			// country.
			if(!string.IsNullOrEmpty(cmd.Country))
			{
				if( cmd.SetHomeCountry )
				{
					// With SetHomeCountry, the home country and the current country both take the
					// new value.
					_sharedLogicCore.State.HomeCountry = _sharedLogicCore.State.Country = cmd.Country;
				}
				else
				{
					_sharedLogicCore.State.Country = cmd.Country;
				}
				OnChangePlayerCountry();
			}
			if(!string.IsNullOrEmpty(cmd.Name))
			{
				_sharedLogicCore.State.Name = cmd.Name;
				OnChangePlayerName();
			}
		}

		internal void SetFacebookId(string facebookId, DateTime dateTime)
		{
			_sharedLogicCore.Log("SetFacebookId " + facebookId + " old id: " + _sharedLogicCore.State.FacebookId);

			// The revenue is granted only while no Facebook id is stored, so relinking or changing
			// the id gives no second reward.
			if (string.IsNullOrEmpty(_sharedLogicCore.State.FacebookId))
			{
				var revenueDef = _sharedLogicCore.Defs.Revenues.First(x => x.Id == FacebookLoginRevenueId);
				_sharedLogicCore.Log("Give revenue: " + revenueDef.LockerId + " " + revenueDef.PropertyId + " " + revenueDef.Real + " " + revenueDef.Ingame);

				RevenueUtils.GiveRevenue(_sharedLogicCore, revenueDef, dateTime,
					r => OnPropertyOwned(revenueDef.PropertyId), r => OnLockerUnlocked(revenueDef.LockerId), r => { });
				_sharedLogicCore.Context.TutorialModule.SetTutorialInfoPassed(TutorialFlags.FacebookLogin);
			}

			_sharedLogicCore.State.FacebookId = facebookId;
		}
		internal void SetPlayGamesId(string playGamesId, DateTime dateTime)
		{
			_sharedLogicCore.Log("Set PlayGamesId " + playGamesId + " old id: " + _sharedLogicCore.State.PlayGamesId);

			_sharedLogicCore.State.PlayGamesId = playGamesId;
		}

		internal void SetGameCenterId(string gameCenterId, DateTime dateTime)
		{
			_sharedLogicCore.Log("Set GameCenterId " + gameCenterId + " old id: " + _sharedLogicCore.State.GameCenterId);


			_sharedLogicCore.State.GameCenterId = gameCenterId;
		}

		internal void SetTierUnlockSequence(bool isSequenceActive)
		{
			_sharedLogicCore.State.IsUnlockTierSequenceActive = isSequenceActive;
		}

		/// <summary>
		/// Counts countable quests whose Completed has reached the def's Amount and whose revenue
		/// is not yet used. For example, a quest at 5 of 5 that is unused adds 1.
		/// </summary>
		public int GetUnusedRevenueCount() {
			int count = 0;

			foreach (QuestState state in _sharedLogicCore.State.QuestState) {
				var def = _sharedLogicCore.Defs.QuestsById[state.Id];
				if (def.QuestClass != QuestClass.CountableQuest)
					continue;

				if (state.RevenueUsed)
					continue;

				if (state.Completed < def.Amount)
					continue;

				count++;
			}

			return count;
		}
	}
}
