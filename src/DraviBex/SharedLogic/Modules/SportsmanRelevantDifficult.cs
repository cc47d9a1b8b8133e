/*
 * Five difficulty levels with implicit values, from Easy = 0 to CrazyHard = 4.
 */
namespace DraviBex.SharedLogic.Modules
{
    public enum SportsmanRelevantDifficult
    {
        Easy,
        Normal,
        Hard,
        VeryHard,
        CrazyHard
    }
}
