/*
 * Defines one message for the protobuf-net serializer: a Timestamp and a SerialNumber plus a long
 * list of optional nested payload objects, each bound to its own field tag. A sender sets the two
 * numbers and fills whichever payload properties it needs. Null payloads are left off the wire, so
 * a reader learns what was sent by checking which properties come back non-null. The class holds
 * plain field storage and the extension hook only, so it neither requires nor checks that exactly
 * one payload is set. Incoming fields whose tags no member here declares go into the extension
 * buffer, so they can be written back out.
 */
namespace S
{
    /// <summary>
    /// The contract Name sets the message name used when a schema is produced from this type.
    /// Stored data is matched by field tag, not by the C# class name, so renaming the class keeps
    /// old payloads readable. Serializable concerns .NET runtime serializers and has no bearing on
    /// the protobuf encoding.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Command")]
    public class Command : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields whose tags match no member below. It stays null until GetExtensionObject is
        /// asked to create it. Only that explicit interface method touches the field, and it passes
        /// the field by reference so the helper can store the buffer it creates here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The initializer equals the DefaultValue of 0. An instance that was never assigned and
        /// one read from bytes without tag 1 therefore look the same. A reader can't tell a sent 0
        /// from an absent field.
        /// </summary>
        private long _Timestamp = (long)0;
        /// <summary>
        /// IsRequired = false lets the serializer skip the field when the value equals its
        /// DefaultValue, so 0 is never written. Tag 1 with wire type 0 gives the key byte 0x08.
        /// TwosComplement writes a plain varint: 300 becomes 0xAC 0x02, so the whole field is 0x08
        /// 0xAC 0x02. A negative value is sign-extended to 64 bits and always takes ten bytes, so
        /// -1 costs eleven bytes with its key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Timestamp
        {
            get { return _Timestamp; }
            // No range check is made, so any long, negatives included, is stored and later
            // serialized exactly as given.
            set { _Timestamp = value; }
        }

        /// <summary>
        /// default(int) is 0, the same as the DefaultValue below. An unset serial number and an
        /// explicit 0 behave alike: neither is written, and both read back as 0.
        /// </summary>
        private int _SerialNumber = default(int);
        /// <summary>
        /// Tag 48 is above 15, so its key needs two bytes: (48 &lt;&lt; 3) | 0 = 384, written as
        /// the varint 0x80 0x03. The member sits out of numeric order among the others. Placement
        /// in the class has no effect; only the tag identifies the field, and it must not change if
        /// stored or in-flight payloads are to keep decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"SerialNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SerialNumber
        {
            get { return _SerialNumber; }
            // Under TwosComplement an int is sign-extended before encoding, so a negative serial
            // number also takes ten bytes on the wire, just as a negative long would.
            set { _SerialNumber = value; }
        }

        /// <summary>
        /// Each payload field starts null, matching DefaultValue(null). A null payload is skipped
        /// entirely when writing, so a reader gets null for every payload the sender left unfilled.
        /// </summary>
        private CommandEnergySpend _CommandEnergySpend = null;
        /// <summary>
        /// Default format on a class type means a length-delimited nested message, wire type 2. The
        /// key for tag 2 is (2 &lt;&lt; 3) | 2 = 18, the byte 0x12. A varint length and the nested
        /// bytes follow it. A non-null but empty instance still writes 0x12 0x00 and reads back as
        /// a non-null object, which is how presence survives even when the payload carries no data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2,IsRequired=false, Name=@"CommandEnergySpend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandEnergySpend CommandEnergySpend
        {
            get { return _CommandEnergySpend; }
            // The setter keeps the reference it is given. Assigning one payload object to two
            // commands makes them share it, and edits made to it after assignment show up in
            // whatever is serialized later.
            set { _CommandEnergySpend = value; }
        }

        private CommandEnergyBuyFull _CommandEnergyBuyFull = null;
        /// <summary>
        /// Tag 3 gives the single key byte 0x1A. Tags 1 to 15 always fit their key in one byte, so
        /// those numbers cost the least on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3,IsRequired=false, Name=@"CommandEnergyBuyFull", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandEnergyBuyFull CommandEnergyBuyFull
        {
            get { return _CommandEnergyBuyFull; }
            set { _CommandEnergyBuyFull = value; }
        }

        private CommandTournamentTryUpdate _CommandTournamentTryUpdate = null;
        /// <summary>
        /// Tag 5 gives key byte 0x2A. If this tag occurs twice in incoming bytes, protobuf rules
        /// merge the second occurrence into the instance already built rather than replacing it.
        /// Scalar fields such as Timestamp instead take the last value read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5,IsRequired=false, Name=@"CommandTournamentTryUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandTournamentTryUpdate CommandTournamentTryUpdate
        {
            get { return _CommandTournamentTryUpdate; }
            set { _CommandTournamentTryUpdate = value; }
        }

