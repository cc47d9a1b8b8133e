/*
 * Checks that every equipped card of a sportsman state exists in the item card definitions,
 * throwing on the first unknown id with the user id and card id in the message.
 */
using System;
using S;

namespace DraviBex.SharedLogic.Utils
{
    public static class SportsmanStateUtils
    {
        public static void IsCorrectState(this SportsmanState state, SharedLogicCore sharedLogic)
        {
            foreach (var card in state.EquippedCards)
            {
                if (!sharedLogic.Defs.ItemCards.Exists(x=>x.Id == card.Id))
                {
                    throw new Exception($"Player userId: {state.UserId}. Card ID: {card.Id} not found in table ItemCard!");
                }
            }
        }
    }
}
