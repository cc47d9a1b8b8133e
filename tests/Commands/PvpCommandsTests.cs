/*
 * Drives the PvP commands and checks State and Context.PvpModule. It covers the rating tournament
 * that rotates over time, the stored PvpState and Facebook opponent, and the Elo tournament round.
 * UpdateTournament applies the rotation at a given time. Fight reports one result against an
 * opponent uid. StartRound applies the round update and returns the player data of the first
 * opponent. The round tests depend on State.TournamentData, which the first round creates and
 * later calls read and change.
 */
using System;
using System.Linq;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// PvP through the dispatcher: the rotating rating tournament, the saved PvP state and Facebook
    /// opponent, and the Elo tournament (a round of generated opponents, results moving the rating).
    /// </summary>
    public class PvpCommandsTests : CommandTestBase
    {
        /// <summary>
        /// The time is passed explicitly because rotation depends on how many hours have passed
        /// since the stored start.
        /// </summary>
        void UpdateTournament(DateTime time)
        {
            Apply(new Command { CommanPvpUpdateTournament = new CommanPvpUpdateTournament() }, time);
        }

        void Fight(int opponentUid, EloRatingGameResult result)
        {
            Apply(new Command { CommandTournamentProcessResults = new CommandTournamentProcessResults { OpponentUid = opponentUid, Result = result } });
        }

        /// <summary>
        /// The first entry of Opponents is used to index Players, which gives the opponent that the
        /// fights are reported against.
        /// </summary>
        PvpPlayerData StartRound()
        {
            Apply(new Command { CommandTournamentTryUpdate = new CommandTournamentTryUpdate() });
            return State.TournamentData.Players[State.TournamentData.Opponents[0]];
        }

        [Fact]
        public void UpdateTournamentRotatesOnlyOnceItsHoursHavePassed()
        {
            // Set to a non-zero value so the rotation can be seen resetting it to 0.
            State.CurrentTournamentPRating = 50;

            UpdateTournament(Now);

            Assert.Equal("second_tournament", State.CurrentTournamentId);
            // The new tournament starts at midnight of Now, not at Now itself, so the following
            // checks count hours from midnight.
            Assert.Equal(Now.Date.Ticks, State.CurrentTournamentBeginTimestamp);
            Assert.Equal(0, State.CurrentTournamentPRating);

            // 23 hours after that midnight is not enough to rotate.
            UpdateTournament(Now.Date.AddHours(23));
            Assert.Equal("second_tournament", State.CurrentTournamentId);

            // Midnight plus 24 hours: nothing with a higher order is unlocked, so the last def comes.
            UpdateTournament(Now.Date.AddHours(24));
            Assert.Equal("masters_tournament", State.CurrentTournamentId);
        }

        [Fact]
        public void RatingShowsTheLastStepFinishedOnlyAtTheTournamentMax()
        {
            State.CurrentTournamentPRating = 99;
            // 99 is shown as stored, while 299 below is shown as 300.
            Assert.Equal(99, Context.PvpModule.CurrentTournamentPRating);

            State.CurrentTournamentPRating = 299;
            Assert.Equal(300, Context.PvpModule.CurrentTournamentPRating);
        }

        [Fact]
        public void PvpStateKeepsAtMostTwoOpponentsAndTheFacebookOpponentIsSaved()
        {
            var two = new PvpState();
            two.Opponents.AddRange(new[] { 5, 7 });
            Apply(new Command { CommandSetPvpState = new CommandSetPvpState { State = two } });
            Apply(new Command { CommandSetFacebookOpponentId = new CommandSetFacebookOpponentId { FacebookId = "fb42" } });

            Assert.Equal(new[] { 5, 7 }, State.PvpState.Opponents);
            Assert.Equal("fb42", State.FacebookOpponentId);

            var three = new PvpState();
            three.Opponents.AddRange(new[] { 1, 2, 3 });
            // A state with three opponents is rejected, and the stored state is still the same
            // object as before.
            Assert.Throws<Exception>(() => Apply(new Command { CommandSetPvpState = new CommandSetPvpState { State = three } }));
            Assert.Same(two, State.PvpState);
        }

        [Fact]
        public void TournamentRoundStartsOnceAndAWinMovesBothEloRatings()
        {
            var opponent = StartRound();
            var data = State.TournamentData;

            // The round fills Players to 50 entries, with 10 fights and 3 opponents.
            Assert.Equal(50, data.Players.Count);
            Assert.Equal(10, data.FightsRemain);
            Assert.Equal(3, data.Opponents.Count);
            // The player's own entry shares its rating object with State.TournamentRating, so
            // fight results change both.
            Assert.Same(State.TournamentRating, data.Players.Single(x => x.UserId == State.UserId).Rating);

            // The results show that the player also started at 400: a win between equal ratings
            // moves 16 points, giving 416 and 384.
            opponent.Rating.Rating = 400;
            Fight(opponent.UserId, EloRatingGameResult.Win);

            Assert.Equal(416, State.TournamentRating.Rating);
            Assert.Equal(1, State.TournamentRating.PlayedGames);
            Assert.Equal(384, opponent.Rating.Rating);
            // Each reported result uses up one fight.
            Assert.Equal(9, data.FightsRemain);

            // Still inside the 48 hours: the round is kept.
            StartRound();
            Assert.Equal(9, data.FightsRemain);
            Assert.Equal(50, data.Players.Count);
        }

        [Fact]
        public void TenFightsAreAcceptedAndAResultAfterThemOrAgainstAStrangerThrows()
        {
            var opponent = StartRound();

            // A uid that is not among the opponents throws InvalidOperationException, a different
            // type from the exhausted-fights case below.
            Assert.Throws<InvalidOperationException>(() => Fight(-1, EloRatingGameResult.Win));

            for (var i = 0; i < 10; i++)
            {
                Fight(opponent.UserId, EloRatingGameResult.Win);
            }

            Assert.Equal(0, State.TournamentData.FightsRemain);
            Assert.Equal(10, State.TournamentRating.PlayedGames);
            // With FightsRemain at 0, an eleventh result throws.
            Assert.Throws<Exception>(() => Fight(opponent.UserId, EloRatingGameResult.Win));
        }
    }
}