        private CommandTournamentProcessResults _CommandTournamentProcessResults = null;
        /// <summary>
        /// Tag 7 gives key byte 0x3A. A new member must take a tag number that no other member of
        /// this class uses, so that each field in a payload decodes into exactly one property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7,IsRequired=false, Name=@"CommandTournamentProcessResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandTournamentProcessResults CommandTournamentProcessResults
        {
            get { return _CommandTournamentProcessResults; }
            set { _CommandTournamentProcessResults = value; }
        }

        private CommandPvpProcessResults _CommandPvpProcessResults = null;
        /// <summary>
        /// Tag 9 gives key byte 0x4A. The length after the key is itself a varint: a nested body of
        /// 200 bytes is prefixed with 0xC8 0x01, and one of 100 bytes with the single byte 0x64.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9,IsRequired=false, Name=@"CommandPvpProcessResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandPvpProcessResults CommandPvpProcessResults
        {
            get { return _CommandPvpProcessResults; }
            set { _CommandPvpProcessResults = value; }
        }

        private CommandReplacePveEvent _CommandReplacePveEvent = null;
        /// <summary>
        /// Tag 50 is declared between tags 9 and 10. Its key is (50 &lt;&lt; 3) | 2 = 402, written
        /// as the varint 0x92 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"CommandReplacePveEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandReplacePveEvent CommandReplacePveEvent
        {
            get { return _CommandReplacePveEvent; }
            set { _CommandReplacePveEvent = value; }
        }

        private CommandSetActionActive _CommandSetActionActive = null;
        /// <summary>
        /// Tag 10 gives key byte 0x52. An empty payload here costs two bytes in total: 0x52 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10,IsRequired=false, Name=@"CommandSetActionActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetActionActive CommandSetActionActive
        {
            get { return _CommandSetActionActive; }
            set { _CommandSetActionActive = value; }
        }

        private CommandSetGender _CommandSetGender = null;
        /// <summary>
        /// Tag 13 gives key byte 0x6A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13,IsRequired=false, Name=@"CommandSetGender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetGender CommandSetGender
        {
            get { return _CommandSetGender; }
            set { _CommandSetGender = value; }
        }

        private CommandBuyProperty _CommandBuyProperty = null;
        /// <summary>
        /// Tag 15 is the highest tag whose key fits in one byte, here 0x7A. Any tag from 16 up
        /// needs at least two key bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15,IsRequired=false, Name=@"CommandBuyProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandBuyProperty CommandBuyProperty
        {
            get { return _CommandBuyProperty; }
            set { _CommandBuyProperty = value; }
        }

        private CommandResetCampaignStep _CommandResetCampaignStep = null;
        /// <summary>
        /// Tag 17 gives (17 &lt;&lt; 3) | 2 = 138, the first two-byte key here: 0x8A 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17,IsRequired=false, Name=@"CommandResetCampaignStep", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandResetCampaignStep CommandResetCampaignStep
        {
            get { return _CommandResetCampaignStep; }
            set { _CommandResetCampaignStep = value; }
        }

        /// <summary>
        /// The property and its contract Name read CommandAddNewNotification while the type is
        /// NotificationContainer. The encoding depends only on tag 18 and on the type being a
        /// contract, so the name and type can differ without changing any bytes.
        /// </summary>
        private NotificationContainer _CommandAddNewNotification = null;
        /// <summary>
        /// Tag 18 gives key 146, varint 0x92 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18,IsRequired=false, Name=@"CommandAddNewNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationContainer CommandAddNewNotification
        {
            get { return _CommandAddNewNotification; }
            set { _CommandAddNewNotification = value; }
        }

        private CommandRegistration _CommandRegistration = null;
        /// <summary>
        /// Tag 23 gives key 186, varint 0xBA 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23,IsRequired=false, Name=@"CommandRegistration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRegistration CommandRegistration
        {
            get { return _CommandRegistration; }
            set { _CommandRegistration = value; }
        }

        private CommandCompleteQuest _CommandCompleteQuest = null;
        /// <summary>
        /// Tag 25 gives key 202, varint 0xCA 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25,IsRequired=false, Name=@"CommandCompleteQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCompleteQuest CommandCompleteQuest
        {
            get { return _CommandCompleteQuest; }
            set { _CommandCompleteQuest = value; }
        }

