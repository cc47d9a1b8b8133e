/*
 * Builds a TrainingData after boot and drives it through runs of successes and failures, checking
 * the multiplier, the score and the counters against the preset.
 */
using Fencing;
using Xunit;

namespace Tests.Client
{
    // The shipped preset: a raise after 5 successes in a row, 10 points a success, -5 a failure.
    public class TrainingDataTests : ClientTestBase
    {
        private readonly TrainingData _training;
        private int _raises;

        public TrainingDataTests()
        {
            Boot();
            _training = new TrainingData(S.BattleActionType.Null);
            _training.OnMultiplierIncreased += () => _raises++;
        }

        private void Succeed(int times)
        {
            for (int i = 0; i < times; i++)
                _training.SucceedAction();
        }

        [Fact]
        public void MultiplierRisesAfterARunThatDoublesEachTime()
        {
            Succeed(5);
            Assert.Equal(50, _training.Scores);
            Assert.Equal(2, _training.CurrentMultiplier);

            // The next raise needs 10 successes at multiplier 2, twice the first run of 5, so 9
            // are not enough.
            Succeed(9);
            Assert.Equal(2, _training.CurrentMultiplier);
            Succeed(1);
            Assert.Equal(3, _training.CurrentMultiplier);
            // After the second raise the run needed doubles again, to 20.
            Assert.Equal(20, _training.ActionsToIncreaseMultiplier);
            Assert.Equal(2, _raises);
            // 5 x 10, then 10 x 20 at the raised multiplier.
            Assert.Equal(250, _training.Scores);
        }

        [Fact]
        public void FailureBreaksTheRunAndCostsPointsDownToZero()
        {
            _training.FailedAction();
            Assert.Equal(0, _training.Scores);

            Succeed(4);
            _training.FailedAction();
            Succeed(4);

            Assert.Equal(1, _training.CurrentMultiplier);
            // The first failure at 0 stays at 0; then 4 x 10 - 5 + 4 x 10 = 75.
            Assert.Equal(75, _training.Scores);
            Assert.Equal(2, _training.FailedActions);
            // Failures count as actions: 8 successes plus 2 failures.
            Assert.Equal(10, _training.ActionsCount);
        }
    }
}
