/*
 * Drives the tower-energy commands through Apply on the shared test base, then reads the results
 * back from State and Context.EnergyModule. Most tests spend tokens from the full tank of 5 first.
 * That gives known counts for checking refill timing, the full-tank purchase, the ad grant and the
 * one-token grant. Spend wraps the spend command with an explicit time. Tokens asks the module for
 * the count at any moment, so a test can look ahead in time without applying anything.
 */
using System;
using S;
using Xunit;

namespace Tests.Commands
{
    /// <summary>
    /// Tower energy through the dispatcher: spend, refill over time, buy a full tank, watch an ad,
    /// get one. The shipped settings give 5 tokens, one every 600 s, a refill for 10 real.
    /// </summary>
    public class EnergyCommandsTests : CommandTestBase
    {
        /// <summary>
        /// Sends the spend command stamped with the given time, because the timestamp it stores is
        /// what later refills are counted from.
        /// </summary>
        void Spend(int amount, DateTime time)
        {
            Apply(new Command { CommandEnergySpend = new CommandEnergySpend { Amount = amount } }, time);
        }

        /// <summary>
        /// Reads the count through the module at a chosen moment, so refills due by then are
        /// included; State.MkEnergy.Amount holds only the stored value.
        /// </summary>
        int Tokens(DateTime time)
        {
            return Context.EnergyModule.GetEnergyTockensAmount(time);
        }

        [Fact]
        public void SpendFromAFullTankKeepsTheRestAndStartsTheTimer()
        {
            Assert.Equal(5, Tokens(Now));

            Spend(2, Now);

            Assert.Equal(3, Tokens(Now));
            // A spend from a full tank records the moment of the spend as the start of the refill
            // period.
            Assert.Equal(Now.Ticks, State.MkEnergy.LastSpentTimestamp);
            Assert.True(State.WasSpentTockens);

            // Clearing the spent flag goes through its own command, and the module reflects the
            // new value.
            Apply(new Command { CommandHasSpendEnergySet = new CommandHasSpendEnergySet { HasSpentEnergy = false } });
            Assert.False(Context.EnergyModule.HasSpentEnergy);
        }

        [Fact]
        public void TokensComeBackOverTimeAndASpendKeepsThePartialPeriod()
        {
            Spend(2, Now);
            // 650 s after spending 2 of 5, one 600 s period has passed, so 3 + 1 = 4, and 50 s
            // into the next period leaves 600 - 50 = 550 s.
            var later = Now.AddSeconds(650);

            Assert.Equal(4, Tokens(later));
            Assert.Equal(TimeSpan.FromSeconds(550), Context.EnergyModule.SpanToNextRefill(later));
            // One token is missing, so the tank is full at the next refill.
            Assert.Equal(TimeSpan.FromSeconds(550), Context.EnergyModule.TimeToFullTank(later));

            // Spending at 650 s folds the finished period into the stored amount: 4 - 1 = 3. The
            // timestamp moves to the 600 s mark, not to 650 s, so the 50 s already run still
            // count.
            Spend(1, later);

            Assert.Equal(3, State.MkEnergy.Amount);
            Assert.Equal(Now.AddSeconds(600).Ticks, State.MkEnergy.LastSpentTimestamp);
            // From the 600 s mark, refills at 1200 s and 1800 s take 3 up to 5, and a full tank
            // needs no more time.
            Assert.Equal(5, Tokens(Now.AddSeconds(600 * 3)));
            Assert.Equal(TimeSpan.Zero, Context.EnergyModule.TimeToFullTank(Now.AddSeconds(600 * 3)));
        }

        [Fact]
        public void SpendingMoreThanThereIsFailsAndLeavesTheTank()
        {
            Spend(2, Now);

            // Asking for 4 with 3 left throws, and the asserts after it show that neither the
            // amount nor the timestamp changed.
            var error = Assert.Throws<Exception>(() => Spend(4, Now));

            Assert.Equal("Not enough energy", error.Message);
            Assert.Equal(3, State.MkEnergy.Amount);
            Assert.Equal(Now.Ticks, State.MkEnergy.LastSpentTimestamp);
        }

        [Fact]
        public void BuyingAFullTankCostsTheRefillPriceOrDoesNothing()
        {
            Spend(4, Now);
            var buy = new Command { CommandEnergyBuyFull = new CommandEnergyBuyFull() };

            // With no currency set, the purchase does nothing and the single token left stays.
            Apply(buy);
            Assert.Equal(1, Tokens(Now));

            // 7 real plus 5 in-app covers the refill price of 10. The asserts show that the plain
            // real balance is used up first (7) and the remaining 3 come from in-app, leaving 2.
            State.Real = 7;
            State.RealInapp = 5;
            var later = Now.AddSeconds(100);
            Apply(buy, later);

            Assert.Equal(5, Tokens(later));
            // The purchase time becomes the new timestamp.
            Assert.Equal(later.Ticks, State.MkEnergy.LastSpentTimestamp);
            Assert.Equal(0, State.Real);
            Assert.Equal(2, State.RealInapp);
        }

        [Fact]
        public void AnAdGivesOneTokenUpToTheMaximumAndStartsItsCooldown()
        {
            Spend(3, Now);
            var ad = new Command { CommandMkTowerWatchAd = new CommandMkTowerWatchAd() };

            // After spending 3 the tank holds 2; one ad takes it to 3 and records the time of the
            // watch.
            Apply(ad);

            Assert.Equal(3, Tokens(Now));
            Assert.Equal(Now.Ticks, State.MkTowerLastAdWatch);
            // The cooldown is one hour: the restore is not available at 59 minutes and is
            // available at 60.
            Assert.False(Context.EnergyModule.IsAdRestore(Now.AddMinutes(59)));
            Assert.True(Context.EnergyModule.IsAdRestore(Now.AddHours(1)));

            // Three more ads at the same moment still add tokens, 4 and then 5, and the amount
            // stops at the maximum of 5 instead of reaching 6.
            Apply(ad);
            Apply(ad);
            Apply(ad);
            Assert.Equal(5, State.MkEnergy.Amount);
        }

        [Fact]
        public void GetOneAddsATokenEvenPastTheMaximum()
        {
            Spend(1, Now);
            var get = new Command { CommandGetEnergy = new CommandGetEnergy() };

            Apply(get);
            Assert.Equal(5, Tokens(Now));

            // With the tank already at 5, the grant still adds one, so the stored amount becomes
            // 6.
            Apply(get);
            Assert.Equal(6, State.MkEnergy.Amount);
        }
    }
}
