namespace DraviBex.SharedLogic.Entity
{
    /// <summary>
    /// The markers written after days, hours and minutes in a time left text.
    /// </summary>
    public class TimerContainer
    {
        public string Day;
        public string Hour;
        public string Minute;
    }
}
