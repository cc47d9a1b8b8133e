/*
 * Grants the post-wipe compensation once. Rows from the main compensation list are turned into
 * Cards and saved through the card drop module, and the GamesCompensation screen event is raised.
 * The same is then done for the additional list with the NewBPlevel screen. Finally the
 * WipeCompleted flag in state is set, and the guard at the start then makes later calls do
 * nothing.
 */
using System;
using System.Collections.Generic;
using DraviBex.SharedLogic.Entity;
using S;

namespace DraviBex.SharedLogic.Modules
{
    public class CompensationModule
    {
        private readonly SharedLogicCore _sharedLogicCore;

        /// <summary>
        /// Handlers receive the same List instance for both batches, and the list is cleared
        /// between them. A handler that keeps the reference will therefore see its contents
        /// replaced.
        /// </summary>
        public event Action<List<Card>, RewardScreenState> CompensationCompleted;

        public CompensationModule(SharedLogicCore sharedLogicCore)
        {
            _sharedLogicCore = sharedLogicCore;
        }

        internal void GiveCompensation()
        {
            if (_sharedLogicCore.State.WipeInfo.WipeCompleted)
                return;

            var cards = new List<Card>();
            var compensation = _sharedLogicCore.State.WipeInfo;

            foreach (var compensationRow in compensation.MainCompensation)
            {
                // A row without an item card state still yields a Card, which carries only that
                // row's money cards and a null item.
                ItemCard itemCard = null;
                if (compensationRow.itemCardState != null)
                {
                    itemCard = new ItemCard(_sharedLogicCore, compensationRow.itemCardState.Id, compensationRow.itemCardState.Quantity);
                }
                var cardToShow = new Card(itemCard, compensationRow.hardMoneyCard, compensationRow.softMoneyCard);
                cards.Add(cardToShow);
            }

            _sharedLogicCore.Context.CardDropModule.SaveProgress(cards);
            
            CompensationCompleted?.Invoke(cards, RewardScreenState.GamesCompensation);

            // The list is reused for the second batch, so the first batch has to be saved and
            // announced before it is cleared.
            cards.Clear();

            foreach (var compensationRow in compensation.AdditionalCompensation)
            {
                ItemCard itemCard = null;
                if (compensationRow.itemCardState != null)
                {
                    itemCard = new ItemCard(_sharedLogicCore, compensationRow.itemCardState.Id, compensationRow.itemCardState.Quantity);
                }
                var cardToShow = new Card(itemCard, compensationRow.hardMoneyCard, compensationRow.softMoneyCard);
                cards.Add(cardToShow);
            }

            _sharedLogicCore.Context.CardDropModule.SaveProgress(cards);
            
            CompensationCompleted?.Invoke(cards, RewardScreenState.NewBPlevel);
            
            // The flag is set only after both batches have been saved and their events raised.
            _sharedLogicCore.State.WipeInfo.WipeCompleted = true;
        }
    }
}
