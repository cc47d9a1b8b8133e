/*
 * Card tag kinds numbered from 1, so the default value 0 matches no member.
 */
namespace DraviBex.SharedLogic.Defs
{
    public enum CardTagType
    {
        Soft = 1,
        Hard = 2,
        Item = 3,
        CompulsoryItem = 4,
    }
}
