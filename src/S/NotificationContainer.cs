/*
 * Carries notifications as one protobuf-net message in which each kind is an optional nested
 * message under its own field number. A sender fills whichever properties apply and leaves the
 * rest null, and null properties write nothing to the wire, so only the filled ones cost bytes. A
 * reader gets back a container where the notifications that were present are set and all others
 * are null, so it has to test each property. Fields the class does not declare are kept through
 * the IExtensible member, so they survive a read-then-write round trip.
 */
using System;
using S;
using System.ComponentModel;
using ProtoBuf;

namespace S
{
    /// <summary>
    /// The wire format depends on the field numbers in the ProtoMember attributes, not on property
    /// names. A property can be renamed without breaking stored data, but changing or reusing a
    /// number does break it. The numbers taken here are 3 to 11, 13, 14 and 17 to 20.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationContainer")]
    public class NotificationContainer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that match no ProtoMember here. It stays null until
        /// protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// protobuf-net needs this parameterless constructor to create the instance before it fills
        /// in properties during deserialization.
        /// </summary>
        public NotificationContainer() {}

    #region Notifications

        /// <summary>
        /// Like every notification field here, it starts null. Because of DefaultValue(null) and
        /// IsRequired = false, a null value is skipped on write and reads back as null.
        /// </summary>
        private CommandMoveUnlockNotification _CommandMoveUnlockNotification = null;
        /// <summary>
        /// Tag 3 holding a nested message gives the one-byte key (3 &lt;&lt; 3) | 2 = 26; every tag
        /// up to 15 fits in one key byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CommandMoveUnlockNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMoveUnlockNotification CommandMoveUnlockNotification
        {
            get { return _CommandMoveUnlockNotification; }
            // Setting the property replaces any earlier notification of this kind, so the
            // container holds at most one of each type. Nothing here limits how many different
            // kinds are set at once.
            set { _CommandMoveUnlockNotification = value; }
        }

        private CommandQuestNotification _CommandQuestNotification = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"CommandQuestNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandQuestNotification CommandQuestNotification
        {
            get { return _CommandQuestNotification; }
            set { _CommandQuestNotification = value; }
        }
            
        /// <summary>
        /// The property and the Name in the attribute share the spelling CommanOpenNewStyle. The
        /// wire uses tag 5, so that spelling affects names only, not the bytes written.
        /// </summary>
        private CommanOpenNewStyle _CommanOpenNewStyle = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"CommanOpenNewStyle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommanOpenNewStyle CommanOpenNewStyle
        {
            get { return _CommanOpenNewStyle; }
            set { _CommanOpenNewStyle = value; }
        }

        private CommandPvpPrizeNotification _CommandPvpPrizeNotification = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"CommandPvpPrizeNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandPvpPrizeNotification CommandPvpPrizeNotification
        {
            get { return _CommandPvpPrizeNotification; }
            set { _CommandPvpPrizeNotification = value; }
        }

        private CommandPvpNewTournamentNotification _CommandPvpNewTournamentNotification = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"CommandPvpNewTournamentNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandPvpNewTournamentNotification CommandPvpNewTournamentNotification
        {
            get { return _CommandPvpNewTournamentNotification; }
            set { _CommandPvpNewTournamentNotification = value; }
        }

        private CommandStyleLevelUpNotification _CommandStyleLevelUpNotification = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"CommandStyleLevelUpNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandStyleLevelUpNotification CommandStyleLevelUpNotification
        {
            get { return _CommandStyleLevelUpNotification; }
            set { _CommandStyleLevelUpNotification = value; }
        }

        private CommandClubMissionCompletedNotification _CommandClubMissionCompletedNotification = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"CommandClubMissionCompletedNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClubMissionCompletedNotification CommandClubMissionCompletedNotification
        {
            get { return _CommandClubMissionCompletedNotification; }
            set { _CommandClubMissionCompletedNotification = value; }
        }

        private CommandMenuUnlockNotification _CommandMenuUnlockNotification = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"CommandMenuUnlockNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMenuUnlockNotification CommandMenuUnlockNotification
        {
            get { return _CommandMenuUnlockNotification; }
            set { _CommandMenuUnlockNotification = value; }
        }

        /// <summary>
        /// This member has no Notification suffix but is stored and written the same way as the
        /// others, under tag 11.
        /// </summary>
        private CommandClubGiveRevenue _CommandClubGiveRevenue = null;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"CommandClubGiveRevenue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandClubGiveRevenue CommandClubGiveRevenue
        {
            get { return _CommandClubGiveRevenue; }
            set { _CommandClubGiveRevenue = value; }
        }

        private CommandMkTowerNotification _CommandMkTowerNotification = null;
        /// <summary>
        /// Tag 13 follows 11 directly and 12 is not assigned in this class, so a stream that
        /// carries field 12 lands in the extension object instead of a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"CommandMkTowerNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMkTowerNotification CommandMkTowerNotification
        {
            get { return _CommandMkTowerNotification; }
            set { _CommandMkTowerNotification = value; }
        }

        private CommandMessageBoxNotification _CommandMessageBoxNotification = null;
        [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name="CommandMessageBoxNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMessageBoxNotification CommandMessageBoxNotification
        {
            get { return _CommandMessageBoxNotification; }
            set { _CommandMessageBoxNotification = value; }
        }

        private CommandMessageBoxEventNotification _CommandMessageBoxEventNotification = null;
        /// <summary>
        /// Tag 17 needs a two-byte key: (17 &lt;&lt; 3) | 2 = 138, which is above 127. This tag and
        /// tags 18 to 20 therefore each cost one byte more than tags 3 to 14. Tags 15 and 16 are
        /// not assigned here, so data under them goes to the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"CommandMessageBoxEventNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMessageBoxEventNotification CommandMessageBoxEventNotification
        {
            get { return _CommandMessageBoxEventNotification; }
            set { _CommandMessageBoxEventNotification = value; }
        }

        private CommandMoneyReceiveNotification _CommandMoneyReceiveNotification = null;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"CommandMoneyReceiveNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandMoneyReceiveNotification CommandMoneyReceiveNotification
        {
            get { return _CommandMoneyReceiveNotification; }
            set { _CommandMoneyReceiveNotification = value; }
        }
            
        private CommandGetRewardCardsNotification _CommandGetRewardCardsNotification = null;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"CommandGetRewardCardsNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandGetRewardCardsNotification CommandGetRewardCardsNotification
        {
            get { return _CommandGetRewardCardsNotification; }
            set { _CommandGetRewardCardsNotification = value; }
        }

        private CommandCoachQuestionNotification _CommandCoachQuestionNotification = null;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"CommandCoachQuestionNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandCoachQuestionNotification CommandCoachQuestionNotification
        {
            get { return _CommandCoachQuestionNotification; }
            set { _CommandCoachQuestionNotification = value; }
        }
            
    #endregion

        #region Implementation of ProtoBuf.IExtensible
            /// <summary>
            /// protobuf-net calls this to get the store for unknown fields. With createIfMissing
            /// false and nothing stored yet, it returns null. With true, it creates the store in
            /// extensionObject and returns it.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
