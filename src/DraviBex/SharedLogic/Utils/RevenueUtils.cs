/*
 * GetRevenueDefById finds a revenue definition by id, and GiveRevenue applies one to the modules
 * and state of the given core, calling each optional callback right after its matching change.
 */
using System;
using System.Linq;
using DraviBex.SharedLogic.Defs;
using S;

namespace DraviBex.SharedLogic.Utils
{
    /// <summary>
    /// Applies revenue definitions to the player's money, rating, experience, property, lockers,
    /// quests and achievements.
    /// </summary>
    public static class RevenueUtils
    {
        public static RevenueDef GetRevenueDefById(SharedLogicCore _sharedLogicCore,string revenueId)
        {
            // First throws InvalidOperationException when no revenue has this id.
            return _sharedLogicCore.Defs.Revenues.First(x => x.Id == revenueId);
        }
        
        internal static void GiveRevenue(SharedLogicCore _sharedLogicCore, RevenueDef revenue, DateTime dateTime, 
            Action<RevenueDef> OnPropertyOwned = null, Action<RevenueDef> OnLockerUnlocked = null, Action<RevenueDef> OnMoneyReceived = null)
        {
            _sharedLogicCore.Context.MoneyModule.AddIngame(revenue.Ingame);
            _sharedLogicCore.Context.MoneyModule.AddReal(revenue.Real);

            // The money callback fires only for a positive amount in either currency, after both
            // amounts were added.
            if ((revenue.Ingame > 0 || revenue.Real > 0) && OnMoneyReceived != null)
            {
                OnMoneyReceived(revenue);
            }

            // Rating and experience are passed on every call, even when the revenue's values are
            // zero.
            _sharedLogicCore.Context.PvpModule.AddTournamentRating(revenue.PRating,dateTime);
            _sharedLogicCore.Context.ExperienceModule.AddExperience(revenue.Exp, dateTime);

            if (!string.IsNullOrEmpty(revenue.PropertyId))
            {
                _sharedLogicCore.Context.PropertyModule.SetPropertyAsOwned(revenue.PropertyId);
                if (OnPropertyOwned != null)
                {
                    OnPropertyOwned(revenue);
                }
            }

            if (!string.IsNullOrEmpty(revenue.LockerId))
            {
                _sharedLogicCore.Context.LockerModule.Unlock(revenue.LockerId);
                if (OnLockerUnlocked != null)
                {
                    OnLockerUnlocked(revenue);
                }
            }

            if (!string.IsNullOrEmpty(revenue.QuestId))
            {
                // A new quest state is added each time, with only its Id set, without checking for
                // an existing entry.
                _sharedLogicCore.State.QuestState.Add(new QuestState{Id = revenue.QuestId});
            }

            if (revenue.AchievementPoints != 0)
            {
                // Any non-zero value is added, so a negative value lowers the points.
                _sharedLogicCore.State.AchievementPoints += revenue.AchievementPoints;
            }
        }
    }
}
