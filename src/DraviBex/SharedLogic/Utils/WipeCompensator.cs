/*
 * Rebuilds a player's campaign state after a progress wipe. Compensate first reapplies locker
 * unlocks from the revenues of happened levels and counts happened battles. Players with battles
 * and the tutorial flag tested below get item and money cards queued as card states in WipeInfo,
 * with WipeCompleted left false. All other players have levels, messages and lockers reset to the
 * defaults, with WipeCompleted set true.
 */
using System;
using System.Linq;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Entity;
using S;

namespace DraviBex.SharedLogic.Utils
{
    public class WipeCompensator
    {
        private readonly SportsmanState _state;
        private readonly SharedLogicCore _sharedLogicCore;
        public WipeCompensator(SportsmanState state, SharedLogicCore sharedLogicCore)
        {
            _state = state;
            _sharedLogicCore = sharedLogicCore;
           
        }

        public void Compensate()
        {
            //очищаем данные компенсации, на случай верификации
            _state.WipeInfo = new WipeInfo();
            
            // Counts only happened levels whose definition is a Battle event; other happened
            // events still unlock their lockers.
            var cityCounter = 0;


            foreach (var city in _state.Levels)
            {
                if (city.EventState == EventState.Happened)
                {
                    CampaignLevelDef levelDef;
                    if (!_sharedLogicCore.Defs.LevelDefsById.TryGetValue(city.Id, out levelDef))
                    {
                        // A happened level missing from the level definitions stops the whole
                        // compensation with an exception, after lockers of earlier levels were
                        // already unlocked.
                        throw new Exception("Unable to find level def id " + city.Id);
                    }

                    // A missing revenue gives null, and the null-conditional check then skips the
                    // unlock.
                    var revenueDef = _sharedLogicCore.Defs.Revenues.FirstOrDefault(x => x.Id == levelDef.RevenueId);
                    if (!string.IsNullOrEmpty(revenueDef?.LockerId))
                    {
                        _sharedLogicCore.Context.LockerModule.Unlock(revenueDef.LockerId);
                    }

                    if (_sharedLogicCore.Defs.LevelDefsById[city.Id].EventType == CampaignEventType.Battle)
                    {
                        cityCounter++;
                    }
                }
            }

            // Needs both a counted battle and the TutorialSteps bit tested by this mask; otherwise
            // the else branch resets progress.
            if (cityCounter > 0 && (_state.TutorialSteps & 131072) != 0)
            {
                _state.WipeInfo.WipeCompleted = false;

                var completesCities = _sharedLogicCore.Defs.WipeCompensationDefs.Max(x => x.CitiesCompleted);
                // Caps the count at the largest CitiesCompleted in the table, so 12 battles with a
                // maximum of 8 looks up the entry for 8.
                cityCounter = Math.Min(cityCounter, completesCities);

                // Runs after the level loop, so styles whose lockers were just unlocked are opened
                // too.
                foreach (var style in _sharedLogicCore.Defs.Styles)
                {
                    if (!_sharedLogicCore.Context.LockerModule.IsLocked(style.LockerId))
                    {
                        _sharedLogicCore.Context.StyleModule.OpenStyle(style.Id);
                    }
                }

                var wipeCompensationDef = _sharedLogicCore.Defs.WipeCompensationById[cityCounter];
                
                var hardBonus = 0;
                var softBonus = 0;
                // Hard and soft bonuses add up over every owned property that has a compensation
                // entry.
                foreach (var wipeCompensationPropertyDef in _sharedLogicCore.Defs.WipeCompensationPropertyDefs)
                {
                    if (_state.OwnedProperty.Contains(wipeCompensationPropertyDef.OnwedProperty))
                    {
                        hardBonus += wipeCompensationPropertyDef.Hard;
                        softBonus += wipeCompensationPropertyDef.Soft;
                    }
                }

                AddMainCompensation(wipeCompensationDef, hardBonus, softBonus);
                AddAdditionalCompensation(wipeCompensationDef);
            }
            else
            {
                // The lockers unlocked in the loop above are cleared here as well, and default
                // levels are recreated on the emptied list.
                _state.Levels.Clear();
                _state.ReceivedMessageEvents.Clear();
                _state.UnlockedLockers.Clear();
                DefaultState.CreateDefaultLevels(_sharedLogicCore.Defs, _state);
                _state.WipeInfo.WipeCompleted = true;
            }
        }

