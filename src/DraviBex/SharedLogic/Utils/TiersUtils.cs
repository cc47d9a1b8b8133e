/*
 * Converts a campaign tier to a one-based number: its enum value plus one.
 */
namespace DraviBex.SharedLogic.Utils
{
    public static class TiersUtils
    {
        public static int GetTierNumber(this S.CampaignTier tier)
        {
            return ((int)tier + 1);
        }
    }
}
