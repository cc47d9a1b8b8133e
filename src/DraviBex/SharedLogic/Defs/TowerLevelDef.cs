using System;
using S;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// It has no Id. Definitions holds these in TowerLevels as a list.
    /// </summary>
    [Serializable]
    public class TowerLevelDef
    {
        public MkTowerMode MkTowerMode;
        public string CampaignId;
        public float StepModificatorByMoney;
    }
}
