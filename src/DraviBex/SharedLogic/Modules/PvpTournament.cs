/*
 * Runs a local Elo-rated tournament against generated players, kept in State.TournamentData and
 * State.TournamentRating. Once more than 48 hours have passed since the begin timestamp,
 * TryUpdateTournament refills 49 generated players around the player's own rating and game count.
 * It then adds the player, resets the fight counter and begin time, and draws opponents. Each
 * ProcessBattleResult updates ratings through the Elo calculator and draws a fresh set of three
 * opponents, using up one fight. Display names and icons are derived deterministically from a user
 * id.
 */
using System;
using System.Linq;
using DraviBex.FencingSerialization;
using DraviBex.SharedLogicBase;
using S;

namespace DraviBex.SharedLogic.Modules
{
	public class PvpTournament
	{
		const int FightsPerTournament = 10;
		const int RandomOpponents = 3;
		const int TournamentPlayers = 49;

		/// <summary>
		/// Multiplier range applied to the player's rating for each generated player.
		/// </summary>
		const float EloRatingDispersionMax = 2f;
		const float EloRatingDispersionMin = 0.5f;

		/// <summary>
		/// Upper bound of the random offset added to a generated player's game count.
		/// </summary>
		const int EloRatingGameDispersionMax = 100;
		const int EloRatingGameDispersionMin = -10;

		readonly SharedLogicCore _sharedLogic;
		readonly EloRating.EloRatingCalculator _eloRatingCalculator;

		RandomModule Rand
		{
			get
			{
				return _sharedLogic.Context.Random;
			}
		}

		PvpTournamentData TournamentData
		{
			get
			{
				return _sharedLogic.State.TournamentData;
			}
		}

		EloPlayer PlayerRating
		{
			get
			{
				return _sharedLogic.State.TournamentRating;
			}
		}

		DateTime BeginningTimestamp
		{
			get
			{
				return new DateTime(TournamentData.BeginTimestamp);
			}
		}

		TimeSpan CurrentTournamentSpentTime
		{
			get
			{
				// Measured against DateTime.UtcNow, matching the UTC-midnight ticks stored by
				// InitializeNewTournament.
				return DateTime.UtcNow - BeginningTimestamp;
			}
		}

		TimeSpan TotalTournamentDuration
		{
			get
			{
				return new TimeSpan(48, 0, 0); //48h
			}
		}

		/// <summary>
		/// Negative after the 48 hours pass, until TryUpdateTournament starts a new tournament.
		/// </summary>
		public TimeSpan TimeToNextTournament
		{
			get
			{
				return TotalTournamentDuration - CurrentTournamentSpentTime;
			}
		}

		public string[] RandomIcons = new string[] {
			"oppopnent1",
			"oppopnent2",
			"oppopnent3",
			"oppopnent4",
			"oppopnent5",
		};

