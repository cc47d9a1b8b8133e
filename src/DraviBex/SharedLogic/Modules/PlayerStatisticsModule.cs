/*
 * Keeps the player's lifetime statistics in shared state and updates them as battles, games, wins
 * and money are reported. The constructor creates any missing PlayerStatistics, WinStatistics or
 * LooseStatistics object, so the properties and update methods after it can use them without null
 * checks. Battles are tallied by style group and by weapon in lists of name/count entries. Wins
 * per style group raise the module's events. Game results update the PvE or PvP counters by
 * campaign section and keep the current and best win streaks.
 */
using System;
using System.Linq;
using DraviBex.SharedLogicBase;
using S;

//##Notest

namespace DraviBex.SharedLogic.Modules
{
	public class PlayerStatisticsModule
	{
		readonly SharedLogicCore _sharedLogicCore;

		/// <summary>
		/// Raised by RegisterWinWithStyleGroup only when a style group gets its first recorded win.
		/// The empty default delegate lets callers invoke it without a null check.
		/// </summary>
		public System.Action OnWinWithNewStyle = () => { };
		/// <summary>
		/// Receives the number of style groups with at least one win and the number of style defs,
		/// for example (3, 10).
		/// </summary>
		public System.Action<int, int> OnWinWithStyleGroup = (current, total) => { };
		public System.Action<int> ExperienceAdded = (experience) => { };

		public int TotalMoney { get { return PlayerStatistics.TotalMoney; } }

		public PlayerStatistics PlayerStatistics { get { return _sharedLogicCore.State.PlayerStatistics; } }

		public WinStatistics WinStatistics { get { return _sharedLogicCore.State.WinStatistics; } }

		public LooseStatistics LooseStatistics { get { return _sharedLogicCore.State.LooseStatistics; } }

		/// <summary>
		/// Statistics objects already loaded into State are kept; only null ones are replaced with
		/// new empty objects.
		/// </summary>
		public PlayerStatisticsModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;

			if(_sharedLogicCore.State.PlayerStatistics == null)
			{
				_sharedLogicCore.State.PlayerStatistics = new PlayerStatistics();
			}
			if(_sharedLogicCore.State.WinStatistics == null)
			{
				_sharedLogicCore.State.WinStatistics = new WinStatistics();
			}
			if(_sharedLogicCore.State.LooseStatistics == null)
			{
				_sharedLogicCore.State.LooseStatistics = new LooseStatistics();
			}
		}

		/// <summary>
		/// Adds the signed amount to the running total, so a negative value lowers it.
		/// </summary>
		public void MoneyAddedByStatiscitcs(int money)
		{
			_sharedLogicCore.State.PlayerStatistics.TotalMoney += money;
		}

		/// <summary>
		/// A name seen for the first time gets a new entry with Count 1, and later battles
		/// increment that entry. Names compare with ordinal string equality, so "Sabre" and "sabre"
		/// are kept as separate entries.
		/// </summary>
		public void BattleFinishedByStatistics(string weapon, string styleGroup)
		{
			var indexOfStyle = PlayerStatistics.Styles.FindIndex(x => x.Name == styleGroup);
			if(indexOfStyle < 0)
			{
				_sharedLogicCore.State.PlayerStatistics.Styles.Add(new NameCountStruct { Count = 1, Name = styleGroup });
			}
			else
			{
				// Incrementing through the list indexer compiles only because NameCountStruct is a
				// class, so the stored entry itself is changed.
				_sharedLogicCore.State.PlayerStatistics.Styles[indexOfStyle].Count++;
			}

			var indexOfWeapon = PlayerStatistics.Weapons.FindIndex(x => x.Name == weapon);
			if(indexOfWeapon < 0)
			{
				_sharedLogicCore.State.PlayerStatistics.Weapons.Add(new NameCountStruct { Count = 1, Name = weapon });
			}
			else
			{
				_sharedLogicCore.State.PlayerStatistics.Weapons[indexOfWeapon].Count++;
			}
		}

		/// <summary>
		/// Returns the name of the first entry with the highest Count. For counts [2, 5, 5] it
		/// returns index 1, because only a strictly greater count replaces the current best. The
		/// list must not be empty: indexOfMax stays 0 and structs[0] throws.
		/// </summary>
		public string GetNameStructWithMaxCount(System.Collections.Generic.List<NameCountStruct> structs)
		{
			var maxCount = -1;
			var indexOfMax = 0;
			for(var i = 0; i < structs.Count; i++)
			{
				var nameStruct = structs[i];
				// The maxCount < 0 test makes the first entry the starting best whatever its
				// count.
				if(maxCount < 0 || nameStruct.Count > maxCount)
				{
					maxCount = nameStruct.Count;
					indexOfMax = i;
				}
			}

			return structs[indexOfMax].Name;
		}

		/// <summary>
		/// Stored on WinStatistics, so the flag persists with the rest of the state.
		/// </summary>
		public bool StatisticsResetShowed
		{
			get { return _sharedLogicCore.State.WinStatistics.StatisticsResetShowed;}
			set { _sharedLogicCore.State.WinStatistics.StatisticsResetShowed = value; }
		}

		internal void RegisterWinInTournament()
		{
			_sharedLogicCore.State.WinStatistics.WinsInTournament++;
		}

		internal void RegisterWinWithStyleGroup(string styleGroupId)
		{
			var existing = _sharedLogicCore.State.WinStatistics.WinsWithStyleGroup.FirstOrDefault(x => x.StyleGroupId == styleGroupId);
			if(existing == null)
			{
				existing = new WinWithStyleGroup { StyleGroupId = styleGroupId };
				_sharedLogicCore.State.WinStatistics.WinsWithStyleGroup.Add(existing);
				OnWinWithNewStyle();
			}
			existing.Amount++;

			// The first argument counts distinct style groups won with, not total wins.
			OnWinWithStyleGroup(_sharedLogicCore.State.WinStatistics.WinsWithStyleGroup.Count, _sharedLogicCore.Defs.Styles.Count);
		}

		/// <summary>
		/// Sections not listed in the switch count toward neither the PvE nor the PvP totals, but
		/// the win streak below is still updated for them.
		/// </summary>
		public void RegisterGame(bool win, CampaignSection campaignSection)
		{
			switch(campaignSection)
			{
				case CampaignSection.Arcade:
				case CampaignSection.HighRating:
				case CampaignSection.Campaign:
					_sharedLogicCore.State.WinStatistics.TotalPVEBattles++;
					if(win)
					{
						_sharedLogicCore.State.WinStatistics.WinsInPVE++;
					}	
					break;
				case CampaignSection.PvpPlay:
					_sharedLogicCore.State.WinStatistics.TotalPVPBattles++;
					if(win)
					{
						_sharedLogicCore.State.WinStatistics.WinsInPVP++;						
					}
					break;
			}	

			// Example: streak 4 and max 4, then a win gives 5 and 5. A loss then resets the streak
			// to 0 while the max stays 5.
			if(win)
			{
				_sharedLogicCore.State.WinStatistics.CurrentWinStreak++;
				if(_sharedLogicCore.State.WinStatistics.MaxWinStreak < _sharedLogicCore.State.WinStatistics.CurrentWinStreak)
				{
					_sharedLogicCore.State.WinStatistics.MaxWinStreak = _sharedLogicCore.State.WinStatistics.CurrentWinStreak;
				}
			}
			else
			{
				_sharedLogicCore.State.WinStatistics.CurrentWinStreak = 0;
			}
		}
	}
}
