/*
 * Tracks a refilling stock of energy tokens kept in the shared state as a stored amount plus the
 * tick time of the last spend or fill. Tokens restore one per refill period counted from that
 * timestamp. Reads such as Amount and GetEnergyTockensAmount add the whole periods elapsed, capped
 * at the maximum, without writing state. Spend and ResetSpentTimestamp fold restored tokens into
 * the stored amount and move the timestamp, SetFullEnergy sets the maximum and restarts timing,
 * and the ad and purchase methods add energy, record the ad watch time and raise events.
 */
using System;
using DraviBex.SharedLogic.Utils;
using DraviBex.SharedLogicBase;
using S;

namespace DraviBex.SharedLogic.Modules
{
    public class EnergyModule
    {
        private readonly SharedLogicCore _sharedLogicCore;

        private EnergyState _mkEnergyState;

        /// <summary>
        /// Cached on first access: later reads use that same object even if State.MkEnergy is
        /// reassigned afterwards.
        /// </summary>
        private EnergyState EnergyState => _mkEnergyState ?? (_mkEnergyState = _sharedLogicCore.State.MkEnergy);

        public TimeSpan AdRestoreTime => TimeSpan.FromSeconds(_sharedLogicCore.ConstantSettings.MkEnergyForAdCooldown);

        public event Action OnBuyEnergy;
        public event Action OnBuyEnergyWithInapp;

        public EnergyModule(SharedLogicCore sharedLogicCore)
        {
            _sharedLogicCore = sharedLogicCore;
        }

        public bool Have(DateTime time, int amount)
        {
            return GetEnergyTockensAmount(time) >= amount;
        }

        internal void ResetSpentTimestamp(DateTime time)
        {
            // Restored tokens become part of the stored amount and the timer restarts at time, so
            // partial progress toward the next token is dropped.
            EnergyState.Amount = LordaraMathf.Clamp(GetEnergyTockensAmount(time), 0, _sharedLogicCore.ConstantSettings.MaximumTockensCount);
            EnergyState.LastSpentTimestamp = time.Ticks;
        }

        internal void WatchAd(DateTime time)
        {
            AddEnergy(1);
            _sharedLogicCore.State.MkTowerLastAdWatch = time.Ticks;
        }

        internal void Spend(DateTime time, int amount)
        {
            // A negative amount is treated as its magnitude, so Spend never adds energy.
            amount = LordaraMathf.Abs(amount);

            var currentamount = GetEnergyTockensAmount(time);

            currentamount -= amount;

            if (currentamount < 0)
            {
                // Throws before any state is written, so a failed spend leaves energy unchanged.
                throw new Exception("Not enough energy");
            }

            EnergyState.Amount = currentamount;

            // Example with a 600 s period and max 5: stored 2 with the last spend 1500 s ago gives
            // 4 available. Spending 1 stores 3 and moves the timestamp to 300 s ago, keeping the
            // half-finished token. If the stock was full, nothing was refilling, so the timer
            // starts at time.
            if (currentamount + amount < MaxEnergy)
            {
                EnergyState.LastSpentTimestamp = time.Ticks - DurationFromLastFill(time).Ticks;
            }
            else
            {
                EnergyState.LastSpentTimestamp = time.Ticks;
            }
            HasSpentEnergy = true;
        }

        internal void BuyFullEnergy(DateTime time)
        {
            // With too little real money nothing happens and no event fires.
            if (_sharedLogicCore.Context.MoneyModule.Real >= _sharedLogicCore.ConstantSettings.RefillCost)
            {
                var prevInApp = _sharedLogicCore.State.RealInapp;
                
                _sharedLogicCore.Context.MoneyModule.SpendReal(_sharedLogicCore.ConstantSettings.RefillCost);
                
                // The in-app event fires only when SpendReal lowered RealInapp, and before the
                // general purchase event.
                if (prevInApp > _sharedLogicCore.State.RealInapp)
                {
                    OnBuyEnergyWithInapp?.Invoke();    
                }
                
                SetFullEnergy(time);
                OnBuyEnergy?.Invoke();
            }
        }

        internal void AddEnergy(int amount)
        {
            // Capped at MaxEnergy; the timestamp is not touched.
            EnergyState.Amount = Math.Min(MaxEnergy, EnergyState.Amount + amount);
        }

        internal void SetFullEnergy(DateTime time)
        {
            EnergyState.Amount = MaxEnergy;
            EnergyState.LastSpentTimestamp = time.Ticks;
        }

        public bool IsAdRestore(DateTime time)
        {
            return SpanToAdRestore(time) <= TimeSpan.Zero;
        }

