/*
 * Scores one training session for one battle action type: a success adds preset points times a
 * multiplier, and a failure adds the preset fail points, breaks the streak and keeps the score at
 * zero or above. Each time the success streak reaches the threshold, the multiplier rises by one,
 * the threshold doubles and OnMultiplierIncreased fires.
 */
using System;
using UnityDI;

namespace Fencing
{
    public class TrainingData
    {
        /// <summary>
        /// An empty handler from the start lets the event be invoked without a null check.
        /// </summary>
        public event Action OnMultiplierIncreased = () => { };

        private int _successActions;
        private int _failedActions;
        private int _currentMultiplier;
        private int _actionsToIncreaseMultiplier;
        private int _successActionsInRow;
        private int _scores;
        private S.BattleActionType _actionType;
        [Dependency] private BattleActionsSequencePreset _sequencePreset;

        public TrainingData(S.BattleActionType type) 
        {
            ContainerHolder.Container.BuildUp(this);
            _actionType = type;
            _currentMultiplier = 1;
            _actionsToIncreaseMultiplier = _sequencePreset.ActionsToIncreaseMultiplier;
        }

        public int SuccessActions => _successActions;
        public int FailedActions => _failedActions;
        public int CurrentMultiplier => _currentMultiplier;
        public int ActionsToIncreaseMultiplier => _actionsToIncreaseMultiplier;
        public int Scores => _scores;
        /// <summary>
        /// Example: 3 of 4 in a row gives 0.75.
        /// </summary>
        public float IncreaseMultiplicatorProgress => ((float)_successActionsInRow / _actionsToIncreaseMultiplier);
        public int ActionsCount => SuccessActions + FailedActions;
        public bool IsDebugMode { get; private set; }
        public S.BattleActionType ActionType => _actionType;

        public void SetDebugMode()
        {
            IsDebugMode = true;
        }

        public void SucceedAction()
        {
            _scores += _sequencePreset.PointForSuccess * _currentMultiplier;
            _successActions++;
            _successActionsInRow++;
            if (_successActionsInRow >= ActionsToIncreaseMultiplier)
            {
                _currentMultiplier++;
                _successActionsInRow = 0;
                // Example: with a preset of 5, the multiplier goes from 1 to 2 after 5 successes
                // in a row, then from 2 to 3 after 10 more.
                _actionsToIncreaseMultiplier = ActionsToIncreaseMultiplier * 2;
                OnMultiplierIncreased();
            }
        }

        public void FailedAction()
        {
            _failedActions++;
            _successActionsInRow = 0;
            _scores += _sequencePreset.PointsForFail;
            if (_scores < 0) _scores = 0;
        }
    }
}
