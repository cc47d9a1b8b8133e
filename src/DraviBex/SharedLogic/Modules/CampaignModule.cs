/*
 * Applies battle results to the saved campaign progress in the shared state, and answers queries
 * about that progress. ProcessResults is the main entry point. It reports statistics, grants
 * properties and raises locker notifications, pays revenue and adjusts skill points. On a campaign
 * or tutorial win it also marks the level passed and opens follow-on, next-tier, blocked-level and
 * random events. Per-level progress lives in the ordered State.Levels list. A level with no saved
 * entry is treated as a default Active state, built on demand from its level def, and becomes
 * persistent only once SaveLevelState stores it. Other modules are reached through the core's
 * Context, and outcomes reach listeners through public callback delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Utils;
using DraviBex.SharedLogicBase;

namespace DraviBex.SharedLogic.Modules
{
    public class CampaignModule
    {
        private readonly SharedLogicCore _sharedLogicCore;
        /// <summary>
        /// Built once in the constructor, but it reads _nextTierEventIds each time it is called, so
        /// it sees whatever TryUnlockNextTierEvents last put into that set.
        /// </summary>
        private readonly Predicate<S.CampaignLevelState> _nextTierLevelStatePredicate;

        /// <summary>
        /// Raised with the raw battle result at the start of ProcessResults, before any state
        /// changes. It is null-checked because it is an event with no default handler.
        /// </summary>
        public event Action<S.EloRatingGameResult> EventPostBattleMessage;

        /// <summary>
        /// Passes straight through to State.NewLevelUnlocked. This module sets it to true whenever
        /// it makes a level Available; clearing it is left to callers.
        /// </summary>
        public bool IsNewEventUnlocked
        {
            get { return _sharedLogicCore.State.NewLevelUnlocked; }
            set { _sharedLogicCore.State.NewLevelUnlocked = value; }
        }
        
        /// <summary>
        /// These callbacks default to empty lambdas, so this module invokes them without null
        /// checks. A caller that assigns null would make the next invocation throw.
        /// </summary>
        public Action<string> OnLockerUnlocked = x => { };
        public Action<string> OnPropertyOwned = x => { };
        public Action<DateTime> OnEventCompleted = x => { };
        public Action<S.CampaignTier, DateTime> NewCityUnlocked = (s, dateTime) => { };
        public Action<string> OnUnlockCampaignEvent = x => { };

        /// <summary>
        /// Scratch set of level ids from the tier after the one just finished.
        /// TryUnlockNextTierEvents refills it before each use.
        /// </summary>
        private readonly HashSet<string> _nextTierEventIds = new HashSet<string>();
        /// <summary>
        /// Reusable scratch set for GetLevelStates. It is cleared on every call that includes
        /// defaults, so concurrent calls on the same instance would interfere.
        /// </summary>
        private readonly HashSet<string> _levelStateIds = new HashSet<string>();
        
        public CampaignModule(SharedLogicCore sharedLogicCore)
        {
            _sharedLogicCore = sharedLogicCore;
            
            _nextTierLevelStatePredicate = x => _nextTierEventIds.Contains(x.Id);
        }

        #region Commands

        /// <summary>
        /// Resets every level def whose Tier and LadderStep both match the command. GetLevelState
        /// may return an unsaved default, and SaveLevelState upserts it, so matching levels with no
        /// saved entry get one here.
        /// </summary>
        internal void ResetCampaignStep(S.CommandResetCampaignStep cmd)
        {
            foreach (var levelDef in _sharedLogicCore.Defs.LevelDefs)
            {
                if (levelDef.Tier == cmd.Tier && levelDef.LadderStep == cmd.Step)
                {
                    var state = GetLevelState(levelDef.Id);
                    // The level with id "test1" is reset to Available; every other matching level
                    // goes back to Active.
                    if (state.Id != "test1")
                        state.EventState = S.EventState.Active;
                    else
                    {
                        state.EventState = S.EventState.Available;
                    }
                    SaveLevelState(state);
                }
            }
        }
        
        /// <summary>
        /// ReceivedMessageEvents is used as a set: the Contains check stops the same id from being
        /// added twice.
        /// </summary>
        internal void SetMessageEventReceived(string messageEventId)
        {
            if (!_sharedLogicCore.State.ReceivedMessageEvents.Contains(messageEventId))
                _sharedLogicCore.State.ReceivedMessageEvents.Add(messageEventId);
        }

        internal void SetMessageEventUnreceived(string messageEventId)
        {
            if (_sharedLogicCore.State.ReceivedMessageEvents.Contains(messageEventId))
                _sharedLogicCore.State.ReceivedMessageEvents.Remove(messageEventId);
        }

        /// <summary>
        /// Steps run in a fixed order. GetRevenue is called before MarkLevelPassed, so the payout
        /// still sees the pass count from before this win. Skill processing comes before level
        /// passing, and MkTowerPlay levels return early, so they never reach the pass, unlock and
        /// card-drop logic. The LevelDefsById indexer throws for an unknown level id.
        /// </summary>
        internal void ProcessResults(S.CommandPvpProcessResults cmd, DateTime timestamp)
        {
            var levelDef = _sharedLogicCore.Defs.LevelDefsById[cmd.CurrentLevel];
            // Holds a reference to the saved entry itself, not a copy, so the PassedCounter
            // increment done later by MarkLevelPassed is visible through this variable.
            var state = _sharedLogicCore.State.Levels.Find(x => x.Id == cmd.CurrentLevel);
            if(EventPostBattleMessage!=null)
                EventPostBattleMessage.Invoke(cmd.Result);


            // Range levels are left out of both game registration and battle-finished statistics.
            if (levelDef.CampaignSection != S.CampaignSection.Range)
            {
                _sharedLogicCore.Context.PlayerStatisticsModule.RegisterGame(
                cmd.Result == S.EloRatingGameResult.Win,
                levelDef.CampaignSection
                );
               
                _sharedLogicCore.Context.PlayerStatisticsModule.BattleFinishedByStatistics(
                    _sharedLogicCore.Context.ItemCardModule.GetEquippedCardDefByType(S.ItemCardType.UltimateCharge).ItemId,
                    _sharedLogicCore.Context.StyleModule.CurrentStyleId);
                
            }
           
            // Looks up the same saved entry as state. It is null when the level has never been
            // saved, and in that case neither lockers nor properties are granted.
            S.CampaignLevelState past = _sharedLogicCore.State.Levels.FirstOrDefault(x => x.Id == levelDef.Id);

            
            // True only for saved Tier or Special levels. For these, rewards depend on the level
            // still being Available, which means a first clear.
            bool isLevelAvailableOrTestPlay = past != null && (levelDef.CampaignSection == S.CampaignSection.Tier ||
                                             levelDef.CampaignSection == S.CampaignSection.Special);

            // Worked cases, all wins with a saved entry. A Tier level that is Available gives
            // true. The same level already Passed gives false, because replays grant nothing. A
            // saved level of any other section gives true on every win. Losses and draws always
            // give false.
            bool isUnlockLocker =
                past != null &&
                (cmd.Result == S.EloRatingGameResult.Win &&
                 (isLevelAvailableOrTestPlay && past.EventState == S.EventState.Available || !isLevelAvailableOrTestPlay));

            if (isUnlockLocker)
            {
                // Find returns null when no revenue def matches RevenueId, and the PropertyId
                // access below would then throw.
                var revenueDef = _sharedLogicCore.Defs.Revenues.Find(item => item.Id == levelDef.RevenueId);
                if (!string.IsNullOrEmpty(revenueDef.PropertyId))
                {
                    _sharedLogicCore.Context.PropertyModule.SetPropertyAsOwned(revenueDef.PropertyId);
                    OnPropertyOwned(revenueDef.PropertyId);
                }

                var lockersForThisMission = _sharedLogicCore.Defs.LockerDefs.FindAll(x => x.MissionId == levelDef.Id);
                // Only raises the notification for lockers still reported as locked. Changing the
                // locker itself is left to listeners.
                foreach (var locker in lockersForThisMission)
                {
                    if (_sharedLogicCore.Context.LockerModule.IsLocked(locker.Id))
                    {
                        OnLockerUnlocked(locker.Id);
                    }
                }

                lockersForThisMission.Clear();

                // OnEventCompleted fires only on the first clear of a Tier or Special level.
                // Replays and other sections do not raise it.
                if (isLevelAvailableOrTestPlay && past.EventState == S.EventState.Available)
                {
                    OnEventCompleted(timestamp);
                }
            }

            if (cmd.Result == S.EloRatingGameResult.Win)
            {
                if (levelDef.CampaignSection != S.CampaignSection.Range)
                {
                    _sharedLogicCore.Context.PlayerStatisticsModule.RegisterWinWithStyleGroup(
                        _sharedLogicCore.Context.StyleModule.CurrentStyleId);
                }
            }

            // Revenue is computed for every result, but this method pays it out only for PvpPlay
            // wins and losses. Draws and other sections get nothing here.
            var revenue = GetRevenue(cmd.Result, cmd.CurrentLevel);
            if ((levelDef.CampaignSection == S.CampaignSection.PvpPlay) && (cmd.Result == S.EloRatingGameResult.Win ||
                                                              cmd.Result == S.EloRatingGameResult.Loose))
            {
                
                _sharedLogicCore.Context.QuestModule.GiveRevenue(revenue, timestamp);
            }

            // Losing or drawing a campaign level flagged GiveTutorialPackageForLoose sets the
            // LoosenInLevel tutorial step. Winning such a level later clears the step again, in
            // the block further below.
            if ((cmd.Result == S.EloRatingGameResult.Draw || cmd.Result == S.EloRatingGameResult.Loose) &&
                levelDef.IsCampaign)
            {
                if (levelDef.GiveTutorialPackageForLoose)
                {
                    if (!_sharedLogicCore.Context.TutorialModule.IsMetaTutorialStepPassed(S.MetaTutorialNewPlayersFlags.LoosenInLevel))
                    {
                        _sharedLogicCore.Context.TutorialModule.SetMetaTutorialStepPassed(S.MetaTutorialNewPlayersFlags.LoosenInLevel);
                    }
                }
            }
            
            // Exactly one skill track is updated per battle. MkTowerPlay hands the whole result to
            // MkTowerModule and returns, skipping all level-passing logic.
            if (levelDef.CampaignSection == S.CampaignSection.PvpPlay)
            {
                ProcessPvpPlayerSkill(cmd);
            }
            else if(levelDef.CampaignSection == S.CampaignSection.MkTowerPlay)
            {
                // Flawlessness is judged from the opponent's points and hits, as
                // GetFlawlessVictoryRevenueBonus also does.
                var isFlawlessVictory = BattelResultsUtils.IsFlawlessVictory(cmd.OpponentPoints, cmd.OpponentHits);
                _sharedLogicCore.Context.MkTowerModule.ProcessResults(cmd.Result, isFlawlessVictory, cmd.PlayerPoints, cmd.Blocks, timestamp);
                return;
            }
            else
            {
                ProcessPvePlayerSkill(levelDef, cmd);
            }
            
            // Only campaign or tutorial wins advance progress. pastLevelEventState receives the
            // level's state from before this win, or Active when it had no saved entry.
            if (cmd.Result == S.EloRatingGameResult.Win && (levelDef.IsCampaign || levelDef.IsTutorial))
            {
                S.EventState pastLevelEventState;
                MarkLevelPassed(cmd.CurrentLevel, out pastLevelEventState);

                // A Special level is a tier's boss stage. Its first clear, while still Available,
                // unlocks the next tier's events, any level blocked by it, and the city
                // notification, in that order.
                if (levelDef.CampaignSection == S.CampaignSection.Special)
                {
                    if (pastLevelEventState == S.EventState.Available)
                    {
                        TryUnlockNextTierEvents(levelDef);
                        TryUnlockBlockedLevel(levelDef);
                        NewCityUnlocked.Invoke(levelDef.Tier, timestamp);

                        // The last non-hidden tier in list order. Beating its boss does not start
                        // the tier-unlock sequence, since there is no further tier to show.
                        var lastLevelTier =
                            _sharedLogicCore.Defs.LevelTiers.Where(x => !x.Hidden)
                                .Last().Tier;

                        if (levelDef.Tier != lastLevelTier)
                        {
                            _sharedLogicCore.State.IsUnlockTierSequenceActive = true;
                        }

                        // A card shop slot whose RequiredTier equals this tier's number marks the
                        // shop as having new cards.
                        var currentTierIndex = levelDef.Tier.GetTierNumber();

                        CardShopSlotDef cardShopSlotDef =
                            _sharedLogicCore.Defs.CardShopSlots.Find(def => def.RequiredTier == currentTierIndex);

                        if (cardShopSlotDef != null)
                        {
                            _sharedLogicCore.State.IsNewCardsInShop = true;
                        }
                    }
                }

                // On a win, a LoosenInLevel step set by an earlier loss is cleared, and two
                // tutorial message events are marked unreceived so they can be delivered again.
                if (levelDef.GiveTutorialPackageForLoose)
                {
                    if (_sharedLogicCore.Context.TutorialModule.IsMetaTutorialStepPassed(S.MetaTutorialNewPlayersFlags.LoosenInLevel))
                    {
                        _sharedLogicCore.Context.TutorialModule.SetMetaTutorialStepUnPassed(S.MetaTutorialNewPlayersFlags.LoosenInLevel);
                        _sharedLogicCore.Context.CampaignModule.SetMessageEventUnreceived("tutorial_old_players_2_1");
                        _sharedLogicCore.Context.CampaignModule.SetMessageEventUnreceived("tutorial_old_players_3");
                    }
                }

                // state is null when the level had no saved entry at the start. MarkLevelPassed
                // also skips such levels, so nothing below applies to them.
                if (state != null)
                {
                    if (pastLevelEventState == S.EventState.Available)
                    {
                        // Finds the follow-on level by CurrenLevel + 1, searching only saved
                        // entries. A level with that number but no saved entry is not unlocked
                        // here.
                        var next = _sharedLogicCore.State.Levels.FirstOrDefault(x => x.CurrenLevel == state.CurrenLevel + 1);
                        if (next != null)
                        {
                            OnUnlockCampaignEvent(next.CurrenLevel.ToString());
                            next.EventState = S.EventState.Available;
                            SaveLevelState(next);
                            IsNewEventUnlocked = true;
                        }

                        // The passed level's position in State.Levels becomes the insertion point
                        // for any random events a finished stage series adds.
                        var pasedLevelIndex = _sharedLogicCore.State.Levels.IndexOf(state);

                        if (levelDef.IsMultiStaged(_sharedLogicCore.Defs))
                        {
                            TryMarkStageSeriePassed(levelDef, pasedLevelIndex);
                        }
                    }

                    // state is the same object that MarkLevelPassed just incremented, so 1 means
                    // this is the first win (FirstWinCardDrop) and 2 or more means a replay win
                    // (OtherWinCardDrop).
                    if (state.PassedCounter == 1)
                    {
                        _sharedLogicCore.Context.CardDropModule.GetCardFromDrop(
                            _sharedLogicCore.Defs.LevelDefsById[state.Id].FirstWinCardDrop);
                    }
                    else if (state.PassedCounter > 1)
                    {
                        _sharedLogicCore.Context.CardDropModule.GetCardFromDrop(
                            _sharedLogicCore.Defs.LevelDefsById[state.Id].OtherWinCardDrop);
                    }
                }
            }
        }
        
        /// <summary>
        /// A win adds PointsPerWin, a loss adds PointsPerDefeat, and a draw adds nothing. The sum
        /// is clamped to 0–100; for example, 98 plus 5 stores 100.
        /// </summary>
        private void ProcessPvpPlayerSkill(S.CommandPvpProcessResults cmd)
        {
            var pvpSkillSettingsDef = _sharedLogicCore.Context.PlayerSkillModule.CurrentPvpSkillDef;
            
            var pointsToAdd = 0f;
            if (cmd.Result == S.EloRatingGameResult.Win)
                pointsToAdd = pvpSkillSettingsDef.PointsPerWin;
            else if (cmd.Result == S.EloRatingGameResult.Loose)
                pointsToAdd = pvpSkillSettingsDef.PointsPerDefeat;

            _sharedLogicCore.State.PvpSkillPoints += pointsToAdd;
            _sharedLogicCore.State.PvpSkillPoints = LordaraMathf.Clamp(_sharedLogicCore.State.PvpSkillPoints, 0f, 100f);
        }

        /// <summary>
        /// Skips Range, PvpPlay and CompetitionChallenge levels. Otherwise it scales the win or
        /// loss points by the event type's modifier and clamps the total to 0–100. The skill def
        /// and level are then read again, and a change of level resets the points to a fixed
        /// position within the new level.
        /// </summary>
        private void ProcessPvePlayerSkill(CampaignLevelDef levelDef, S.CommandPvpProcessResults cmd)
        {
            var isAllowed = levelDef.CampaignSection != S.CampaignSection.Range &&
                            levelDef.CampaignSection != S.CampaignSection.PvpPlay &&
                            levelDef.EventType != S.CampaignEventType.CompetitionChallenge;

            if (!isAllowed)
                return;
            
            var pveSkillDef = _sharedLogicCore.Context.PlayerSkillModule.CurrentPveSkillDef;
            // Captured before the points change so the level can be compared afterwards.
            var currentSkillLevel = _sharedLogicCore.Context.PlayerSkillModule.CurrentPveSkillLevel;
            
            var pointsToAdd = 0f;
            if (cmd.Result == S.EloRatingGameResult.Win)
                pointsToAdd = pveSkillDef.PointsPerWin;
            else if (cmd.Result == S.EloRatingGameResult.Loose)
                pointsToAdd = pveSkillDef.PointsPerDefeat;

            // Points Modificators
            switch (levelDef.EventType)
            {
                // Every event type without a listed modifier, including any new enum value, falls
                // into default and earns zero points.
                case S.CampaignEventType.Regular:
                case S.CampaignEventType.BossFight:
                case S.CampaignEventType.EliteBossFight:
                case S.CampaignEventType.MagnateBattle:
                    pointsToAdd *= pveSkillDef.RegularEventModifier;
                    break;
                case S.CampaignEventType.Sabre:
                    pointsToAdd *= pveSkillDef.SabreEventModifier;
                    break;
                case S.CampaignEventType.OneTouch:
                    pointsToAdd *= pveSkillDef.OneTouchEventModifier;
                    break;
                // WoundMiniGun is scaled by OneTouchEventModifier.
                case S.CampaignEventType.WoundMiniGun:
                    pointsToAdd *= pveSkillDef.OneTouchEventModifier;
                    break;
                case S.CampaignEventType.InfiniteHits:
                    pointsToAdd *= pveSkillDef.InfiniteHitsEventModifier;
                    break;
                default:
                    pointsToAdd = 0f;
                    break;
            }

            _sharedLogicCore.State.DifficultySkillPoints += pointsToAdd;
            _sharedLogicCore.State.DifficultySkillPoints =
                LordaraMathf.Clamp(_sharedLogicCore.State.DifficultySkillPoints, 0f, 100f);

            // Read again after the update so the comparison and the resets below use the def for
            // the level the new points fall in.
            pveSkillDef = _sharedLogicCore.Context.PlayerSkillModule.CurrentPveSkillDef;
            var newSkillLevel = _sharedLogicCore.Context.PlayerSkillModule.CurrentPveSkillLevel;

            if (newSkillLevel > currentSkillLevel)
            {
                // On a level-up, points restart just above the new level's activation floor. For
                // example, MinPointsToActivate 40 and PointsPerDefeat -4 give 40 + 4 × 1.5 = 46,
                // so a single loss does not drop the player straight back.
                _sharedLogicCore.State.DifficultySkillPoints = pveSkillDef.MinPointsToActivate
                                                               + LordaraMathf.Abs(pveSkillDef.PointsPerDefeat) * 1.5f;
            }
            else if (newSkillLevel < currentSkillLevel)
            {
                // On a level-down, points restart exactly at the new level's activation floor.
                _sharedLogicCore.State.DifficultySkillPoints = pveSkillDef.MinPointsToActivate;
            }
        }

        #endregion

        #region Queries

        public bool IsMessageEventReceived(string messageEventId)
        {
            return _sharedLogicCore.State.ReceivedMessageEvents.Contains(messageEventId);
        }
        
        /// <summary>
        /// availableEvents stays null only when the trigger id is unknown. Otherwise it holds every
        /// event of the matching trigger type, received or not, and the method returns true when at
        /// least one of them is still unreceived.
        /// </summary>
        public bool HasUnreceivedMessageEvents(string triggerId, S.MessageEventTriggerType triggerType, out List<MessageEventDef> availableEvents)
        {
            availableEvents = null;
            
            if(!_sharedLogicCore.Defs.MessageEventsByTriggerId.ContainsKey(triggerId))
                return false;

            var hasUnreceived = false;
            availableEvents = new List<MessageEventDef>();
            foreach (var t in _sharedLogicCore.Defs.MessageEventsByTriggerId[triggerId])
            {
                if (t.TriggerType != triggerType)
                    continue;

                availableEvents.Add(t);
                if (!hasUnreceived && !IsMessageEventReceived(t.Id))
                {
                    hasUnreceived = true;
                }
            }

            return hasUnreceived;
        }

        /// <summary>
        /// True when any saved level in the given tier that is not Active has a def with
        /// HasAlternateView. Unsaved levels and ids with no def are ignored.
        /// </summary>
        public bool HasAlternateView(CampaignTierDef campaignTier)
        {
            foreach (var state in _sharedLogicCore.State.Levels)
            {
                if (state.EventState == S.EventState.Active)
                    continue;

                CampaignLevelDef levelDef;
                _sharedLogicCore.Defs.LevelDefsById.TryGetValue(state.Id, out levelDef);
                if (levelDef == null || levelDef.Tier != campaignTier.Tier || !levelDef.HasAlternateView) continue;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a flat 10 for a flawless win and 0 otherwise. MkTowerPlay, Range, OneTouch and
        /// CompetitionChallenge levels never earn the bonus.
        /// </summary>
        public int GetFlawlessVictoryRevenueBonus(CampaignLevelDef level, S.EloRatingGameResult result, int opponentPoints, int opponentHits)
        {
            if (level.CampaignSection == S.CampaignSection.MkTowerPlay ||
                level.CampaignSection == S.CampaignSection.Range ||
                level.EventType == S.CampaignEventType.OneTouch ||
                level.EventType == S.CampaignEventType.CompetitionChallenge ||
                result != S.EloRatingGameResult.Win)
                return 0;
            
            if (BattelResultsUtils.IsFlawlessVictory(opponentPoints, opponentHits))
                return 10;
            
            return 0;
        }

        #endregion
        
        #region Other
        
        /// <summary>
        /// Acts only when a multi-staged level's last stage is passed. The parent level is then set
        /// to Active and saved, its locker is notified and its property granted, random events are
        /// inserted at the passed level's index, and a tournament win is recorded. First throws if
        /// the parent's revenue def is missing.
        /// </summary>
        private void TryMarkStageSeriePassed(CampaignLevelDef levelDef, int passedLevelIndex)
        {
            if (levelDef.IsMultiStaged(_sharedLogicCore.Defs) && levelDef.IsLastStage(_sharedLogicCore.Defs))
            {
                var parentLevelDef = levelDef.GetParentLevelDef(_sharedLogicCore.Defs);
                // GetLevelState may return an unsaved default here; SaveLevelState below is what
                // stores it.
                var parentLevelState = GetLevelState(parentLevelDef.Id);
                parentLevelState.EventState = S.EventState.Active;

                var lockerDef = _sharedLogicCore.Defs.LockerDefs.FirstOrDefault(x => x.MissionId == parentLevelDef.Id);
                if (lockerDef != null)
                {
                    if (_sharedLogicCore.Context.LockerModule.IsLocked(lockerDef.Id))
                    {
                        OnLockerUnlocked(lockerDef.Id);
                    }
                }

                var revenueDef = _sharedLogicCore.Defs.Revenues.First(x => x.Id == parentLevelDef.RevenueId);
                if (!string.IsNullOrEmpty(revenueDef.PropertyId))
                {
                    _sharedLogicCore.Context.PropertyModule.SetPropertyAsOwned(revenueDef.PropertyId);
                    OnPropertyOwned(revenueDef.PropertyId);
                }

                SaveLevelState(parentLevelState);

                // Runs after the parent is saved, so the parent's new state is already in
                // State.Levels when random events are picked.
                AddRandomEvent(levelDef, passedLevelIndex);
                
                _sharedLogicCore.Context.PlayerStatisticsModule.RegisterWinInTournament();
            }
        }

        /// <summary>
        /// The last tier is the highest non-hidden CampaignTier by enum order, starting from
        /// Tutorial. Unless the finished level is in that tier, every Tier and Special level of the
        /// next enum value is placed in State.Levels. The first becomes Available and the rest
        /// Active, and the event weights are then reset to equal shares.
        /// </summary>
        private void TryUnlockNextTierEvents(CampaignLevelDef levelDef)
        {
            var lastTier = S.CampaignTier.Tutorial;

            foreach (var campaignTierDef in _sharedLogicCore.Defs.LevelTiers)
            {
                if (campaignTierDef.Hidden)
                    continue;

                if (campaignTierDef.Tier > lastTier)
                {
                    lastTier = campaignTierDef.Tier;
                }
            }

            if (levelDef.Tier != lastTier)
            {
                // The set must be filled before GetLevelStates runs, because
                // _nextTierLevelStatePredicate reads it during that call.
                _nextTierEventIds.Clear();
                // Relies on the next tier being the next enum value, so tiers must be declared in
                // campaign order.
                var nextTierEnum = levelDef.Tier + 1;
                for (var i = 0; i < _sharedLogicCore.Defs.LevelDefs.Count; i++)
                {
                    var levelDefsLevelDef = _sharedLogicCore.Defs.LevelDefs[i];

                    if (levelDefsLevelDef.Tier != nextTierEnum)
                        continue;

                    if (levelDefsLevelDef.CampaignSection != S.CampaignSection.Tier &&
                        levelDefsLevelDef.CampaignSection != S.CampaignSection.Special)
                        continue;

                    _nextTierEventIds.Add(levelDefsLevelDef.Id);
                }

                // Passing true includes unsaved defaults, so next-tier levels that were never
                // saved are created here. Saved matches come first in list order, followed by
                // defaults in LevelDefs order; that order decides which one becomes Available.
                var levelStates = GetLevelStates(_nextTierLevelStatePredicate, true);

                // Throws when the next tier has no Tier or Special levels.
                var levelStateToUnlock = levelStates[0];
                levelStates.Remove(levelStateToUnlock);

                AddLevel(levelStateToUnlock, S.EventState.Available);
                IsNewEventUnlocked = true;

                foreach (var levelState in levelStates)
                {
                    AddLevel(levelState);
                }

                AverageEventWeights();
            }
        }

        /// <summary>
        /// Each pass picks one same-tier event type that is not yet present as an Available or
        /// Passed saved level, and inserts it at index as Available. That new state excludes its
        /// type from the next pass. The loop therefore ends when no candidate type remains, or
        /// after 1000 passes, logging on the last one.
        /// </summary>
        private void AddRandomEvent(CampaignLevelDef currentLevelDef, int index)
        {
            var levelDefs = _sharedLogicCore.Defs.LevelDefs;
            var currentTierDefs = levelDefs
                .Where(x => x.Tier == currentLevelDef.Tier)
                .ToArray();

            // The finished level's experience reward is stored as OldPrizeExp on each inserted
            // level.
            var currentRevenueDef = _sharedLogicCore.Defs.Revenues.First(x => x.Id == currentLevelDef.RevenueId);

            for (var j = 0; j < 1000; j++)
            {
                if (j >= 999)
                {
                    _sharedLogicCore.Log("Dead loop detected in AddRandomEvent");
                }

                // This collects same-tier saved states that are not Active,
                // meaning Available or Passed.
                var sameTierNonActiveEvents = GetLevelStates(x => x.EventState != S.EventState.Active &&
                                                               _sharedLogicCore.Defs.LevelDefsById[x.Id].Tier ==
                                                               currentLevelDef.Tier, false);

                // A candidate is a Tier-section def of the same tier whose event type differs from
                // the finished level's and from every Available or Passed same-tier level. It must
                // also have BlockerId "none" and be in the random pool.
                var diffLevelDefs = currentTierDefs
                    .Where(x =>
                        x.CampaignSection == S.CampaignSection.Tier &&
                        x.EventType != currentLevelDef.EventType &&
                        !sameTierNonActiveEvents
                            .Any(e =>
                            {
                                var def = currentTierDefs
                                    .First(ctd => ctd.Id == e.Id);
                                return def.EventType == x.EventType;
                            }) &&
                        x.BlockerId == "none" &&
                        x.IsInRandomEventsPool
                    )
                    .ToList();

                if (diffLevelDefs.Count == 0)
                {
                    _sharedLogicCore.Log("Can't add random event after level " + currentLevelDef.Id);
                    return;
                }

                // The uniform random pick is used only when no saved weights exist or none of them
                // matches a candidate.
                int randomRangeIndex =
                    _sharedLogicCore.Context.Random.RandomInt(0, diffLevelDefs.Count);
                
                var tempCampaignWeights = new List<S.CampaignEventWeight>(_sharedLogicCore.State.CampaignEventWeights);

                if(tempCampaignWeights.Count>0)
                {//weigting if listed in save
                    // Sorts by weight ascending, with ties broken by event type, so the reverse
                    // scan below tries the heaviest type first. For example, weights Sabre 0.5 and
                    // Regular 0.25 give Sabre priority when a Sabre candidate exists.
                    tempCampaignWeights.Sort((a, b) =>
                    {
                        var cmp = a.Weight.CompareTo(b.Weight);
                        if (cmp == 0)
                        {
                            cmp = a.EventType.CompareTo(b.EventType);
                        }
                        return cmp;
                    });
                    bool isOk = false;
                    for (int wi = tempCampaignWeights.Count -1; wi >= 0; --wi)  // Reverse iteration
                    {
                        var curWeightType = tempCampaignWeights[wi].EventType;
                        for (int ti = 0; ti < diffLevelDefs.Count; ++ti)
                        {
                            // When the finished level is multi-staged, an EliteBossFight weight is
                            // never chosen, so the next weight is tried instead.
                            if (!(currentLevelDef.IsMultiStaged(_sharedLogicCore.Defs) &&
                                    curWeightType == S.CampaignEventType.EliteBossFight)) {
                                if (diffLevelDefs[ti].EventType == curWeightType) {
                                    randomRangeIndex = ti;
                                    isOk = true;
                                    break;
                                }
                            }
                        }
                        if (isOk)
                        {
                            break;  
                        }
                    }
                }
               
                // GetLevelState returns the saved entry if one exists. AddLevel then removes that
                // entry and re-inserts it at index.
                var levelDef = diffLevelDefs[randomRangeIndex];
                var levelState = GetLevelState(levelDef.Id);
                
                levelState.OldId = currentLevelDef.Id;
                levelState.OldPrizeExp = currentRevenueDef.Exp;

                // Every pass inserts at the same index, so each newly picked event lands before
                // the ones picked earlier.
                AddLevel(levelState, index);
            }
        }

        /// <summary>
        /// Makes the level Available and places it at index, moving it there if it is already
        /// saved.
        /// </summary>
        private void AddLevel(S.CampaignLevelState levelState, int index)
        {
            levelState.EventState = S.EventState.Available;
            SaveLevelState(levelState, index);
        }

        /// <summary>
        /// Upserts in place or appends. Without a state argument the level is stored as Active.
        /// </summary>
        private void AddLevel(S.CampaignLevelState levelState, S.EventState state = S.EventState.Active)
        {
            levelState.EventState = state;
            SaveLevelState(levelState);
        }

        /// <summary>
        /// Gives every saved weight an equal share; for example, four weights each become 0.25. An
        /// empty list is left unchanged.
        /// </summary>
        private void AverageEventWeights()
        {
            foreach (var weight in _sharedLogicCore.State.CampaignEventWeights)
            {
                weight.Weight = 1f / _sharedLogicCore.State.CampaignEventWeights.Count;
            }
        }

        /// <summary>
        /// Uses the last Passed level in list order, or else the first Available one (First throws
        /// if neither exists). A quest with Amount 5 counts as reached once that level's
        /// CurrenLevel is 4 or more.
        /// </summary>
        public bool IsEventReachedQuestCompleted(QuestDef quest)
        {
            var last = _sharedLogicCore.State.Levels.FindLast(x => x.EventState == S.EventState.Passed);
            if (last == null)
            {
                last = _sharedLogicCore.State.Levels.First(x => x.EventState == S.EventState.Available);
            }

            return last.CurrenLevel >= quest.Amount - 1;
        }

        /// <summary>
        /// Starts from a copy of the level's revenue def, so the shared def is never modified. If
        /// the level has been passed before, Ingame, Exp and PRating are scaled by
        /// ReplayRevenueCoef, and a loss or draw then scales them again. For example, with Ingame
        /// 100 and coefficients of 0.5, a lost replay yields 50, then 25. An unknown level yields a
        /// default RevenueDef, still scaled by the result.
        /// </summary>
        public RevenueDef GetRevenue(S.EloRatingGameResult gameResult, string level)
        {
            var revenue = new RevenueDef();

            if (_sharedLogicCore.Defs.LevelDefsById.ContainsKey(level))
            {
                var originalRevenue =
                    _sharedLogicCore.Defs.Revenues.Find(
                        x => x.Id == _sharedLogicCore.Defs.LevelDefsById[level].RevenueId);

                // GetLevelState also returns an unsaved default for a known level, whose
                // PassedCounter of 0 means full revenue.
                var state = GetLevelState(level);

                revenue = new RevenueDef
                {
                    Exp = originalRevenue.Exp,
                    Id = originalRevenue.Id,
                    Ingame = originalRevenue.Ingame,
                    Real = originalRevenue.Real,
                    PRating = originalRevenue.PRating,
                    PropertyId = originalRevenue.PropertyId
                };

                if (state != null)
                {
                    // Rounding happens after each coefficient is applied, so two coefficients
                    // round twice.
                    if (state.PassedCounter >= 1)
                    {
                        revenue.Ingame =
                            LordaraMathf.RoundToInt(revenue.Ingame*
                                                         _sharedLogicCore.ConstantSettings.ReplayRevenueCoef);
                        revenue.Exp =
                            LordaraMathf.RoundToInt(revenue.Exp*
                                                         _sharedLogicCore.ConstantSettings.ReplayRevenueCoef);
                        revenue.PRating =
                            LordaraMathf.RoundToInt(revenue.PRating*
                                                         _sharedLogicCore.ConstantSettings.ReplayRevenueCoef);
                    }
                }
                else
                {
                    _sharedLogicCore.Log("Can't find any level state for " + level);
                }
            }
            else
            {
                _sharedLogicCore.Log("Can't find level def for " + level);
            }

            if (gameResult == S.EloRatingGameResult.Loose)
            {
                revenue.Ingame =
                    LordaraMathf.RoundToInt(revenue.Ingame*_sharedLogicCore.ConstantSettings.LooseRevenueCoef);
                revenue.Exp =
                    LordaraMathf.RoundToInt(revenue.Exp*_sharedLogicCore.ConstantSettings.LooseRevenueCoef);
                revenue.PRating =
                    LordaraMathf.RoundToInt(revenue.PRating*_sharedLogicCore.ConstantSettings.LooseRevenueCoef);
            }

            if (gameResult == S.EloRatingGameResult.Draw)
            {
                revenue.Ingame =
                    LordaraMathf.RoundToInt(revenue.Ingame*_sharedLogicCore.ConstantSettings.DrawRevenueCoef);
                revenue.Exp = LordaraMathf.RoundToInt(revenue.Exp*_sharedLogicCore.ConstantSettings.DrawRevenueCoef);
                revenue.PRating =
                    LordaraMathf.RoundToInt(revenue.PRating*_sharedLogicCore.ConstantSettings.DrawRevenueCoef);
            }

            return revenue;
        }

        #endregion

        #region Utils

        /// <summary>
        /// Returns the saved entry itself, so changes to it write straight into State.Levels. For a
        /// known level with no saved entry it returns a new Active default with PassedCounter 0,
        /// which is not stored until SaveLevelState is called. It returns null only when the id has
        /// no level def.
        /// </summary>
        public S.CampaignLevelState GetLevelState(string levelId)
        {
            for (var i = 0; i < _sharedLogicCore.State.Levels.Count; i++)
            {
                if (_sharedLogicCore.State.Levels[i].Id == levelId)
                {
                    return _sharedLogicCore.State.Levels[i];
                }
            }

            if (_sharedLogicCore.Defs.LevelDefsById.ContainsKey(levelId))
            {
                return new S.CampaignLevelState
                {
                    Id = levelId,
                    EventState = S.EventState.Active,
                    CurrenLevel = _sharedLogicCore.Defs.LevelDefsById[levelId].Level,
                    PassedCounter = 0
                };
            }

            return null;
        }

        /// <summary>
        /// With addDefault false, it filters saved entries only. With true, it also tests one
        /// default state per level def that has no saved entry; those defaults are returned but not
        /// stored.
        /// </summary>
        public List<S.CampaignLevelState> GetLevelStates(Predicate<S.CampaignLevelState> predicate, bool addDefault)
        {
            if (!addDefault)
            {
                return _sharedLogicCore.State.Levels.FindAll(predicate);
            }
            else
            {
                _levelStateIds.Clear();
                var results = new List<S.CampaignLevelState>(_sharedLogicCore.Defs.LevelDefs.Count);
                for (var i = 0; i < _sharedLogicCore.State.Levels.Count; i++)
                {
                    _levelStateIds.Add(_sharedLogicCore.State.Levels[i].Id);
                    if (predicate(_sharedLogicCore.State.Levels[i]))
                    {
                        results.Add(_sharedLogicCore.State.Levels[i]);
                    }
                }

                S.CampaignLevelState levelState = null;
                for (var i = 0; i < _sharedLogicCore.Defs.LevelDefs.Count; i++)
                {
                    if (_levelStateIds.Contains(_sharedLogicCore.Defs.LevelDefs[i].Id)) continue;

                    // A rejected default object is reused for the next def, and a fresh one is
                    // made only after one is accepted, so each returned default is a distinct
                    // object.
                    if (levelState == null)
                    {
                        levelState = new S.CampaignLevelState
                        {
                            EventState = S.EventState.Active,
                            PassedCounter = 0
                        };
                    }

                    levelState.Id = _sharedLogicCore.Defs.LevelDefs[i].Id;
                    levelState.CurrenLevel = _sharedLogicCore.Defs.LevelDefs[i].Level;

                    if (predicate(levelState))
                    {
                        results.Add(levelState);
                        
                        levelState = null;
                    }
                }

                return results;
            }
        }

        /// <summary>
        /// Same traversal as GetLevelStates, but it calls action on each match instead of
        /// collecting them. Default states handed to action are not stored, and each one is used
        /// for only one accepted def.
        /// </summary>
        public void ExecuteForEachLevelState(Predicate<S.CampaignLevelState> predicate, Action<S.CampaignLevelState> action,
            bool includeDefault)
        {
            if (!includeDefault)
            {
                for (var i = 0; i < _sharedLogicCore.State.Levels.Count; i++)
                {
                    if (predicate(_sharedLogicCore.State.Levels[i]))
                    {
                        action(_sharedLogicCore.State.Levels[i]);
                    }
                }
            }
            else
            {
                var checklist = new HashSet<string>();
                for (var i = 0; i < _sharedLogicCore.State.Levels.Count; i++)
                {
                    checklist.Add(_sharedLogicCore.State.Levels[i].Id);
                    if (predicate(_sharedLogicCore.State.Levels[i]))
                    {
                        action(_sharedLogicCore.State.Levels[i]);
                    }
                }

                S.CampaignLevelState levelState = null;
                for (var i = 0; i < _sharedLogicCore.Defs.LevelDefs.Count; i++)
                {
                    if (checklist.Contains(_sharedLogicCore.Defs.LevelDefs[i].Id)) continue;

                    if (levelState == null)
                    {
                        levelState = new S.CampaignLevelState
                        {
                            EventState = S.EventState.Active,
                            PassedCounter = 0
                        };
                    }

                    levelState.Id = _sharedLogicCore.Defs.LevelDefs[i].Id;
                    levelState.CurrenLevel = _sharedLogicCore.Defs.LevelDefs[i].Level;

                    if (predicate(levelState))
                    {
                        action(levelState);
                        levelState = null;
                    }
                }
            }
        }

        /// <summary>
        /// Removes any saved entry with the same id and inserts state at index. The index counts
        /// positions after the removal, so moving an entry from before index shifts it one place
        /// later than its old neighbour.
        /// </summary>
        private void SaveLevelState(S.CampaignLevelState state, int index)
        {
            var levels = _sharedLogicCore.State.Levels;
            var itemInStateLevels = levels.Find(x => x.Id == state.Id);
            if (itemInStateLevels != null)
            {
                levels.Remove(itemInStateLevels);
            }

            levels.Insert(index, state);
        }

        /// <summary>
        /// Replaces the saved entry with the same id in place, keeping its position, or appends
        /// state when the id is not saved yet.
        /// </summary>
        private void SaveLevelState(S.CampaignLevelState state)
        {
            var levels = _sharedLogicCore.State.Levels;
            var levelIdExists = false;
            for (var i = 0; i < levels.Count; i++)
            {
                if (levels[i].Id != state.Id) continue;

                levelIdExists = true;
                break;
            }

            if (!levelIdExists)
            {
                levels.Add(state);
            }
            else
            {
                for (var i = 0; i < levels.Count; i++)
                {
                    if (levels[i].Id != state.Id) continue;

                    levels[i] = state;
                    break;
                }
            }
        }

        /// <summary>
        /// A level whose BlockerId names the level just beaten is unblocked by swapping it in for a
        /// random Available or Passed saved level of its tier. The replaced entry moves to the end
        /// of the list as Active, and the unblocked level takes its old position as Available,
        /// recording the replaced id in OldId. Only Tier-section levels are supported; any other
        /// section throws.
        /// </summary>
        private void TryUnlockBlockedLevel(CampaignLevelDef currentLevelDef)
        {
            var nextLevelDef =
                _sharedLogicCore.Defs.LevelDefs.FirstOrDefault(x => x.BlockerId == currentLevelDef.Id);

            if (nextLevelDef == null)
            {
                return;
            }

            if (nextLevelDef.CampaignSection == S.CampaignSection.Tier)
            {
                var sameTierNonActiveEvents = GetLevelStates(
                    x => x.EventState != S.EventState.Active &&
                         _sharedLogicCore.Defs.LevelDefsById[x.Id].Tier == nextLevelDef.Tier,
                    false
                );

                int randomRangeIndex =
                    _sharedLogicCore.Context.Random.RandomInt(0, sameTierNonActiveEvents.Count);
                var idEventToReplace = sameTierNonActiveEvents[randomRangeIndex].Id;

                var stateEventToReplace = _sharedLogicCore.State.Levels.Find(x => x.Id == idEventToReplace);
                // The index is taken before the entry is moved, so the unblocked level lands
                // exactly where the replaced event used to be.
                var stateEventToReplaceIndex = _sharedLogicCore.State.Levels.IndexOf(stateEventToReplace);

                _sharedLogicCore.State.Levels.Remove(stateEventToReplace);
                _sharedLogicCore.State.Levels.Add(stateEventToReplace);

                stateEventToReplace.EventState = S.EventState.Active;

                var levelState = GetLevelState(nextLevelDef.Id);
                levelState.EventState = S.EventState.Available;
                levelState.OldId = stateEventToReplace.Id;

                IsNewEventUnlocked = true;
                
                SaveLevelState(levelState, stateEventToReplaceIndex);
            }
            else
            {
                throw new Exception("BlockerId supported only for events");
            }
        }

        /// <summary>
        /// pastState reports the state from before the pass, or Active when the level has no saved
        /// entry. An unsaved level is left untouched and its counter is not incremented.
        /// </summary>
        private void MarkLevelPassed(string levelId, out S.EventState pastState)
        {
            var lvlState = _sharedLogicCore.State.Levels.FirstOrDefault(x => x.Id == levelId);
            if (lvlState != null)
            {
                pastState = lvlState.EventState;
                lvlState.EventState = S.EventState.Passed;
                lvlState.PassedCounter++;

                SaveLevelState(lvlState);
            }
            else
            {
                pastState = S.EventState.Active;
            }
        }

        /// <summary>
        /// Shuffles in place and returns the same list. Walking n down from the end, each position
        /// n is swapped with index RandomInt(n + 1). Lists of zero or one item are unchanged.
        /// </summary>
        public List<T> Shuffle<T>(List<T> list)
        {
            var n = list.Count;
            while (n > 1)
            {
                n--;
                var k = _sharedLogicCore.Context.Random.RandomInt(n + 1);
                var value = list[k];
                list[k] = list[n];
                list[n] = value;
            }

            return list;
        }

        /// <summary>
        /// Counts, in list order, the saved Special (boss) levels that are Passed, starting from 1,
        /// and stops at the first one that is not. For example, Passed, Passed, Available gives 3.
        /// The LevelDefsById indexer throws for a saved id with no def.
        /// </summary>
        public int GetCurrentTier()
        {
            var currentTier = 1;

            for (var i = 0; i < _sharedLogicCore.State.Levels.Count; i++)
            {
                if (_sharedLogicCore.Defs.LevelDefsById[_sharedLogicCore.State.Levels[i].Id].CampaignSection ==
                    S.CampaignSection.Special)
                {
                    if (_sharedLogicCore.State.Levels[i].EventState == S.EventState.Passed)
                    {
                        currentTier++;
                    }
                    else
                    {
                        return currentTier;
                    }
                }
            }

            return currentTier;
        }

        /// <summary>
        /// Scans tiers from the second one onwards. The first visible tier whose blocker level is
        /// not Passed returns the tier before it; if none is blocked, the last visible tier is
        /// returned. An unsaved blocker counts as not passed, because GetLevelState gives an Active
        /// default.
        /// </summary>
        public CampaignTierDef GetCurrentTierDef()
        {
            var defs = _sharedLogicCore.Defs;

            for (var i = 1; i < defs.LevelTiers.Count; i++)
            {
                var campaignTierDef = defs.LevelTiers[i];
                if (!campaignTierDef.Hidden && !string.IsNullOrEmpty(campaignTierDef.BlockerId))
                {
                    var state = GetLevelState(campaignTierDef.BlockerId);
                    if (state != null && state.EventState != S.EventState.Passed)
                        return defs.LevelTiers[i - 1];
                }
            }

            return defs.LevelTiers.Last(x => !x.Hidden);
        }

        public CampaignTierDef GetTierDefByTier(S.CampaignTier tier)
        {
            var defs = _sharedLogicCore.Defs;
            return defs.LevelTiers.First(x => x.Tier == tier);
        }

        /// <summary>
        /// False when the tier has no Special level, when the KoreaVoronej boss is already beaten,
        /// or when the final numbered level is in this tier and already Passed. Otherwise the boss
        /// is available once its saved state is no longer Active. First throws if the boss has no
        /// saved entry.
        /// </summary>
        public bool IsBossFightAvailable
        {
            get
            {

                var tier = GetCurrentTierDef();

                if (tier == null)
                    return false;

                var currentBossFightDef =
                    _sharedLogicCore.Defs.LevelDefs.FirstOrDefault(
                        x => x.CampaignSection == S.CampaignSection.Special && x.Tier == tier.Tier);

                if (currentBossFightDef == null)
                    return false;

                if (tier.Tier == S.CampaignTier.KoreaVoronej)
                {
                    var koreaBossFightState = GetLevelState(currentBossFightDef.Id);

                    if (koreaBossFightState != null && koreaBossFightState.EventState == S.EventState.Passed)
                        return false;
                }

                // The final numbered level is the last def in LevelDefs order with a Level above
                // 0.
                var lastLevelDef =
                    _sharedLogicCore.Defs.LevelDefs.Last(x => x.Level > 0);

                if (lastLevelDef.Tier == tier.Tier)
                {
                    var state = _sharedLogicCore.State.Levels
                        .Find(x => x.Id == lastLevelDef.Id);
                    if (state.EventState == S.EventState.Passed)
                    {
                        return false;
                    }
                }

                var bossFightLevelState = _sharedLogicCore.State.Levels.First(x => x.Id == currentBossFightDef.Id);

                return bossFightLevelState.EventState != S.EventState.Active;
            }
        }

        public CountryDef GetCurrentCountry(S.CampaignTier tier)
        {
            return GetCurrentCountry(_sharedLogicCore.Defs.LevelTiers.First(x => x.Tier == tier));
        }

        /// <summary>
        /// Resolves the country as GetCurrentCountry does, then returns the name of the first tier
        /// whose CountryId matches it.
        /// </summary>
        public string GetCurrentTierName(CampaignTierDef def)
        {
            var country = GetCurrentCountry(def);
            return _sharedLogicCore.Defs.LevelTiers.First(x => x.CountryId == country.Id).Name;
        }

        /// <summary>
        /// A tier flagged UseHomeCountry shows the player's home country. A tier whose own country
        /// equals the home country shows instead the first country that is neither home nor used by
        /// any tier. Every other tier shows its own country. First throws when no country matches.
        /// </summary>
        public CountryDef GetCurrentCountry(CampaignTierDef def)
        {
            var countryId = def.UseHomeCountry ? _sharedLogicCore.State.HomeCountry : def.CountryId;

            if (!def.UseHomeCountry && _sharedLogicCore.State.HomeCountry == def.CountryId)
                return _sharedLogicCore.Defs.Countries.First(x => x.Id != _sharedLogicCore.State.HomeCountry &&
                                                                  !_sharedLogicCore.Defs.LevelTiers.Exists(
                                                                      tier => tier.CountryId == x.Id));
            else
                return _sharedLogicCore.Defs.Countries.First(x => x.Id == countryId);
        }

        #endregion

        /// <summary>
        /// Records the level's event type in State.EventTypes, which is kept free of duplicates.
        /// First throws for an unknown level id.
        /// </summary>
        internal void SetEventTypePlayed(S.CommandSetEventTypePlayed cmd)
        {
            var levelDef = _sharedLogicCore.Defs.LevelDefs.First(x => x.Id == cmd.CurrentLevel);
            if (!_sharedLogicCore.State.EventTypes.Contains(levelDef.EventType))
                _sharedLogicCore.State.EventTypes.Add(levelDef.EventType);
        }

        internal void SetEventTypePlayed(S.CampaignEventType eventType)
        {
            if (!_sharedLogicCore.State.EventTypes.Contains(eventType))
                _sharedLogicCore.State.EventTypes.Add(eventType);
        }
    }
}