        public int GetEnergyTockensAmount(DateTime time)
        {
            var amount = EnergyState.Amount;

            var spentTime = new DateTime(EnergyState.LastSpentTimestamp);

            var durationFromLastSpent = time - spentTime;

            // Truncating to int counts only whole periods: 1500 s at 600 s per token adds 2.
            var amountDuringTime = durationFromLastSpent.TotalSeconds/_sharedLogicCore.ConstantSettings.OnePointRefillDurationSeconds; 

            var result = (int) amountDuringTime + amount;

            // Clamped to 0..MaxEnergy: a future timestamp can lower the sum but not below zero,
            // and long waits stop at the maximum.
            amount = LordaraMathf.Clamp(result, 0, MaxEnergy);
            
            return amount;
        }

        internal void IncreaseEnergy()
        {
            EnergyState.Amount++;
        }

        public bool IsFullEnergy(DateTime time)
        {
            return Amount(time) == MaxEnergy;
        }

        public bool HasSpentEnergy { get { return _sharedLogicCore.State.WasSpentTockens; } internal set { _sharedLogicCore.State.WasSpentTockens = value; } }

        public bool IsNoAnyEnergy(DateTime time)
        {
            return Amount(time) == 0;
        }

        public string TimeToRefillText(DateTime time)
        {
            return SpanToNextRefill(time).ToPrettyStringWithSeconds();
        }

        public string TimeToRefillAddText(DateTime time)
        {
            return SpanToAdRestore(time).ToPrettyStringWithSeconds();
        }

        private TimeSpan SpanToAdRestore(DateTime time)
        {
            // Positive while the ad cooldown runs; IsAdRestore treats zero or less as ready.
            return new DateTime(_sharedLogicCore.State.MkTowerLastAdWatch) + AdRestoreTime - time;
        }

        public int MaxEnergy => _sharedLogicCore.ConstantSettings.MaximumTockensCount;

        private TimeSpan DurationFromLastFill(DateTime time)
        {
            // Time already spent on the token being refilled: 1500 s since the last spend at 600 s
            // per token leaves 300 s, so SpanToNextRefill gives 300 s.
            var extraDuration =
                TimeSpan.FromMilliseconds(GetDurationFromLastSpent(time).TotalMilliseconds % OnePointRefillDuration.TotalMilliseconds);
            return extraDuration;
        }

        public TimeSpan SpanToNextRefill(DateTime time)
        {
            return OnePointRefillDuration - DurationFromLastFill(time);
        }

        public TimeSpan TimeToFullTank(DateTime time)
        {
            if (Amount(time) >= MaxEnergy)
            {
                return TimeSpan.Zero;
            }

            // One empty slot is covered by the time to the next token; each remaining slot needs a
            // full period. Tokens already restored by time are not empty.
            var emptyEnergySlots = LordaraMathf.Max(MaxEnergy - Amount(time) - 1, 0);
            // Example: max 5, amount 2, next token in 200 s and a 600 s period leave 2 slots after
            // the next one, giving 1200 + 200 = 1400 s.
            var millisecondsOfPartiallyFilled = emptyEnergySlots*OnePointRefillDuration.TotalMilliseconds;

            return SpanToNextRefill(time) + TimeSpan.FromMilliseconds(millisecondsOfPartiallyFilled);
        }

        public int Amount(DateTime time)
        {
            return EnergyState.Amount + AmountRestoredByTime(time);
        }
        
        public void DebugSpendEnergy()
        {
        }

        private DateTime LastSpentTimestamp => new DateTime(EnergyState.LastSpentTimestamp);

        private TimeSpan OnePointRefillDuration => TimeSpan.FromSeconds(_sharedLogicCore.ConstantSettings.OnePointRefillDurationSeconds);

        private TimeSpan GetDurationFromLastSpent(DateTime time)
        {
            return time - LastSpentTimestamp;
        }

        private int EmptyEnergyAmount => MaxEnergy - EnergyState.Amount;

        private int AmountRestoredByTime(DateTime time)
        {
            // Whole periods by integer tick division. Negative elapsed time gives no tokens, and
            // the result never exceeds the empty slots, so Amount stays within MaxEnergy while the
            // stored amount does.
            var energyPointsRestored = GetDurationFromLastSpent(time).Ticks/OnePointRefillDuration.Ticks;

            if (energyPointsRestored < 0)
            {
                return 0;
            }

            if (energyPointsRestored > EmptyEnergyAmount)
            {
                return EmptyEnergyAmount;
            }

            return (int) energyPointsRestored;
        }
    }
}
