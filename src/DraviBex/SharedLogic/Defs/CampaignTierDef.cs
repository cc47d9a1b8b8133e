using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// Definitions holds these in LevelTiers and builds no lookup by Tier.
    /// </summary>
    [Serializable]
    public class CampaignTierDef
    {
        public CampaignTier Tier;
        public string Name;
        public bool Hidden;
        public string BlockerId;
        public string CountryId;
        public bool UseHomeCountry;
    }
}
