namespace DraviBex.SharedLogic.Entity
{
    /// <summary>
    /// Ready-made effects that stand in for the cards' own when no school applies.
    /// </summary>
    public class AdditionEffects
    {
        public float Attack;
        public float Energy;
        public float Protection;
        public float Power;
        public SchoolBonuses SchoolBonuses;
    }
}
