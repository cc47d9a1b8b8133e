/*
 * Wraps one entry that carries an item card, a hard money card, a soft money card or a mix of
 * them. Each constructor fills only the parts it receives and leaves the rest null.
 */
using System;
using S;

namespace DraviBex.SharedLogic.Entity
{
    public class Card
    {
        public ItemCard Item { get; }

        public MoneyCard Hard { get; }

        public MoneyCard Soft { get; }

        /// <summary>
        /// Prefers Soft when both are set, and is null when the card holds no money.
        /// </summary>
        public MoneyCard AnyMoney => Soft ?? Hard;

        public Card(ItemCard item)
        {
            Item = item;
        }

        public Card(ItemCard item, MoneyCard hard, MoneyCard soft)
        {
            Item = item;
            Hard = hard;
            Soft = soft;
        }

        public Card(MoneyCard money)
        {
            // Only Hard and Soft are accepted; any other money type throws
            // ArgumentOutOfRangeException.
            switch (money.moneyType)
            {
                case MoneyType.Hard:
                    Hard = money;
                    break;
                case MoneyType.Soft:
                    Soft = money;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public Card(SharedLogicCore sharedLogicCore, string cardId, int quantity)
        {
            Item = new ItemCard(sharedLogicCore, cardId, quantity);
        }
    }
}
