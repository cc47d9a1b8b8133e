/*
 * Defines one protobuf-net message holding a large flat record of scalar, string, list and
 * nested-message members, each bound to a fixed tag number. Each scalar has a nullable backing
 * field, and its getter turns an unset value into a default. That default also appears in a
 * DefaultValue attribute, so protobuf-net leaves it off on write and the reader's getter produces
 * it again. Repeated members are get-only lists that start empty and are filled in place by the
 * serializer. Nested messages are plain auto-properties that start unset, and unknown tags survive
 * a round trip through the extension store.
 */
namespace S
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SportsmanState")]
  public class SportsmanState : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created on demand by Extensible.GetExtensionObject at the bottom of the class. It holds
    /// fields this contract does not declare, so they are written back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// protobuf-net builds instances through this constructor before applying fields, so the field
    /// initializers below decide what an absent field leaves behind.
    /// </summary>
    public SportsmanState() {}
    
    /// <summary>
    /// Get-only, so protobuf-net adds decoded entries to this list instead of assigning a new one.
    /// Deserializing into an instance that already has items appends to them, and the same holds
    /// for every list property here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="OpenedActions", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleActionState> OpenedActions { get; } = new global::System.Collections.Generic.List<BattleActionState>();

    /// <summary>
    /// Null means never set, but the getter returns Undefined in that case, so a caller cannot tell
    /// unset from explicitly Undefined.
    /// </summary>
    private PlayerChar? _Character;
    /// <summary>
    /// The DefaultValue must equal the getter's fallback. protobuf-net skips writing Undefined, and
    /// on read the getter yields Undefined again. With TwosComplement the enum is written as a
    /// varint of its numeric value.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(PlayerChar.Undefined)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Character", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlayerChar Character
    {
      get { return _Character ?? PlayerChar.Undefined; }
      set { _Character = value; }
    }

    /// <summary>
    /// Each CampaignLevelState is written as its own length-delimited entry under tag 3, in list
    /// order, and read back in that same order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="Levels", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CampaignLevelState> Levels { get; } = new global::System.Collections.Generic.List<CampaignLevelState>();

    /// <summary>
    /// Tag 89 sits outside the numeric order of the declarations. Only the tag identifies the field
    /// on the wire, not its position or property name, so changing 89 would strand values already
    /// stored. With no initializer, the property stays at its type's default until it is set or
    /// read.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(EnergyState))]
    [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name="MkEnergy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public EnergyState MkEnergy {get; set;}

    /// <summary>
    /// A seed of zero equals the DefaultValue, so it is not written and comes back as zero through
    /// the getter. Setting 0 explicitly and never setting it serialize the same way.
    /// </summary>
    private int? _RandomSeed;
    /// <summary>
    /// TwosComplement writes a plain varint. A positive seed such as 300 takes two bytes, while any
    /// negative value takes ten, because an int32 is sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="RandomSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RandomSeed
    {
      get { return _RandomSeed ?? default(int); }
      set { _RandomSeed = value; }
    }

    /// <summary>
    /// A nested message under tag 6. When the property is null nothing is written, and on read it
    /// is assigned only if tag 6 appears in the data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="TournamentData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PvpTournamentData))]
    public PvpTournamentData TournamentData {get; set;}

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="TournamentRating", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(EloPlayer))]
    public EloPlayer TournamentRating {get; set;}

    /// <summary>
    /// Zero doubles as unset here. Both are dropped on write and read back as 0, so the only way to
    /// detect an absent id is to test for 0.
    /// </summary>
    private int? _UserId;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId ?? default(int); }
      set { _UserId = value; }
    }

    /// <summary>
    /// Ingame (tag 9) and IngameInapp (tag 37) are separate fields, and nothing in this class links
    /// or sums them.
    /// </summary>
    private int? _Ingame;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="Ingame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ingame
    {
      get { return _Ingame ?? default(int); }
      set { _Ingame = value; }
    }

    private int? _IngameInapp;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name="IngameInapp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int IngameInapp
    {
      get { return _IngameInapp ?? default(int); }
      set { _IngameInapp = value; }
    }

    /// <summary>
    /// Like the Ingame pair, Real (tag 10) and RealInapp (tag 38) are stored separately and are
    /// independent of each other here.
    /// </summary>
    private int? _Real;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="Real", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Real
    {
      get { return _Real ?? default(int); }
      set { _Real = value; }
    }

    private int? _RealInapp;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name="RealInapp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RealInapp
    {
      get { return _RealInapp ?? default(int); }
      set { _RealInapp = value; }
    }

    /// <summary>
    /// TowerMoney (tag 57) and TowerMoneInapp (tag 58) are independent ints, and no code in this
    /// class keeps them consistent.
    /// </summary>
    private int? _TowerMoney;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name="TowerMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TowerMoney
    {
      get { return _TowerMoney ?? default(int); }
      set { _TowerMoney = value; }
    }

    private int? _TowerMoneInapp;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name="TowerMoneInapp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TowerMoneInapp
    {
      get { return _TowerMoneInapp ?? default(int); }
      set { _TowerMoneInapp = value; }
    }

    /// <summary>
    /// Any int is accepted, including negatives, which would each cost ten bytes on the wire.
    /// </summary>
    private int? _Experience;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="Experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Experience
    {
      get { return _Experience ?? default(int); }
      set { _Experience = value; }
    }

    /// <summary>
    /// Each string is a length-delimited entry. Nothing here rejects duplicates, and they survive a
    /// round trip as separate items.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name="OwnedProperty", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> OwnedProperty { get; } = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(28, Name="UnlockedLockers", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> UnlockedLockers { get; } = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(15, Name="ActiveNotifications", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NotificationContainer> ActiveNotifications { get; } = new global::System.Collections.Generic.List<NotificationContainer>();

    /// <summary>
    /// Both the initializer and the DefaultValue are empty, so an empty name is left off on write
    /// and restored by the initializer on read. The setter accepts null, after which the getter
    /// returns null rather than an empty string, and nothing is written for it. The same rule
    /// applies to every string with an empty default below.
    /// </summary>
    private string _Name = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }

    private string _Country = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="Country", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Country
    {
      get { return _Country; }
      set { _Country = value; }
    }

    /// <summary>
    /// Tag 75, separate from Country under tag 17, and subject to the same empty-string default
    /// rule as Name.
    /// </summary>
    private string _HomeCountry = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name="HomeCountry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HomeCountry
    {
      get { return _HomeCountry; }
      set { _HomeCountry = value; }
    }

    [global::ProtoBuf.ProtoMember(19, Name="QuestState", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestState> QuestState { get; } = new global::System.Collections.Generic.List<QuestState>();

    [global::System.ComponentModel.DefaultValue(default(QuestLogicData))]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="QuestLogicData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public QuestLogicData QuestLogicData {get; set;}

    [global::System.ComponentModel.DefaultValue(default(PvpState))]
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="PvpState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PvpState PvpState {get; set;}

    /// <summary>
    /// LastVisitedTournamentId (tag 49) and CurrentTournamentId (tag 23) are independent strings,
    /// and assigning one never changes the other.
    /// </summary>
    private string _LastVisitedTournamentId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name="LastVisitedTournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string LastVisitedTournamentId
    {
      get { return _LastVisitedTournamentId; }
      set { _LastVisitedTournamentId = value; }
    }

    private string _CurrentTournamentId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name="CurrentTournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CurrentTournamentId
    {
      get { return _CurrentTournamentId; }
      set { _CurrentTournamentId = value; }
    }

    private int? _CurrentTournamentPRating;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name="CurrentTournamentPRating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurrentTournamentPRating
    {
      get { return _CurrentTournamentPRating ?? default(int); }
      set { _CurrentTournamentPRating = value; }
    }

    private int? _ReachedTournamentStep;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name="ReachedTournamentStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReachedTournamentStep
    {
      get { return _ReachedTournamentStep ?? default(int); }
      set { _ReachedTournamentStep = value; }
    }

    /// <summary>
    /// Stored as a 64-bit varint. This class fixes no unit or epoch for the value, so the code that
    /// writes it and the code that reads it must agree on both. Zero is the default and is not
    /// written.
    /// </summary>
    private long? _CurrentTournamentBeginTimestamp;
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name="CurrentTournamentBeginTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long CurrentTournamentBeginTimestamp
    {
      get { return _CurrentTournamentBeginTimestamp ?? default(long); }
      set { _CurrentTournamentBeginTimestamp = value; }
    }

    private string _FacebookOpponentId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name="FacebookOpponentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FacebookOpponentId
    {
      get { return _FacebookOpponentId; }
      set { _FacebookOpponentId = value; }
    }

    private int? _TutorialSteps;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name="TutorialSteps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TutorialSteps
    {
      get { return _TutorialSteps ?? default(int); }
      set { _TutorialSteps = value; }
    }

    private int? _LearnedActions;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name="LearnedActions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LearnedActions
    {
      get { return _LearnedActions ?? default(int); }
      set { _LearnedActions = value; }
    }

    [global::ProtoBuf.ProtoMember(34, Name="ClubMissionStates", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClubMissionState> ClubMissionStates { get; } = new global::System.Collections.Generic.List<ClubMissionState>();

    /// <summary>
    /// Renaming this property in C# alone leaves stored data readable, because only tag 35 is
    /// encoded. The Name string is not part of the binary stream.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, Name="ClubCompletedMisttions", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ClubCompletedMisttions { get; } = new global::System.Collections.Generic.List<string>();

    private string _FacebookId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name="FacebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FacebookId
    {
      get { return _FacebookId; }
      set { _FacebookId = value; }
    }

    /// <summary>
    /// A repeated enum written with TwosComplement and without IsPacked, so each value goes out as
    /// its own key-and-varint pair. Tag 39 gives a key of 312, which needs two bytes. A list of
    /// three values under 128 therefore costs six key bytes plus three value bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(39, Name="EventTypes", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<CampaignEventType> EventTypes { get; } = new global::System.Collections.Generic.List<CampaignEventType>();

    /// <summary>
    /// This class only stores the number and never increments it. In C#'s default unchecked
    /// context, int.MaxValue + 1 wraps to int.MinValue, which would then be written as a ten-byte
    /// varint.
    /// </summary>
    private int? _CommandSerialNumber;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name="CommandSerialNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CommandSerialNumber
    {
      get { return _CommandSerialNumber ?? default(int); }
      set { _CommandSerialNumber = value; }
    }

    [global::ProtoBuf.ProtoMember(41, Name="CampaignEventWeights", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CampaignEventWeight> CampaignEventWeights { get; } = new global::System.Collections.Generic.List<CampaignEventWeight>();

    [global::ProtoBuf.ProtoMember(42, Name="VisitedMenus", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> VisitedMenus { get; } = new global::System.Collections.Generic.List<string>();

    /// <summary>
    /// Also unpacked, so each int carries its own two-byte key for tag 43, and a negative entry
    /// costs ten more bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, Name="StatisticFlags", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> StatisticFlags { get; } = new global::System.Collections.Generic.List<int>();

    /// <summary>
    /// With DataFormat.Default a bool is written as a varint 0 or 1. false equals the default, so
    /// only true ever reaches the wire.
    /// </summary>
    private bool? _IsUnlockTierSequenceActive;
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name="IsUnlockTierSequenceActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsUnlockTierSequenceActive
    {
      get { return _IsUnlockTierSequenceActive ?? default(bool); }
      set { _IsUnlockTierSequenceActive = value; }
    }

    private int? _AchievementPoints;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name="AchievementPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AchievementPoints
    {
      get { return _AchievementPoints ?? default(int); }
      set { _AchievementPoints = value; }
    }

    /// <summary>
    /// DailyRewardTimestamp (tag 46) and DailyRewardIdx (tag 47) are separate fields, and nothing
    /// in this class updates them together.
    /// </summary>
    private long? _DailyRewardTimestamp;
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name="DailyRewardTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DailyRewardTimestamp
    {
      get { return _DailyRewardTimestamp ?? default(long); }
      set { _DailyRewardTimestamp = value; }
    }

    private int? _DailyRewardIdx;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name="DailyRewardIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DailyRewardIdx
    {
      get { return _DailyRewardIdx ?? default(int); }
      set { _DailyRewardIdx = value; }
    }

    /// <summary>
    /// FixedSize writes the float as four little-endian bytes under a wire-type-5 key, so every
    /// written value costs the same regardless of its magnitude. 0.0f equals the default and is
    /// skipped.
    /// </summary>
    private float? _DifficultySkillPoints;
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name="DifficultySkillPoints", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float DifficultySkillPoints
    {
      get { return _DifficultySkillPoints ?? default(float); }
      set { _DifficultySkillPoints = value; }
    }

    private float? _PvpSkillPoints;
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name="PvpSkillPoints", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float PvpSkillPoints
    {
      get { return _PvpSkillPoints ?? default(float); }
      set { _PvpSkillPoints = value; }
    }

    /// <summary>
    /// Stored like any other int under tag 53, and this class never reads or changes it.
    /// </summary>
    private int? _Version;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name="Version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _Version ?? default(int); }
      set { _Version = value; }
    }

    /// <summary>
    /// PlayerStatistics, LooseStatistics and WinStatistics are independent nested messages under
    /// tags 54, 87 and 33. Each is written only when set, so any one may appear in the data without
    /// the others.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(PlayerStatistics))]
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name="PlayerStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerStatistics PlayerStatistics {get; set;}

    [global::System.ComponentModel.DefaultValue(default(LooseStatistics))]
    [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name="LooseStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LooseStatistics LooseStatistics {get; set;}

    [global::System.ComponentModel.DefaultValue(default(WinStatistics))]
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name="WinStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public WinStatistics WinStatistics {get; set;}

    [global::System.ComponentModel.DefaultValue(default(MkTowerStates))]
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name="MkTowerStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MkTowerStates MkTowerStates {get; set;}

    [global::ProtoBuf.ProtoMember(60, Name="Receptions", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Receptions { get; } = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(72, Name="ReceivedMessageEvents", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ReceivedMessageEvents { get; } = new global::System.Collections.Generic.List<string>();

    private string _PlayGamesId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name="PlayGamesId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayGamesId
    {
      get { return _PlayGamesId; }
      set { _PlayGamesId = value; }
    }

    /// <summary>
    /// Each of these id strings has an empty default. An instance with FacebookId, PlayGamesId and
    /// GameCenterId all empty writes none of tags 36, 73 and 74.
    /// </summary>
    private string _GameCenterId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name="GameCenterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GameCenterId
    {
      get { return _GameCenterId; }
      set { _GameCenterId = value; }
    }

    private bool? _NewLevelUnlocked;
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name="NewLevelUnlocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool NewLevelUnlocked
    {
      get { return _NewLevelUnlocked ?? default(bool); }
      set { _NewLevelUnlocked = value; }
    }

    /// <summary>
    /// OwnedCards and EquippedCards are serialized independently, and no reference tracking is
    /// configured. An ItemCardState placed in both lists is written twice and comes back as two
    /// distinct instances, so reference-identity checks between the lists fail after a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(77, Name="OwnedCards", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCardState> OwnedCards { get; } = new global::System.Collections.Generic.List<ItemCardState>();

    [global::ProtoBuf.ProtoMember(78, Name="EquippedCards", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCardState> EquippedCards { get; } = new global::System.Collections.Generic.List<ItemCardState>();

    [global::ProtoBuf.ProtoMember(79, Name="SpottedItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> SpottedItems { get; } = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(80, Name="StateStyles", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemStyle> StateStyles { get; } = new global::System.Collections.Generic.List<ItemStyle>();

    /// <summary>
    /// A plain string. Nothing here checks that it matches an entry in StateStyles.
    /// </summary>
    private string _CurrentStyleId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name="CurrentStyleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CurrentStyleId
    {
      get { return _CurrentStyleId; }
      set { _CurrentStyleId = value; }
    }

    /// <summary>
    /// Stored as an int under TwosComplement. If bit 31 is set the value is negative and takes ten
    /// bytes on the wire.
    /// </summary>
    private int? _MetaTutorialNewPlayersFlags;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name="MetaTutorialNewPlayersFlags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MetaTutorialNewPlayersFlags
    {
      get { return _MetaTutorialNewPlayersFlags ?? default(int); }
      set { _MetaTutorialNewPlayersFlags = value; }
    }

    private int? _MetaTutorialOldPlayersFlags;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name="MetaTutorialOldPlayersFlags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MetaTutorialOldPlayersFlags
    {
      get { return _MetaTutorialOldPlayersFlags ?? default(int); }
      set { _MetaTutorialOldPlayersFlags = value; }
    }

    /// <summary>
    /// Follows the same rule as Character: the getter's fallback NotPassed_ and the DefaultValue
    /// must stay equal. If they differed, a value equal to the attribute would be skipped on write
    /// and read back as the getter's fallback instead.
    /// </summary>
    private ConcentrationTutorialPassedState? _ConcentrationTutorialPassedState;
    [global::System.ComponentModel.DefaultValue(ConcentrationTutorialPassedState.NotPassed_)]
    [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name="ConcentrationTutorialPassedState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ConcentrationTutorialPassedState ConcentrationTutorialPassedState
    {
      get { return _ConcentrationTutorialPassedState ?? ConcentrationTutorialPassedState.NotPassed_; }
      set { _ConcentrationTutorialPassedState = value; }
    }

    [global::ProtoBuf.ProtoMember(85, Name="SlotStates", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SlotState> SlotStates { get; } = new global::System.Collections.Generic.List<SlotState>();

    [global::System.ComponentModel.DefaultValue(default(ShopCardsState))]
    [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name="ShopCardsState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ShopCardsState ShopCardsState {get; set;}

    [global::System.ComponentModel.DefaultValue(default(WipeInfo))]
    [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name="WipeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public WipeInfo WipeInfo {get; set;}

    private bool? _IsNewCardsInShop;
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name="IsNewCardsInShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsNewCardsInShop
    {
      get { return _IsNewCardsInShop ?? default(bool); }
      set { _IsNewCardsInShop = value; }
    }

    private bool? _TowerStarted;
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name="TowerStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool TowerStarted
    {
      get { return _TowerStarted ?? default(bool); }
      set { _TowerStarted = value; }
    }

    private bool? _WasSpentTockens;
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name="WasSpentTockens", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool WasSpentTockens
    {
      get { return _WasSpentTockens ?? default(bool); }
      set { _WasSpentTockens = value; }
    }

    /// <summary>
    /// The initializer and the DefaultValue both hold "None", which keeps round trips exact: "None"
    /// is skipped on write and the initializer restores it on read. If the initializer were ""
    /// while the attribute stayed "None", a stored "None" would be dropped and come back as "". An
    /// empty string would then be written explicitly.
    /// </summary>
    private string _LastTowerAgainPrice = "None";
    [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name="LastTowerAgainPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("None")]
    public string LastTowerAgainPrice
    {
      get { return _LastTowerAgainPrice; }
      set { _LastTowerAgainPrice = value; }
    }

    /// <summary>
    /// A 64-bit varint where 0 is the default and is not written. Values near long.MaxValue take
    /// nine bytes, and negative values take ten.
    /// </summary>
    private long? _MkTowerLastAdWatch;
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name="MkTowerLastAdWatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MkTowerLastAdWatch
    {
      get { return _MkTowerLastAdWatch ?? default(long); }
      set { _MkTowerLastAdWatch = value; }
    }

    /// <summary>
    /// With no setter, clearing this list means calling Clear() on the existing instance, and the
    /// same applies to every list here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(96, Name="NewCards", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> NewCards { get; } = new global::System.Collections.Generic.List<string>();

    /// <summary>
    /// Explicit IExtensible implementation. While reading, protobuf-net calls it with
    /// createIfMissing true when it meets an unknown tag and stores the raw bytes in
    /// extensionObject. While writing, it calls it with false and writes out whatever is stored.
    /// With false it can return null when nothing has been stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
