namespace Fencing
{
    /// <summary>
    /// Scoring of a training sequence (see TrainingData); the values ship in
    /// data/battle_actions_sequence_preset.json.
    /// </summary>
    public class BattleActionsSequencePreset
    {
        public int ActionsToIncreaseMultiplier { get; set; }
        public int PointForSuccess { get; set; }
        public int PointsForFail { get; set; }
    }
}
