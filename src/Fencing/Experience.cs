/*
 * Copies the player's experience state from the shared-logic experience module into an
 * ExperienceContext view model, and predicts how far a prize would move the level bar. On Awake,
 * Experience fills its dependencies, subscribes to the module's change event and refreshes once
 * right away, so the view model holds values before any change arrives. Every refresh copies
 * level, progress, exp and tier, picks the division icon, recomputes the level-up prediction and
 * then raises OnExperienceChanged. SetPrizeExp needs Awake to have run first, because ViewModel is
 * created there.
 */
using DraviBex.SharedLogic;
using DraviBex.SharedLogic.Defs;
using DraviBex.SharedLogic.Modules;
using System.Linq;
using UiData;
using UnityDI;
using UnityEngine;

namespace Fencing
{
    /// <summary>
    /// Each plain accessor reads and writes through its Property&lt;T&gt; field, so code bound to
    /// XProperty and code using the plain value share one stored value.
    /// </summary>
    public class ExperienceContext : Context
    {
        readonly Property<int> _privateCurrentExpProperty = new Property<int>();
        readonly Property<float> _privateExpProgressProperty = new Property<float>();
        readonly Property<int> _privateLevelProperty = new Property<int>();
        readonly Property<int> _privateCurrentAvailableTierProperty = new Property<int>();
        /// <summary>
        /// Holds a fraction of one level rather than an exp count: the clamped progress-with-prize
        /// minus the current progress.
        /// </summary>
        readonly Property<float> _privatePredictedExpProperty = new Property<float>();
        readonly Property<bool> _privatePredictedLevelUpProperty = new Property<bool>();
        readonly Property<string> _privateIconProperty = new Property<string>();

        public Property<int> CurrentExpProperty
        {
            get
            {
                return _privateCurrentExpProperty;
            }
        }

        public int CurrentExp
        {
            get
            {
                return CurrentExpProperty.GetValue();
            }
            set
            {
                CurrentExpProperty.SetValue(value);
            }
        }

        public Property<float> ExpProgressProperty
        {
            get
            {
                return _privateExpProgressProperty;
            }
        }

        public float ExpProgress
        {
            get
            {
                return ExpProgressProperty.GetValue();
            }
            set
            {
                ExpProgressProperty.SetValue(value);
            }
        }

        public Property<int> LevelProperty
        {
            get
            {
                return _privateLevelProperty;
            }
        }

        public int Level
        {
            get
            {
                return LevelProperty.GetValue();
            }
            set
            {
                LevelProperty.SetValue(value);
            }
        }

        public Property<int> CurrentAvailableTierProperty
        {
            get
            {
                return _privateCurrentAvailableTierProperty;
            }
        }

        public int CurrentAvailableTier
        {
            get
            {
                return CurrentAvailableTierProperty.GetValue();
            }
            set
            {
                CurrentAvailableTierProperty.SetValue(value);
            }
        }

        public Property<float> PredictedExpProperty
        {
            get
            {
                return _privatePredictedExpProperty;
            }
        }

        public float PredictedExp
        {
            get
            {
                return PredictedExpProperty.GetValue();
            }
            set
            {
                PredictedExpProperty.SetValue(value);
            }
        }

        public Property<bool> PredictedLevelUpProperty
        {
            get
            {
                return _privatePredictedLevelUpProperty;
            }
        }

        public bool PredictedLevelUp
        {
            get
            {
                return PredictedLevelUpProperty.GetValue();
            }
            set
            {
                PredictedLevelUpProperty.SetValue(value);
            }
        }

        public Property<string> IconProperty
        {
            get
            {
                return _privateIconProperty;
            }
        }

        public string Icon
        {
            get
            {
                return IconProperty.GetValue();
            }
            set
            {
                IconProperty.SetValue(value);
            }
        }
    }

    public class Experience : MonoBehaviour
    {
        [Dependency] private SharedLogicCore _sharedLogicCore;
        [Dependency] private Definitions _definitions;

        /// <summary>
        /// Starts as an empty delegate so it can be invoked with no subscribers and no null check.
        /// </summary>
        public System.Action OnExperienceChanged = () => { };

        public ExperienceContext ViewModel { get; private set; }
        private ExperienceModule _experienceModule;

        private void Awake()
        {
            // Must come before the module lookup below, which reads the injected _sharedLogicCore.
            ContainerHolder.Container.BuildUp(this);

            _experienceModule = _sharedLogicCore.Context.ExperienceModule;
            ViewModel = new ExperienceContext();
            _experienceModule.OnExperienceChanged += ExperienceModuleOnOnExperienceChanged;
            ExperienceModuleOnOnExperienceChanged();
        }

        private void OnDestroy()
        {
            // Detaches from the module so it stops calling into this destroyed component.
            _experienceModule.OnExperienceChanged -= ExperienceModuleOnOnExperienceChanged;
        }

        private void ExperienceModuleOnOnExperienceChanged()
        {
            ViewModel.Level = _experienceModule.Level;
            ViewModel.ExpProgress = _experienceModule.LevelUpProgress;
            ViewModel.CurrentExp = _experienceModule.Exp;
            ViewModel.CurrentAvailableTier = _sharedLogicCore.Context.CampaignModule.GetCurrentTier();
            // First throws if no division def has Level equal to the current tier, so every tier
            // the campaign can report needs a matching def.
            ViewModel.Icon = _definitions.DevisionDefs.First(x => x.Level == ViewModel.CurrentAvailableTier).Icon;
            // Reads whatever PredictedExp the last SetPrizeExp stored; for example progress 0.7
            // plus predicted 0.3 gives 1.0, so a level-up is predicted.
            ViewModel.PredictedLevelUp = 1 <= (_experienceModule.LevelUpProgress + ViewModel.PredictedExp);
            OnExperienceChanged();
        }

        public void SetPrizeExp(int prize)
        {
            ViewModel.PredictedExp = 0;

            float result = _experienceModule.LevelUpProgressWithPrize(prize);
            // Caps the prediction at the end of the current level: with progress 0.6 and 1.4
            // returned for the prize, the result becomes 1 and PredictedExp becomes 0.4.
            result = Mathf.Clamp01(result);

            // Subtracts the progress cached at the last refresh, not a fresh read from the module.
            ViewModel.PredictedExp = result - ViewModel.ExpProgress;

            // Refreshes so PredictedLevelUp is recomputed with the new PredictedExp and listeners
            // get OnExperienceChanged.
            ExperienceModuleOnOnExperienceChanged();
        }

        /// <summary>
        /// Level and Exp return the cached view-model values from the last refresh.
        /// </summary>
        public int Level
        {
            get
            {
                return ViewModel.Level;
            }
        }

        public int Exp
        {
            get
            {
                return ViewModel.CurrentExp;
            }
        }
    }
}