		public string[] RandomNames =
		{
			"Arlo Quellby",
			"Arlo Ravensholt",
			"Arlo Stavik",
			"Arlo Tornquist",
			"Arlo Ulmer",
			"Arlo Varden",
			"Arlo Wexler",
			"Arlo Yarrow",
			"Arlo Zellner",
			"Arlo Ashgrove",
			"Arlo Brindle",
			"Arlo Calloway",
			"Arlo Dunmore",
			"Arlo Estlin",
			"Arlo Farrow",
			"Bexley Quellby",
			"Bexley Ravensholt",
			"Bexley Stavik",
			"Bexley Tornquist",
			"Bexley Ulmer",
			"Bexley Varden",
			"Bexley Wexler",
			"Bexley Yarrow",
			"Bexley Zellner",
			"Bexley Ashgrove",
			"Bexley Brindle",
			"Bexley Calloway",
			"Bexley Dunmore",
			"Bexley Estlin",
			"Bexley Farrow",
			"Corin Quellby",
			"Corin Ravensholt",
			"Corin Stavik",
			"Corin Tornquist",
			"Corin Ulmer",
			"Corin Varden",
			"Corin Wexler",
			"Corin Yarrow",
			"Corin Zellner",
			"Corin Ashgrove",
			"Corin Brindle",
			"Corin Calloway",
			"Corin Dunmore",
			"Corin Estlin",
			"Corin Farrow",
			"Dario Quellby",
			"Dario Ravensholt",
			"Dario Stavik",
			"Dario Tornquist",
			"Dario Ulmer",
			"Dario Varden",
			"Dario Wexler",
			"Dario Yarrow",
			"Dario Zellner",
			"Dario Ashgrove",
			"Dario Brindle",
			"Dario Calloway",
			"Dario Dunmore",
			"Dario Estlin",
			"Dario Farrow",
			"Elswin Quellby",
			"Elswin Ravensholt",
			"Elswin Stavik",
			"Elswin Tornquist",
			"Elswin Ulmer",
			"Elswin Varden",
			"Elswin Wexler",
			"Elswin Yarrow",
			"Elswin Zellner",
			"Elswin Ashgrove",
			"Elswin Brindle",
			"Elswin Calloway",
			"Elswin Dunmore",
			"Elswin Estlin",
			"Elswin Farrow",
			"Fenna Quellby",
			"Fenna Ravensholt",
			"Fenna Stavik",
			"Fenna Tornquist",
			"Fenna Ulmer",
			"Fenna Varden",
			"Fenna Tornquist",
			"Fenna Wexler",
			"Fenna Yarrow",
			"Fenna Zellner",
			"Fenna Ashgrove",
			"Fenna Brindle",
			"Fenna Calloway",
			"Fenna Dunmore",
			"Fenna Estlin",
			"Fenna Farrow",
			"Garrit Quellby",
			"Garrit Ravensholt",
			"Garrit Stavik",
			"Garrit Tornquist",
			"Garrit Ulmer",
			"Garrit Varden",
			"Garrit Wexler",
			"Garrit Yarrow",
			"Garrit Zellner",
			"Garrit Ashgrove",
			"Garrit Brindle",
			"Garrit Calloway",
			"Garrit Dunmore",
			"Garrit Estlin",
			"Garrit Farrow",
			"Hollis Quellby",
			"Hollis Ravensholt",
			"Hollis Stavik",
			"Hollis Tornquist",
			"Hollis Ulmer",
			"Hollis Varden",
			"Hollis Wexler",
			"Hollis Yarrow",
			"Hollis Zellner",
			"Hollis Ashgrove",
			"Hollis Brindle",
			"Hollis Calloway",
			"Hollis Dunmore",
			"Hollis Estlin",
			"Hollis Farrow",
			"Ilsa Quellby",
			"Ilsa Ravensholt",
			"Ilsa Stavik",
			"Ilsa Tornquist",
			"Ilsa Ulmer",
			"Ilsa Varden",
			"Ilsa Wexler",
			"Ilsa Yarrow",
			"Ilsa Zellner",
			"Ilsa Ashgrove",
			"Ilsa Brindle",
			"Ilsa Calloway",
			"Ilsa Dunmore",
			"Ilsa Estlin",
			"Ilsa Farrow",
			"Jorund Quellby",
			"Jorund Ravensholt",
			"Jorund Stavik",
			"Jorund Tornquist",
			"Jorund Ulmer",
			"Jorund Varden",
			"Jorund Wexler",
			"Jorund Yarrow",
			"Jorund Zellner",
			"Jorund Ashgrove",
			"Jorund Brindle",
			"Jorund Calloway",
			"Jorund Dunmore",
			"Jorund Estlin",
		};

		public PvpTournament(SharedLogicCore sharedLogic)
		{
			_sharedLogic = sharedLogic;
			_eloRatingCalculator = new EloRating.EloRatingCalculator();
		}

		internal void TryUpdateTournament()
		{
			// Fires only when strictly more than 48 hours have been spent.
			if(CurrentTournamentSpentTime > TotalTournamentDuration)
			{
				ProcessTournamentEnd();
				InitializeNewTournament();
			}
		}

		public PvpTournamentData PvpTournamentData
		{
			get
			{
				return FencingSerializer.Clone(_sharedLogic.State.TournamentData);
			}
		}

