using System;
using System.Linq;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// One campaign event. A stage of a multi-staged event names its parent event in
    /// ParentLevelId and its place in the series in Stage.
    /// </summary>
    [Serializable]
    public class CampaignLevelDef
    {
        public string Id;
        public CampaignTier Tier;
        public int Level;
        public int LadderStep;
        public CampaignSection CampaignSection;
        public CampaignEventType EventType;
        public string RevenueId;
        public bool IsCampaign;
        public bool IsTutorial;
        public bool GiveTutorialPackageForLoose;
        public string FirstWinCardDrop;
        public string OtherWinCardDrop;
        public bool HasAlternateView;
        public string BlockerId;
        public bool IsInRandomEventsPool;
        public string ParentLevelId;
        public int Stage;
    }

    public static class CampaignLevelDefUtils
    {
        public static bool IsMultiStaged(this CampaignLevelDef def, Definitions defs)
        {
            // defs is not read. An empty ParentLevelId counts as having no parent.
            return !string.IsNullOrEmpty(def.ParentLevelId);
        }

        public static bool IsLastStage(this CampaignLevelDef def, Definitions defs)
        {
            // Last when no sibling under the same parent has a higher Stage: with stages 1, 2 and
            // 3, only 3 is last. Two entries with equal top Stage are both last.
            return !defs.LevelDefs.Any(x => x.ParentLevelId == def.ParentLevelId && x.Stage > def.Stage);
        }

        public static CampaignLevelDef GetParentLevelDef(this CampaignLevelDef def, Definitions defs)
        {
            // Needs PopulateOptimizedCollections to have run first. An unknown parent id throws
            // KeyNotFoundException, and a null one throws ArgumentNullException.
            return defs.LevelDefsById[def.ParentLevelId];
        }
    }
}
