using System;
using System.Collections.Generic;
using System.Linq;
using Fencing;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// All game definitions, read from the data file. The *ById lookups are built from the lists by
    /// PopulateOptimizedCollections.
    /// </summary>
    [Serializable]
    public class Definitions
    {
        public Dictionary<string, string> SettingsDictionary = new Dictionary<string, string>();

        public List<StyleDef> Styles = new List<StyleDef>();
        public List<ActionDef> ActionDefs = new List<ActionDef>();
        public List<CampaignTierDef> LevelTiers = new List<CampaignTierDef>();
        public List<CampaignLevelDef> LevelDefs = new List<CampaignLevelDef>();
        public List<CountryDef> Countries = new List<CountryDef>();
        public List<MessageEventDef> MessageEvents = new List<MessageEventDef>();
        public List<RevenueDef> Revenues = new List<RevenueDef>();
        public List<LockerDef> LockerDefs = new List<LockerDef>();
        public List<LockersListDef> LockersList = new List<LockersListDef>();
        public List<QuestDef> Quests = new List<QuestDef>();
        public List<ClubMissionSlotDef> ClubMissionSlots = new List<ClubMissionSlotDef>();
        public List<ClubMissionDef> ClubMission = new List<ClubMissionDef>();
        public List<ItemCardDef> ItemCards = new List<ItemCardDef>();
        public List<ItemCardGroupDef> ItemCardGroups = new List<ItemCardGroupDef>();
        public List<CardRarityDef> CardsRarity = new List<CardRarityDef>();
        public List<CardTagDef> CardTags = new List<CardTagDef>();
        public List<CardDropDef> CardDrops = new List<CardDropDef>();
        public List<CardPackageDef> CardPackage = new List<CardPackageDef>();
        public List<CardShopSlotDef> CardShopSlots = new List<CardShopSlotDef>();
        public List<ShopCardDropDef> ShopCardDrops = new List<ShopCardDropDef>();
        public List<TowerLevelDef> TowerLevels = new List<TowerLevelDef>();
        public List<TowerStepDef> TowerSteps = new List<TowerStepDef>();
        public List<TowerAgainRoundPriceDef> TowerAgainRoundPriceDefs = new List<TowerAgainRoundPriceDef>();
        public List<TournamentDef> Tournaments = new List<TournamentDef>();
        public List<TournamentStepDef> TournamentSteps = new List<TournamentStepDef>();
        public List<ExperienceDef> ExperienceDefs = new List<ExperienceDef>();
        public List<DevisionDef> DevisionDefs = new List<DevisionDef>();
        public List<PlayerSkillSettingsDef> PlayerSkillSettings = new List<PlayerSkillSettingsDef>();
        public List<PvpSkillSettingsDef> PvpSkillSettings = new List<PvpSkillSettingsDef>();
        public List<AIBehaviorDef> AiBehaviorDefs = new List<AIBehaviorDef>();
        public List<PropertyDef> PropertyDefs = new List<PropertyDef>();
        public List<WipeCompensationDef> WipeCompensationDefs = new List<WipeCompensationDef>();
        public List<WipeCompensationPropertyDef> WipeCompensationPropertyDefs = new List<WipeCompensationPropertyDef>();

        /// <summary>
        /// All lookups below stay null until PopulateOptimizedCollections runs. They go stale if
        /// the lists change afterwards.
        /// </summary>
        public Dictionary<string, StyleDef> StylesById;
        public Dictionary<string, CampaignLevelDef> LevelDefsById;
        public Dictionary<string, List<MessageEventDef>> MessageEventsByTriggerId;
        public Dictionary<string, QuestDef> QuestsById;
        public Dictionary<string, ItemCardDef> ItemCardsById;
        public Dictionary<string, List<string>> ItemCardGroupsById;
        public Dictionary<string, CardDropDef> CardDropById;
        public Dictionary<int, CardShopSlotDef> CardShopSlotsByIndex;
        public Dictionary<string, TowerStepDef> TowerStepDefsById;
        public Dictionary<int, WipeCompensationDef> WipeCompensationById;

        /// <summary>
        /// Builds the lookups from the lists; a repeated id throws.
        /// </summary>
        public void PopulateOptimizedCollections()
        {
            // If one lookup throws, the rest stop, and the lookups after it are left unbuilt.
            StylesById = Styles.ToDictionary(x => x.Id);
            // ToDictionary also throws on a null Id, not only on a repeated one.
            LevelDefsById = LevelDefs.ToDictionary(x => x.Id);
            // Grouping keeps list order inside each trigger's list. A null TriggerId throws when
            // the dictionary is built.
            MessageEventsByTriggerId = MessageEvents.GroupBy(x => x.TriggerId).ToDictionary(x => x.Key, x => x.ToList());
            QuestsById = Quests.ToDictionary(x => x.Id);
            ItemCardsById = ItemCards.ToDictionary(x => x.Id);
            // This scans all cards once per group. A group with no cards maps to an empty list,
            // and a card naming no listed group appears in none.
            ItemCardGroupsById = ItemCardGroups.ToDictionary(x => x.Id,
                x => ItemCards.Where(card => card.GroupId == x.Id).Select(card => card.Id).ToList());
            CardDropById = CardDrops.ToDictionary(x => x.Id);
            // Keyed by list position, so reordering CardShopSlots changes the keys: the third slot
            // is key 2. An empty list gives an empty dictionary.
            CardShopSlotsByIndex = Enumerable.Range(0, CardShopSlots.Count).ToDictionary(i => i, i => CardShopSlots[i]);
            TowerStepDefsById = TowerSteps.ToDictionary(x => x.Id);
            // Keyed by CitiesCompleted rather than an id, so two entries with the same count
            // throw.
            WipeCompensationById = WipeCompensationDefs.ToDictionary(x => x.CitiesCompleted);
        }
    }
}