		public EloPlayer TournamentRating
		{
			get
			{
				return FencingSerializer.Clone(_sharedLogic.State.TournamentRating);
			}
		}

		public float TournamentProgress
		{
			get
			{
				// Clamp01 holds the value at 1 after expiry and at 0 if the begin time is in the
				// future.
				return LordaraMathf.Clamp01((float)CurrentTournamentSpentTime.TotalSeconds / (float)TotalTournamentDuration.TotalSeconds);
			}
		}

		void ProcessTournamentEnd()
		{
		}

		void InitializeNewTournament()
		{
			TournamentData.Players.Clear();
			for(var i = 0; i < TournamentPlayers; i++)
			{
				var playerId = Rand.RandomInt(int.MaxValue);

				// The downward offset is capped by the player's own game count. With 4 games the
				// offset starts at -4, so the generated count cannot go below zero.
				var maxDesp = LordaraMathf.Min(PlayerRating.PlayedGames, FightsPerTournament);

				var playedGames = PlayerRating.PlayedGames + Rand.RandomInt(-maxDesp, EloRatingGameDispersionMax);

				var dispersion = Rand.RandomFloat(EloRatingDispersionMin, EloRatingDispersionMax);
				// Example: rating 1200 with dispersion 0.75 gives 900. The cast truncates any
				// fraction.
				var rating = (int)(PlayerRating.Rating * dispersion);

				TournamentData.Players.Add(new PvpPlayerData
				{
					UserId = playerId,
					Rating = new EloPlayer
					{
						PlayedGames = playedGames,
						Rating = rating
					}
				});
			}

			TournamentData.Players.Add(new PvpPlayerData
			{
				UserId = _sharedLogic.State.UserId,
				Rating = PlayerRating
			});

			// One more than the fights: the first draw of opponents below takes one off.
			TournamentData.FightsRemain = FightsPerTournament + 1;

			// Integer division drops the time of day, so BeginTimestamp is the tick count of UTC
			// midnight.
			var currentDay = DateTime.UtcNow.Ticks / TimeSpan.TicksPerDay;
			TournamentData.BeginTimestamp = currentDay * TimeSpan.TicksPerDay;

			RandomizeOpponents();
		}

		/// <summary>
		/// Each of the three opponent indices is drawn independently, so the same index can appear
		/// more than once.
		/// </summary>
		void RandomizeOpponents()
		{
			// The count starts at 11 and the initial draw leaves 10. Ten battle results bring it
			// to 0, and an eleventh throws here after its ratings have already been updated.
			if(TournamentData.FightsRemain == 0)
			{
				throw new Exception("Can't randomize opponents, FightsRemain == 0");
			}

			TournamentData.FightsRemain--;

			TournamentData.Opponents.Clear();
			for(var i = 0; i < RandomOpponents; i++)
			{
				TournamentData.Opponents.Add(Rand.RandomInt(TournamentPlayers));
			}
		}

		internal void ProcessBattleResult(int opponentUid, EloRatingGameResult result)
		{
			// First throws if no generated player has this UserId.
			var opponentRating = TournamentData.Players.First(x => x.UserId == opponentUid).Rating;
			_eloRatingCalculator.ProcessGameResult(PlayerRating, opponentRating, result);

			var me = TournamentData.Players.First(x => x.UserId == _sharedLogic.State.UserId);
			// Refreshes the player's own entry in Players with the rating the calculator just
			// updated.
			me.Rating = PlayerRating;

			RandomizeOpponents();
		}

		public EloRating.EloDivision GetEloDivision(int rating)
		{
			return _eloRatingCalculator.GetDivision(rating);
		}

		public SocialPlayer GetSocialPlayer(int uid)
		{
			// The hash of an int is the int itself, so the same uid always seeds the same sequence
			// and gets the same name and icon.
			var rand = new System.Random(uid.GetHashCode());

			var nameIndex = rand.Next(RandomNames.Length);
			var iconIndex = rand.Next(RandomIcons.Length);

			return new SocialPlayer
			{
				FirstName = RandomNames[nameIndex],
				Icon = RandomIcons[iconIndex],
			};
		}
	}
}
