/*
 * Runs the player's focus meter during fights, on a scale of 0 to MAX_FOCUS units. Start computes
 * the gain speed and the threshold from the worn customization items and the active weapon. It
 * then builds two minigame detectors whose triggers take focus away, adds focus on blocked hits
 * when a perk allows it, and hooks battle preparation. On each frame in a fight, focus grows by
 * speed × round multiplier × deltaTime × perk boost and is clamped. Every change goes through
 * UpdateValues, which writes fractions of MAX_FOCUS into the player's focus view model.
 * OnBattlePrepare turns the component on or off by availability and resets focus to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraviBex.SharedLogic;
using DraviBex.SharedLogic.Defs;
using S;
using UnityDI;
using UnityEngine;

namespace Fencing
{
    public class SportsmanFocusController : MonoBehaviour
    {
        public Action OnFocusDefeat = () => { };

        /// <summary>
        /// Measured in raw units from 0 to MAX_FOCUS; _focusThreshold uses the same units, while
        /// the view model gets fractions.
        /// </summary>
        private float _currentFocus;
        private float _focusGainSpeed;
        private float _focusThreshold;
        private const float MAX_FOCUS = 100f;

        [Dependency] private SharedLogicCore _sharedLogic;

        [Dependency] private GameBBMediator _gameMediator;

        [Dependency("Player")] private Player _player;

        [Dependency("Player")] private PlayerAttack _playerAttack;

        private BaseMinigameDetector[] _minigameDetectors;
        private float _percFocusBoostValue;

        public bool IsFocusEnough => _currentFocus >= _focusThreshold;

        private RoundLogicBase Round => _gameMediator.RoundLogic;

        /// <summary>
        /// Focus works only when the round multiplier is positive, the inner-focus tutorial step is
        /// passed or this is the focus tutorial round, and the level is not in the Raid section.
        /// </summary>
        private bool IsAvailable => Round.FocusMultiplier > 0 &&
                                    (_sharedLogic.Context.TutorialModule.IsStepPassed(TutorialFlags.InnerFocus) ||
                                     Round is TutorialRoundFocus) && _gameMediator.CurrentLevel.Def.CampaignSection != CampaignSection.Raid;

        private void Start()
        {
            // Fills the [Dependency] fields, which CalculateChances and the detector setup need.
            ContainerHolder.Container.BuildUp(this);

            CalculateChances();

            _minigameDetectors = new BaseMinigameDetector[]
            {
                new DefeatHitMinigameDetector(_player.gameObject, 0f),
                new OpponentBlockMinigameDetector(_player.gameObject, 0f),
            };

            for (var i = 0; i < _minigameDetectors.Length; i++)
            {
                _minigameDetectors[i].SetFocusController(this);
                // Both detectors report to ResetByThreshold, which tells them apart by the
                // detector type it receives.
                _minigameDetectors[i].OnTriggered += ResetByThreshold;
            }

            // The focus context must exist before UpdateValues below writes into it.
            _player.ViewModel.Focus = new SportsmanFocusContext();
            _player.SetFocusController(this);
            _playerAttack.OnHitBlocked += PlayerAttackOnOnHitBlocked;
            
            _gameMediator.OnBattlePrepare += OnBattlePrepare;

            UpdateValues();
        }

        private void PlayerAttackOnOnHitBlocked()
        {
            // A present perk coefficient is added straight to the normalized focus, for example
            // 0.4 + 0.25 = 0.65, which is 65 units; SetFocusValue clamps the sum to 1.
            var val = _sharedLogic.Context.PerkModule.GetPercCoeff(PerkType.FocusOnBlock);
            if (val.HasValue)
            {
                SetFocusValue(NormalizedFocus + val.Value);
            }
        }

        private void OnDestroy()
        {
            for (var i = 0; i < _minigameDetectors.Length; i++)
            {
                _minigameDetectors[i].OnTriggered -= ResetByThreshold;
                _minigameDetectors[i].Dispose();
                _minigameDetectors[i] = null;
            }

            // Shrinking to zero length keeps Update's loop away from the nulled entries.
            Array.Resize(ref _minigameDetectors, 0);

            if (_gameMediator != null)
            {
                _gameMediator.OnBattlePrepare -= OnBattlePrepare;
            }

            _playerAttack.OnHitBlocked -= PlayerAttackOnOnHitBlocked;
        }

        public void SetFocusValue(float normalizedValue)
        {
            normalizedValue = Mathf.Clamp01(normalizedValue);

            // Maps 0..1 onto 0..MAX_FOCUS, so 0.3 becomes 30 units.
            _currentFocus = Mathf.Lerp(0, MAX_FOCUS, normalizedValue);
            UpdateValues();
        }

        public float NormalizedFocus => Mathf.Clamp01(_currentFocus / MAX_FOCUS);

        private void OnBattlePrepare()
        {
            _player.ViewModel.Focus.IsEnabled = IsAvailable;

            // Ties the component's enabled flag to availability, so Update stops running when
            // focus is off for this battle.
            enabled = _player.ViewModel.Focus.IsEnabled;

            var percVal = _sharedLogic.Context.PerkModule.GetPercCoeff(PerkType.FocusBoost);
            // Falls back to 1 so the boost factor in Update has no effect when the perk is
            // missing.
            _percFocusBoostValue = percVal.HasValue ? percVal.Value : 1f;

            if (IsAvailable)
            {
                SetFocusValue(0);
            }
        }

        private void CalculateChances()
        {
            CustomizationDef[] customizationDefs;
            
            // A customization preset set on the level replaces the items the player has equipped.
            if (string.IsNullOrEmpty(_gameMediator.CurrentLevel.Def.PlrCustomization))
            {
                customizationDefs = GetRealCustomizationDefs();                
            }
            else
            {
                customizationDefs = GetLevelCustomizationDefs();
            }

            // Gain speed is the sum of the item and weapon gains, and each bonus lowers the
            // threshold from 100. Example: three same-group items with gain 2 and bonus 5 each, a
            // full-set gain of 3 and bonus 10, and a weapon with gain 1 and bonus 5 give speed 10
            // and threshold 100 − 15 − 10 − 5 = 70.
            _focusGainSpeed = 0f;
            // These defaults stay in place when customization lookup returns null or nothing, so
            // focus never grows in that case.
            _focusThreshold = MAX_FOCUS;

            if (customizationDefs == null || customizationDefs.Length == 0)
            {
                return;
            }
            
            var firstCustomization = customizationDefs.First();
            int firstCutomizationGroupId = firstCustomization.GroupId;

            foreach (var customizationItemDef in customizationDefs)
            {
                _focusGainSpeed += customizationItemDef.FocusUnitsGain;
                _focusThreshold -= customizationItemDef.FocusThresholdBonus;
            }

            // Counts as a full set only when exactly three defs share the first item's group; the
            // full-set bonus is read from that first item alone.
            var isFullSet = customizationDefs.Count(x => x.GroupId == firstCutomizationGroupId) == 3;

            if (isFullSet)
            {
                _focusGainSpeed += firstCustomization.FocusUnitsGainFullSet;
                _focusThreshold -= firstCustomization.FocusThresholdBonusFullSet;
            }

            var weaponId = _sharedLogic.Context.WeaponModule.ActiveWeapon;
            
            // First throws if the active weapon id has no entry in WeaponDefs.
            var weaponDef = _sharedLogic.Defs.WeaponDefs.First(x => x.Id == weaponId);

            _focusGainSpeed += weaponDef.FocusUnitsGain;
            _focusThreshold -= weaponDef.FocusThresholdBonus;
        }

        private CustomizationDef[] GetRealCustomizationDefs()
        {
            var headId = _sharedLogic.Context.CustomizationModule.CustomizationByPart(CustomizationPart.Head);
            var bodyId = _sharedLogic.Context.CustomizationModule.CustomizationByPart(CustomizationPart.Body);
            var legsId = _sharedLogic.Context.CustomizationModule.CustomizationByPart(CustomizationPart.Legs);

            var gender = _sharedLogic.Context.Queries.Gender;
            
            // Can return fewer than three defs when an equipped id has no def for the player's
            // gender.
            return _sharedLogic.Defs.CustomizationDefs.Where(x => (x.Id == headId || x.Id == bodyId || x.Id == legsId) && x.Gender == gender).ToArray();
        }

        private CustomizationDef[] GetLevelCustomizationDefs()
        {
            var customizationId = _gameMediator.CurrentLevel.Def.PlrCustomization;

            // Several presets may share the id; each adds one def chosen by the player's gender.
            var customizationPresetDefs = _sharedLogic.Defs.CustomizationPresetDefs.Where(x => x.Id == customizationId);

            var customizationDefs = new List<CustomizationDef>();

            foreach (var customizationPresetDef in customizationPresetDefs)
            {
                var genderCustomization =
                    _sharedLogic.Context.Queries.Gender == PlayerChar.Man ? customizationPresetDef.ManCustomizationId : customizationPresetDef.WomanCustomizationId;

                var customizationDef = _sharedLogic.Defs.CustomizationDefs.FirstOrDefault(x => x.Id == genderCustomization);

                // One missing def makes the whole result null, and CalculateChances then keeps
                // speed 0 and threshold MAX_FOCUS.
                if (customizationDef == null)
                {
                    Debug.LogError($"Can't find customization with id = {genderCustomization}");
                    return null;
                }

                customizationDefs.Add(customizationDef);
            }

            return customizationDefs.ToArray();
        }

        private void Update()
        {
            // Outside a fight nothing changes and the component stays enabled.
            if (!_gameMediator.IsInFight)
            {
                return;
            }

            if (!IsAvailable)
            {
                // Once disabled here, only OnBattlePrepare can turn the component on again.
                enabled = false;
                return;
            }

            if (_minigameDetectors != null)
            {
                for (var i = 0; i < _minigameDetectors.Length; i++)
                {
                    _minigameDetectors[i].Update();
                }
            }

            // With speed 10, multiplier 1, deltaTime 0.02 and boost 1.5, focus rises by 0.3 units
            // this frame.
            _currentFocus += _focusGainSpeed * Round.FocusMultiplier * Time.deltaTime * _percFocusBoostValue;
            _currentFocus = Mathf.Clamp(_currentFocus, 0, MAX_FOCUS);

            UpdateValues();
        }

        private void ResetByThreshold(Type minigameDetectorType)
        {
            // The block detector subtracts the FocusReduce perk fraction of MAX_FOCUS when that
            // perk is present, and otherwise the threshold. The other detector raises
            // OnFocusDefeat first and subtracts the threshold. With threshold 70, focus 85 drops
            // to 15.
            float threshold = _focusThreshold;

            if (minigameDetectorType == typeof(OpponentBlockMinigameDetector))
            {
                var val = _sharedLogic.Context.PerkModule.GetPercCoeff(PerkType.FocusReduce);
                if (val.HasValue)
                {
                    threshold = MAX_FOCUS * val.Value;
                }
            }
            else
            {
                OnFocusDefeat();
            }

            _currentFocus -= threshold;
            _currentFocus = Mathf.Clamp(_currentFocus, 0, MAX_FOCUS);

            UpdateValues();
        }

        private void UpdateValues()
        {
            _player.ViewModel.Focus.IsEnough = IsFocusEnough;
            _player.ViewModel.Focus.RelativeValue = _currentFocus / MAX_FOCUS;
            _player.ViewModel.Focus.Threshold = _focusThreshold / MAX_FOCUS;
            _player.ViewModel.Focus.InvertedThreshold = 1f - _player.ViewModel.Focus.Threshold;
            // The cost is the smaller of threshold and current fraction: with threshold 0.7 and
            // focus 0.4, it is 0.4.
            _player.ViewModel.Focus.AbilityCost = Mathf.Min(_player.ViewModel.Focus.Threshold, _player.ViewModel.Focus.RelativeValue);
        }
    }
}