        private CommandIncreaseQuestCompletedNumber _CommandIncreaseQuestCompletedNumber = null;
        [global::ProtoBuf.ProtoMember(26,IsRequired=false, Name=@"CommandIncreaseQuestCompletedNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandIncreaseQuestCompletedNumber CommandIncreaseQuestCompletedNumber
        {
            get { return _CommandIncreaseQuestCompletedNumber; }
            set { _CommandIncreaseQuestCompletedNumber = value; }
        }

        private CommandDeleteQuest _CommandDeleteQuest = null;
        /// <summary>
        /// Tag 27 gives key 218, varint 0xDA 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27,IsRequired=false, Name=@"CommandDeleteQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandDeleteQuest CommandDeleteQuest
        {
            get { return _CommandDeleteQuest; }
            set { _CommandDeleteQuest = value; }
        }

        private CommandQuestRegisterBattleAction _CommandQuestRegisterBattleAction = null;
        /// <summary>
        /// Tag 29 gives key 234, varint 0xEA 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29,IsRequired=false, Name=@"CommandQuestRegisterBattleAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandQuestRegisterBattleAction CommandQuestRegisterBattleAction
        {
            get { return _CommandQuestRegisterBattleAction; }
            set { _CommandQuestRegisterBattleAction = value; }
        }

        private CommandClearOldLevelId _CommandClearOldLevelId = null;
        [global::ProtoBuf.ProtoMember(30,IsRequired=false, Name=@"CommandClearOldLevelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClearOldLevelId CommandClearOldLevelId
        {
            get { return _CommandClearOldLevelId; }
            set { _CommandClearOldLevelId = value; }
        }

        private CommandSetPvpState _CommandSetPvpState = null;
        /// <summary>
        /// Tag 31 gives key 250, varint 0xFA 0x01, the last key whose second byte is 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31,IsRequired=false, Name=@"CommandSetPvpState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetPvpState CommandSetPvpState
        {
            get { return _CommandSetPvpState; }
            set { _CommandSetPvpState = value; }
        }

        private CommandSetFacebookOpponentId _CommandSetFacebookOpponentId = null;
        /// <summary>
        /// Tag 32 gives key 258 = 2 * 128 + 2, so the varint is 0x82 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32,IsRequired=false, Name=@"CommandSetFacebookOpponentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetFacebookOpponentId CommandSetFacebookOpponentId
        {
            get { return _CommandSetFacebookOpponentId; }
            set { _CommandSetFacebookOpponentId = value; }
        }

        private CommandSetStyle _CommandSetStyle = null;
        [global::ProtoBuf.ProtoMember(33,IsRequired=false, Name=@"CommandSetStyle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetStyle CommandSetStyle
        {
            get { return _CommandSetStyle; }
            set { _CommandSetStyle = value; }
        }

        private CommandBuyMoney _CommandBuyMoney = null;
        /// <summary>
        /// Tag 35 gives key 282, varint 0x9A 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(35,IsRequired=false, Name=@"CommandBuyMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandBuyMoney CommandBuyMoney
        {
            get { return _CommandBuyMoney; }
            set { _CommandBuyMoney = value; }
        }

        private CommandTutorInfoPassed _CommandTutorInfoPassed = null;
        [global::ProtoBuf.ProtoMember(36,IsRequired=false, Name=@"CommandTutorInfoPassed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandTutorInfoPassed CommandTutorInfoPassed
        {
            get { return _CommandTutorInfoPassed; }
            set { _CommandTutorInfoPassed = value; }
        }

        private CommanPvpUpdateTournament _CommanPvpUpdateTournament = null;
        /// <summary>
        /// Each Name string repeats its property name as it stands. Renaming the C# property while
        /// leaving Name and tag alone keeps both the wire format and schema output unchanged. Tag
        /// 38 gives key 306, varint 0xB2 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38,IsRequired=false, Name=@"CommanPvpUpdateTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommanPvpUpdateTournament CommanPvpUpdateTournament
        {
            get { return _CommanPvpUpdateTournament; }
            set { _CommanPvpUpdateTournament = value; }
        }

        private CommandActionLearned _CommandActionLearned = null;
        [global::ProtoBuf.ProtoMember(40,IsRequired=false, Name=@"CommandActionLearned", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandActionLearned CommandActionLearned
        {
            get { return _CommandActionLearned; }
            set { _CommandActionLearned = value; }
        }

        private CommandClubStartMission _CommandClubStartMission = null;
        /// <summary>
        /// Tag 41 gives key 330, varint 0xCA 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41,IsRequired=false, Name=@"CommandClubStartMission", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClubStartMission CommandClubStartMission
        {
            get { return _CommandClubStartMission; }
            set { _CommandClubStartMission = value; }
        }

        private CommandClubGiveRevenue _CommandClubGiveRevenue = null;
        [global::ProtoBuf.ProtoMember(42,IsRequired=false, Name=@"CommandClubGiveRevenue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClubGiveRevenue CommandClubGiveRevenue
        {
            get { return _CommandClubGiveRevenue; }
            set { _CommandClubGiveRevenue = value; }
        }

        private CommandClubCompleteMission _CommandClubCompleteMission = null;
        /// <summary>
        /// Tag 43 gives key 346, varint 0xDA 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43,IsRequired=false, Name=@"CommandClubCompleteMission", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClubCompleteMission CommandClubCompleteMission
        {
            get { return _CommandClubCompleteMission; }
            set { _CommandClubCompleteMission = value; }
        }

        private CommandClubUpdateAvailableMissions _CommandClubUpdateAvailableMissions = null;
        /// <summary>
        /// Tag 45 is declared before tag 44; the order in the class is irrelevant to decoding. The
        /// key is 362, varint 0xEA 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45,IsRequired=false, Name=@"CommandClubUpdateAvailableMissions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClubUpdateAvailableMissions CommandClubUpdateAvailableMissions
        {
            get { return _CommandClubUpdateAvailableMissions; }
            set { _CommandClubUpdateAvailableMissions = value; }
        }

        private CommandRegisterBlock _CommandRegisterBlock = null;
        /// <summary>
        /// Tag 44 gives key 354, varint 0xE2 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44,IsRequired=false, Name=@"CommandRegisterBlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRegisterBlock CommandRegisterBlock
        {
            get { return _CommandRegisterBlock; }
            set { _CommandRegisterBlock = value; }
        }

        private CommandFacebookLogin _CommandFacebookLogin = null;
        [global::ProtoBuf.ProtoMember(46,IsRequired=false, Name=@"CommandFacebookLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandFacebookLogin CommandFacebookLogin
        {
            get { return _CommandFacebookLogin; }
            set { _CommandFacebookLogin = value; }
        }

        private CommandClubRemoveMissionsWithFriends _CommandClubRemoveMissionsWithFriends = null;
        /// <summary>
        /// Tag 47 gives key 378, varint 0xFA 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47,IsRequired=false, Name=@"CommandClubRemoveMissionsWithFriends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClubRemoveMissionsWithFriends CommandClubRemoveMissionsWithFriends
        {
            get { return _CommandClubRemoveMissionsWithFriends; }
            set { _CommandClubRemoveMissionsWithFriends = value; }
        }

        private CommandUnlockAll _CommandUnlockAll = null;
        /// <summary>
        /// Tag 22 is declared here, far from its numeric neighbours. The key is 178, varint 0xB2
        /// 0x01, so it still costs two key bytes like any tag from 16 to 2047.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22,IsRequired=false, Name=@"CommandUnlockAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandUnlockAll CommandUnlockAll
        {
            get { return _CommandUnlockAll; }
            set { _CommandUnlockAll = value; }
        }

        private CommandRerollQuests _CommandRerollQuests = null;
        /// <summary>
        /// Tag 49 gives key 394 = 3 * 128 + 10, varint 0x8A 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49,IsRequired=false, Name=@"CommandRerollQuests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRerollQuests CommandRerollQuests
        {
            get { return _CommandRerollQuests; }
            set { _CommandRerollQuests = value; }
        }

        private CommandDebugDailyReward _CommandDebugDailyReward = null;
        /// <summary>
        /// Tag 61 is declared ahead of tags 51 to 60. Its key is 490, varint 0xEA 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(61,IsRequired=false, Name=@"CommandDebugDailyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandDebugDailyReward CommandDebugDailyReward
        {
            get { return _CommandDebugDailyReward; }
            set { _CommandDebugDailyReward = value; }
        }

        private CommandSetEventTypePlayed _CommandSetEventTypePlayed = null;
        [global::ProtoBuf.ProtoMember(51,IsRequired=false, Name=@"CommandSetEventTypePlayed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetEventTypePlayed CommandSetEventTypePlayed
        {
            get { return _CommandSetEventTypePlayed; }
            set { _CommandSetEventTypePlayed = value; }
        }

        private CommandSetMenuVisited _CommandSetMenuVisited = null;
        /// <summary>
        /// Tag 52 gives key 418, varint 0xA2 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(52,IsRequired=false, Name=@"CommandSetMenuVisited", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetMenuVisited CommandSetMenuVisited
        {
            get { return _CommandSetMenuVisited; }
            set { _CommandSetMenuVisited = value; }
        }

        private CommandSetStatisticFlag _CommandSetStatisticFlag = null;
        [global::ProtoBuf.ProtoMember(53,IsRequired=false, Name=@"CommandSetStatisticFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetStatisticFlag CommandSetStatisticFlag
        {
            get { return _CommandSetStatisticFlag; }
            set { _CommandSetStatisticFlag = value; }
        }

        private CommandSetTierUnlockSequence _CommandSetTierUnlockSequence = null;
        /// <summary>
        /// Tag 54 gives key 434, varint 0xB2 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54,IsRequired=false, Name=@"CommandSetTierUnlockSequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetTierUnlockSequence CommandSetTierUnlockSequence
        {
            get { return _CommandSetTierUnlockSequence; }
            set { _CommandSetTierUnlockSequence = value; }
        }

        private CommandGetQuestRevenue _CommandGetQuestRevenue = null;
        [global::ProtoBuf.ProtoMember(55,IsRequired=false, Name=@"CommandGetQuestRevenue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGetQuestRevenue CommandGetQuestRevenue
        {
            get { return _CommandGetQuestRevenue; }
            set { _CommandGetQuestRevenue = value; }
        }

        private CommandRefreshCampaignEvents _CommandRefreshCampaignEvents = null;
        /// <summary>
        /// Tag 56 gives key 450, varint 0xC2 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56,IsRequired=false, Name=@"CommandRefreshCampaignEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRefreshCampaignEvents CommandRefreshCampaignEvents
        {
            get { return _CommandRefreshCampaignEvents; }
            set { _CommandRefreshCampaignEvents = value; }
        }

        private CommandClaimDailyReward _CommandClaimDailyReward = null;
        [global::ProtoBuf.ProtoMember(57,IsRequired=false, Name=@"CommandClaimDailyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClaimDailyReward CommandClaimDailyReward
        {
            get { return _CommandClaimDailyReward; }
            set { _CommandClaimDailyReward = value; }
        }

        private CommandRegisterSuperFastAttack _CommandRegisterSuperFastAttack = null;
        /// <summary>
        /// Tag 58 gives key 466, varint 0xD2 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58,IsRequired=false, Name=@"CommandRegisterSuperFastAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRegisterSuperFastAttack CommandRegisterSuperFastAttack
        {
            get { return _CommandRegisterSuperFastAttack; }
            set { _CommandRegisterSuperFastAttack = value; }
        }

        private CommandSetLastVisitedTournamentId _CommandSetLastVisitedTournamentId = null;
        /// <summary>
        /// Tag 60 gives key 482, varint 0xE2 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60,IsRequired=false, Name=@"CommandSetLastVisitedTournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetLastVisitedTournamentId CommandSetLastVisitedTournamentId
        {
            get { return _CommandSetLastVisitedTournamentId; }
            set { _CommandSetLastVisitedTournamentId = value; }
        }

        private CommandSetItemSpotted _CommandSetItemSpotted = null;
        [global::ProtoBuf.ProtoMember(62,IsRequired=false, Name=@"CommandSetItemSpotted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetItemSpotted CommandSetItemSpotted
        {
            get { return _CommandSetItemSpotted; }
            set { _CommandSetItemSpotted = value; }
        }

        private CommandInviteFriendToClub _CommandInviteFriendToClub = null;
        /// <summary>
        /// Tag 63 gives key 506, varint 0xFA 0x03, the last key with 0x03 as its second byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(63,IsRequired=false, Name=@"CommandInviteFriendToClub", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandInviteFriendToClub CommandInviteFriendToClub
        {
            get { return _CommandInviteFriendToClub; }
            set { _CommandInviteFriendToClub = value; }
        }

        private CommandCheckClubFriendsCount _CommandCheckClubFriendsCount = null;
        /// <summary>
        /// Tag 64 gives key 514 = 4 * 128 + 2, varint 0x82 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(64,IsRequired=false, Name=@"CommandCheckClubFriendsCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCheckClubFriendsCount CommandCheckClubFriendsCount
        {
            get { return _CommandCheckClubFriendsCount; }
            set { _CommandCheckClubFriendsCount = value; }
        }

        private CommandCompleteQuestUseFocus _CommandCompleteQuestUseFocus = null;
        [global::ProtoBuf.ProtoMember(65,IsRequired=false, Name=@"CommandCompleteQuestUseFocus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCompleteQuestUseFocus CommandCompleteQuestUseFocus
        {
            get { return _CommandCompleteQuestUseFocus; }
            set { _CommandCompleteQuestUseFocus = value; }
        }

        private CommandRegisterQuestNonStopAttack _CommandRegisterQuestNonStopAttack = null;
        /// <summary>
        /// Tag 66 gives key 530, varint 0x92 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"CommandRegisterQuestNonStopAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRegisterQuestNonStopAttack CommandRegisterQuestNonStopAttack
        {
            get { return _CommandRegisterQuestNonStopAttack; }
            set { _CommandRegisterQuestNonStopAttack = value; }
        }

        private CommandSetColor _CommandSetColor = null;
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"CommandSetColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetColor CommandSetColor
        {
            get { return _CommandSetColor; }
            set { _CommandSetColor = value; }
        }

        private CommandProcessStateVersion _CommandProcessStateVersion = null;
        /// <summary>
        /// Tag 68 gives key 546, varint 0xA2 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"CommandProcessStateVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandProcessStateVersion CommandProcessStateVersion
        {
            get { return _CommandProcessStateVersion; }
            set { _CommandProcessStateVersion = value; }
        }

        private CommandOverrideUserId _CommandOverrideUserId = null;
        /// <summary>
        /// Tag 70 gives key 562, varint 0xB2 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"CommandOverrideUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandOverrideUserId CommandOverrideUserId
        {
            get { return _CommandOverrideUserId; }
            set { _CommandOverrideUserId = value; }
        }

        private CommandResetShowed _CommandResetShowed = null;
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"CommandResetShowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandResetShowed CommandResetShowed
        {
            get { return _CommandResetShowed; }
            set { _CommandResetShowed = value; }
        }

        private CommandMkTowerPassingStarted _CommandMkTowerPassingStarted = null;
        /// <summary>
        /// Tag 72 gives key 578, varint 0xC2 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"CommandMkTowerPassingStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMkTowerPassingStarted CommandMkTowerPassingStarted
        {
            get { return _CommandMkTowerPassingStarted; }
            set { _CommandMkTowerPassingStarted = value; }
        }

        private CommandMkBattleStarted _CommandMkBattleStarted = null;
        /// <summary>
        /// Tag 74 gives key 594, varint 0xD2 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"CommandMkBattleStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMkBattleStarted CommandMkBattleStarted
        {
            get { return _CommandMkBattleStarted; }
            set { _CommandMkBattleStarted = value; }
        }

        private CommandEnteredLeaderboardScreen _CommandEnteredLeaderboardScreen = null;
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"CommandEnteredLeaderboardScreen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandEnteredLeaderboardScreen CommandEnteredLeaderboardScreen
        {
            get { return _CommandEnteredLeaderboardScreen; }
            set { _CommandEnteredLeaderboardScreen = value; }
        }

        private CommandRemoveNotificationToIndex _CommandRemoveNotificationToIndex = null;
        /// <summary>
        /// Tag 78 gives key 626, varint 0xF2 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"CommandRemoveNotificationToIndex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRemoveNotificationToIndex CommandRemoveNotificationToIndex
        {
            get { return _CommandRemoveNotificationToIndex; }
            set { _CommandRemoveNotificationToIndex = value; }
        }

        private CommandPlayerRegistrationDate _CommandPlayerRegistrationDate = null;
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"CommandPlayerRegistrationDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandPlayerRegistrationDate CommandPlayerRegistrationDate
        {
            get { return _CommandPlayerRegistrationDate; }
            set { _CommandPlayerRegistrationDate = value; }
        }

        private CommandCleanPlayerFightStaticTier _CommandCleanPlayerFightStaticTier = null;
        /// <summary>
        /// Tag 80 gives key 642 = 5 * 128 + 2, varint 0x82 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"CommandCleanPlayerFightStaticTier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCleanPlayerFightStaticTier CommandCleanPlayerFightStaticTier
        {
            get { return _CommandCleanPlayerFightStaticTier; }
            set { _CommandCleanPlayerFightStaticTier = value; }
        }

        private CommandMessageEventReceived _CommandMessageEventReceived = null;
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"CommandMessageEventReceived", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMessageEventReceived CommandMessageEventReceived
        {
            get { return _CommandMessageEventReceived; }
            set { _CommandMessageEventReceived = value; }
        }

        private CommandPlayGamesLogin _CommandPlayGamesLogin = null;
        /// <summary>
        /// Tag 82 gives key 658, varint 0x92 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"CommandPlayGamesLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandPlayGamesLogin CommandPlayGamesLogin
        {
            get { return _CommandPlayGamesLogin; }
            set { _CommandPlayGamesLogin = value; }
        }

        private CommandGameCenterLogin _CommandGameCenterLogin = null;
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"CommandGameCenterLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGameCenterLogin CommandGameCenterLogin
        {
            get { return _CommandGameCenterLogin; }
            set { _CommandGameCenterLogin = value; }
        }

        private CommandNewLevelAnimationPassed _CommandNewLevelAnimationPassed = null;
        /// <summary>
        /// Tag 84 gives key 674, varint 0xA2 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = @"CommandNewLevelAnimationPassed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandNewLevelAnimationPassed CommandNewLevelAnimationPassed
        {
            get { return _CommandNewLevelAnimationPassed; }
            set { _CommandNewLevelAnimationPassed = value; }
        }

        private CommandRemoveClubMission _CommandRemoveClubMission = null;
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"CommandRemoveClubMission", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRemoveClubMission CommandRemoveClubMission
        {
            get { return _CommandRemoveClubMission; }
            set { _CommandRemoveClubMission = value; }
        }

        private CommandEquipCard _CommandEquipCard = null;
        /// <summary>
        /// Tag 86 gives key 690, varint 0xB2 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = @"CommandEquipCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandEquipCard CommandEquipCard
        {
            get { return _CommandEquipCard; }
            set { _CommandEquipCard = value; }
        }

        private CommandEquipCardWithoutOwning _CommandEquipCardWithoutOwning = null;
        /// <summary>
        /// Tag 88 gives key 706, varint 0xC2 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name = @"CommandEquipCardWithoutOwning", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandEquipCardWithoutOwning CommandEquipCardWithoutOwning
        {
            get { return _CommandEquipCardWithoutOwning; }
            set { _CommandEquipCardWithoutOwning = value; }
        }

        private CommandGetNewCard _CommandGetNewCard = null;
        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = @"CommandGetNewCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGetNewCard CommandGetNewCard
        {
            get { return _CommandGetNewCard; }
            set { _CommandGetNewCard = value; }
        }

        private CommandGetRewardCards _CommandGetRewardCards = null;
        /// <summary>
        /// Tag 90 gives key 722, varint 0xD2 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"CommandGetRewardCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGetRewardCards CommandGetRewardCards
        {
            get { return _CommandGetRewardCards; }
            set { _CommandGetRewardCards = value; }
        }

        private CommandGetRewardCardsNotification _CommandGetRewardCardsNotification = null;
        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"CommandGetRewardCardsNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGetRewardCardsNotification CommandGetRewardCardsNotification
        {
            get { return _CommandGetRewardCardsNotification; }
            set { _CommandGetRewardCardsNotification = value; }
        }

        private CommandChangeSlotState _CommandChangeSlotState = null;
        /// <summary>
        /// Tag 92 gives key 738, varint 0xE2 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"CommandChangeSlotState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandChangeSlotState CommandChangeSlotState
        {
            get { return _CommandChangeSlotState; }
            set { _CommandChangeSlotState = value; }
        }

        /// <summary>
        /// BuyCardsPackage has no Command prefix, and its contract Name matches, so schema output
        /// uses that name too. Like every payload here it starts null and is written only when set.
        /// </summary>
        private BuyCardsPackage _BuyCardsPackage = null;
        /// <summary>
        /// Tag 93 gives key 746, varint 0xEA 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = @"BuyCardsPackage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuyCardsPackage BuyCardsPackage
        {
            get { return _BuyCardsPackage; }
            set { _BuyCardsPackage = value; }
        }

        private CommandRefreshShopCards _CommandRefreshShopCards = null;
        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = @"CommandRefreshShopCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRefreshShopCards CommandRefreshShopCards
        {
            get { return _CommandRefreshShopCards; }
            set { _CommandRefreshShopCards = value; }
        }

        private CommandRefreshShopCardsSoft _CommandRefreshShopCardsSoft = null;
        /// <summary>
        /// Tag 95 gives key 762, varint 0xFA 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"CommandRefreshShopCardsSoft", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRefreshShopCardsSoft CommandRefreshShopCardsSoft
        {
            get { return _CommandRefreshShopCardsSoft; }
            set { _CommandRefreshShopCardsSoft = value; }
        }

        private CommandRefreshShopCardsForMoney _CommandRefreshShopCardsForMoney = null;
        /// <summary>
        /// Tag 96 gives key 770 = 6 * 128 + 2, varint 0x82 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name = @"CommandRefreshShopCardsForMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandRefreshShopCardsForMoney CommandRefreshShopCardsForMoney
        {
            get { return _CommandRefreshShopCardsForMoney; }
            set { _CommandRefreshShopCardsForMoney = value; }
        }

        private CommandPurchaseShopCard _CommandPurchaseShopCard = null;
        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name = @"CommandPurchaseShopCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandPurchaseShopCard CommandPurchaseShopCard
        {
            get { return _CommandPurchaseShopCard; }
            set { _CommandPurchaseShopCard = value; }
        }

        private CommandSetNewPlayerMetaTutorialStepPassed _CommandSetNewPlayerMetaTutorialStepPassed = null;
        /// <summary>
        /// Tag 98 gives key 786, varint 0x92 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name = @"CommandSetNewPlayerMetaTutorialStepPassed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetNewPlayerMetaTutorialStepPassed CommandSetNewPlayerMetaTutorialStepPassed
        {
            get { return _CommandSetNewPlayerMetaTutorialStepPassed; }
            set { _CommandSetNewPlayerMetaTutorialStepPassed = value; }
        }

        private CommandSetOldPlayerMetaTutorialStepPassed _CommandSetOldPlayerMetaTutorialStepPassed = null;
        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name = @"CommandSetOldPlayerMetaTutorialStepPassed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetOldPlayerMetaTutorialStepPassed CommandSetOldPlayerMetaTutorialStepPassed
        {
            get { return _CommandSetOldPlayerMetaTutorialStepPassed; }
            set { _CommandSetOldPlayerMetaTutorialStepPassed = value; }
        }

        private CommandUnlockLocker _CommandUnlockLocker = null;
        /// <summary>
        /// Tag 100 gives key 802, varint 0xA2 0x06. An empty payload here costs three bytes: 0xA2
        /// 0x06 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"CommandUnlockLocker", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandUnlockLocker CommandUnlockLocker
        {
            get { return _CommandUnlockLocker; }
            set { _CommandUnlockLocker = value; }
        }

        private CommandGiveCompensation _CommandGiveCompensation = null;
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"CommandGiveCompensation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGiveCompensation CommandGiveCompensation
        {
            get { return _CommandGiveCompensation; }
            set { _CommandGiveCompensation = value; }
        }

        private CommandCheckCollectEquip _CommandCheckCollectEquip = null;
        /// <summary>
        /// Tag 102 gives key 818, varint 0xB2 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"CommandCheckCollectEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCheckCollectEquip CommandCheckCollectEquip
        {
            get { return _CommandCheckCollectEquip; }
            set { _CommandCheckCollectEquip = value; }
        }

        private CommandCheckQuestUpgradeEquip _CommandCheckQuestUpgradeEquip = null;
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = @"CommandCheckQuestUpgradeEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCheckQuestUpgradeEquip CommandCheckQuestUpgradeEquip
        {
            get { return _CommandCheckQuestUpgradeEquip; }
            set { _CommandCheckQuestUpgradeEquip = value; }
        }

        private CommandCheckQuestMaxUpgradeEquip _CommandCheckQuestMaxUpgradeEquip = null;
        /// <summary>
        /// Tag 104 gives key 834, varint 0xC2 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = @"CommandCheckQuestMaxUpgradeEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCheckQuestMaxUpgradeEquip CommandCheckQuestMaxUpgradeEquip
        {
            get { return _CommandCheckQuestMaxUpgradeEquip; }
            set { _CommandCheckQuestMaxUpgradeEquip = value; }
        }

        private CommandCheckActivateEquipBonus _CommandCheckActivateEquipBonus = null;
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = @"CommandCheckActivateEquipBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCheckActivateEquipBonus CommandCheckActivateEquipBonus
        {
            get { return _CommandCheckActivateEquipBonus; }
            set { _CommandCheckActivateEquipBonus = value; }
        }

        private CommandGetEnergy _CommandGetEnergy = null;
        /// <summary>
        /// Tag 106 gives key 850, varint 0xD2 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name = @"CommandGetEnergy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGetEnergy CommandGetEnergy
        {
            get { return _CommandGetEnergy; }
            set { _CommandGetEnergy = value; }
        }

        private CommandSetMode _CommandSetMode = null;
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name = @"CommandSetMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetMode CommandSetMode
        {
            get { return _CommandSetMode; }
            set { _CommandSetMode = value; }
        }

        private CommandCardShopIsViseted _CommandCardShopIsViseted = null;
        /// <summary>
        /// Tag 108 gives key 866, varint 0xE2 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name = @"CommandCardShopIsViseted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCardShopIsViseted CommandCardShopIsViseted
        {
            get { return _CommandCardShopIsViseted; }
            set { _CommandCardShopIsViseted = value; }
        }

        private CommandEndTower _CommandEndTower = null;
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name = @"CommandEndTower", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandEndTower CommandEndTower
        {
            get { return _CommandEndTower; }
            set { _CommandEndTower = value; }
        }

        private CommandStartTower _CommandStartTower = null;
        /// <summary>
        /// Tag 110 gives key 882, varint 0xF2 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name = @"CommandStartTower", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandStartTower CommandStartTower
        {
            get { return _CommandStartTower; }
            set { _CommandStartTower = value; }
        }

        private CommandGetTowerStepRevenue _CommandGetTowerStepRevenue = null;
        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name = @"CommandGetTowerStepRevenue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGetTowerStepRevenue CommandGetTowerStepRevenue
        {
            get { return _CommandGetTowerStepRevenue; }
            set { _CommandGetTowerStepRevenue = value; }
        }

        private CommandAgainTowerRoundUse _CommandAgainTowerRoundUse = null;
        /// <summary>
        /// Tag 112 gives key 898 = 7 * 128 + 2, varint 0x82 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name = @"CommandAgainTowerRoundUse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandAgainTowerRoundUse CommandAgainTowerRoundUse
        {
            get { return _CommandAgainTowerRoundUse; }
            set { _CommandAgainTowerRoundUse = value; }
        }

        private CommandHasSpendEnergySet _CommandHasSpendEnergySet = null;
        [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name = @"CommandHasSpendEnergySet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandHasSpendEnergySet CommandHasSpendEnergySet
        {
            get { return _CommandHasSpendEnergySet; }
            set { _CommandHasSpendEnergySet = value; }
        }

        private CommandMkTowerWatchAd _CommandMkTowerWatchAd = null;
        /// <summary>
        /// Tag 114 gives key 914, varint 0x92 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name = @"CommandMkTowerWatchAd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMkTowerWatchAd CommandMkTowerWatchAd
        {
            get { return _CommandMkTowerWatchAd; }
            set { _CommandMkTowerWatchAd = value; }
        }

        private CommandMkTowerUnlockAllModes _CommandMkTowerUnlockAllModes = null;
        [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name = @"CommandMkTowerUnlockAllModes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMkTowerUnlockAllModes CommandMkTowerUnlockAllModes
        {
            get { return _CommandMkTowerUnlockAllModes; }
            set { _CommandMkTowerUnlockAllModes = value; }
        }

        private CommandSetCardAsNotNew _CommandSetCardAsNotNew = null;
        /// <summary>
        /// Tag 116 gives key 930, varint 0xA2 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name = @"CommandSetCardAsNotNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetCardAsNotNew CommandSetCardAsNotNew
        {
            get { return _CommandSetCardAsNotNew; }
            set { _CommandSetCardAsNotNew = value; }
        }

        private CommandSetMessageEventUnreceived _CommandSetMessageEventUnreceived = null;
        /// <summary>
        /// Tag 117 is the highest tag declared here. Its key is 938, varint 0xAA 0x07, and every
        /// tag up to 2047 still needs only two key bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name = @"CommandSetMessageEventUnreceived", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandSetMessageEventUnreceived CommandSetMessageEventUnreceived
        {
            get { return _CommandSetMessageEventUnreceived; }
            // The setter, like all the others, stores whatever it is given, null included;
            // assigning null removes the payload from the next serialization.
            set { _CommandSetMessageEventUnreceived = value; }
        }
        /// <summary>
        /// Explicit implementation of the protobuf-net extension hook. Reading appends fields with
        /// undeclared tags to the buffer it returns, and writing appends them back out, so such
        /// fields survive a read-then-write round trip. With createIfMissing true the shared helper
        /// creates the buffer once and stores it in extensionObject through the ref parameter. With
        /// false and no buffer yet, the result is null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