        private void AddMainCompensation(WipeCompensationDef wipeCompensationDef, int hardBonus, int softBonus)
        {
            // Up to five fixed cards; AddCardInternal skips slots with an empty id.
            AddCardInternal(wipeCompensationDef.Card1, wipeCompensationDef.Card1Quantity);
            AddCardInternal(wipeCompensationDef.Card2, wipeCompensationDef.Card2Quantity);
            AddCardInternal(wipeCompensationDef.Card3, wipeCompensationDef.Card3Quantity);
            AddCardInternal(wipeCompensationDef.Card4, wipeCompensationDef.Card4Quantity);
            AddCardInternal(wipeCompensationDef.Card5, wipeCompensationDef.Card5Quantity);
            
            // Money bonuses become separate card states, one per currency, added only when
            // non-zero.
            if (hardBonus != 0)
            {
                _state.WipeInfo.MainCompensation.Add(new CardState
                {
                    hardMoneyCard = new MoneyCard(){moneyType = MoneyType.Hard, value = hardBonus}
                });    
            }
            
            if (softBonus != 0)
            {
                _state.WipeInfo.MainCompensation.Add(new CardState
                {
                    softMoneyCard = new MoneyCard(){moneyType = MoneyType.Soft, value = softBonus}
                });    
            }
        }

        private void AddAdditionalCompensation(WipeCompensationDef wipeCompensationDef)
        {
            // Eight random slots drawn by rarity; a slot set to Random, or one the drop module
            // cannot fill, adds nothing.
            AddCard(wipeCompensationDef.Slot1Rartity, wipeCompensationDef.Slot1Quantity);
            AddCard(wipeCompensationDef.Slot2Rartity, wipeCompensationDef.Slot2Quantity);
            AddCard(wipeCompensationDef.Slot3Rartity, wipeCompensationDef.Slot3Quantity);
            AddCard(wipeCompensationDef.Slot4Rartity, wipeCompensationDef.Slot4Quantity);
            AddCard(wipeCompensationDef.Slot5Rartity, wipeCompensationDef.Slot5Quantity);
            AddCard(wipeCompensationDef.Slot6Rartity, wipeCompensationDef.Slot6Quantity);
            AddCard(wipeCompensationDef.Slot7Rartity, wipeCompensationDef.Slot7Quantity);
            AddCard(wipeCompensationDef.Slot8Rartity, wipeCompensationDef.Slot8Quantity);
        }
        
        private void AddCardInternal(string cardId, int quantity)
        {
            if (!string.IsNullOrEmpty(cardId))
            {
                _state.WipeInfo.MainCompensation.Add(
                    new CardState
                    {
                        itemCardState = new ItemCardState()
                        {
                            Id = cardId, 
                            Quantity = quantity
                        }
                    });
            }
        }

        private void AddCard(CardRarity rarity, int quantity)
        {
            if(rarity == CardRarity.Random)
                return;

            // Only the generated card's id is kept; the stored quantity is the requested one, not
            // read back from the generated card.
            var card = _sharedLogicCore.Context.CardDropModule.GenerateCardByRarity(rarity, quantity);
            if (card == null)
                return;
            
            _state.WipeInfo.AdditionalCompensation.Add(
                new CardState()
                {
                    itemCardState = new ItemCardState
                    {
                        Id = card.Item.ItemCardState.Id,
                        Quantity = quantity
                    }
                });
        }
    }
}
