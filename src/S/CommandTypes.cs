/*
 * Declares the protobuf-net message contracts for commands, one class per command. Each class is a
 * flat set of optional fields keyed by ProtoMember tag, and many carry no fields at all, so the
 * message type alone tells a receiver what to do. Every class follows one pattern: a parameterless
 * constructor, fields initialised to their DefaultValue so absent fields decode to that value, and
 * an extension object that keeps unknown fields across a read and re-write. Several reuse types
 * from the other contracts, such as EloRatingGameResult, CampaignTier, BattleActionType and
 * SlotState.
 */
namespace S
{
	/// <summary>
	/// Carries an energy amount as tag 1. An Amount of 5 goes out as 08 05. An Amount of 0 equals
	/// the default and is dropped, so a receiver cannot tell a zero amount from a missing one.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandEnergySpend")]
	public class CommandEnergySpend : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandEnergySpend() {}

		private int _Amount = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Amount
		{
			get { return _Amount; }
			set { _Amount = value; }
		}

		/// <summary>
		/// Same explicit IExtensible hook as in every command: protobuf-net uses it to reach
		/// extensionObject, creating the store only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no ProtoMember, so its body serializes to zero bytes. Any fields present in
	/// received data still end up in extensionObject and are written back.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandEnergyBuyFull")]
	public class CommandEnergyBuyFull : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandEnergyBuyFull() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Field-less like CommandEnergyBuyFull. Two such commands produce identical, empty bytes, so
	/// whatever carries them must record which type was sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandGetEnergy")]
	public class CommandGetEnergy : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandGetEnergy() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Only true changes the payload, to 08 01. False matches the default, yields an empty body,
	/// and reads back as false.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandHasSpendEnergySet")]
	public class CommandHasSpendEnergySet : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandHasSpendEnergySet() {}

		private bool _HasSpentEnergy = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"HasSpentEnergy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool HasSpentEnergy
		{
			get { return _HasSpentEnergy; }
			set { _HasSpentEnergy = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Takes no parameters. After deserialization, two instances can differ only in
	/// extensionObject, and only when the input held unknown fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMkTowerWatchAd")]
	public class CommandMkTowerWatchAd : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMkTowerWatchAd() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Another command with an empty body, so the request is expressed entirely by the type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandTournamentTryUpdate")]
	public class CommandTournamentTryUpdate : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandTournamentTryUpdate() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs an opponent id with an EloRatingGameResult. Win is both the initializer and the
	/// DefaultValue, so a Win result is never written. OpponentUid 7 with Win is just 08 07, and
	/// the receiver restores Win from the missing tag 2. Draw would append 10 02.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandTournamentProcessResults")]
	public class CommandTournamentProcessResults : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandTournamentProcessResults() {}

		/// <summary>
		/// A varint int id. 0 is the default and is omitted, so an id of 0 and no id at all look
		/// the same on the wire.
		/// </summary>
		private int _OpponentUid = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OpponentUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int OpponentUid
		{
			get { return _OpponentUid; }
			set { _OpponentUid = value; }
		}

		private EloRatingGameResult _Result = EloRatingGameResult.Win;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EloRatingGameResult.Win)]
		public EloRatingGameResult Result
		{
			get { return _Result; }
			set { _Result = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no fields. Protobuf messages identify fields by tag, not name, so renaming this
	/// class or its contract Name does not change the bytes it produces.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommanPvpUpdateTournament")]
	public class CommanPvpUpdateTournament : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommanPvpUpdateTournament() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps a PvpState as length-delimited tag 1. While State is null nothing is written, and a
	/// body without tag 1 deserializes with State null, so handlers must check for it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetPvpState")]
	public class CommandSetPvpState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetPvpState() {}

		private PvpState _State = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PvpState State
		{
			get { return _State; }
			set { _State = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds one string on tag 1, written as key 0A, a length prefix, then UTF-8 bytes. A
	/// ten-character ASCII id therefore takes 12 bytes. A null FacebookId is skipped on write and
	/// reads back as the initializer value, not null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetFacebookOpponentId")]
	public class CommandSetFacebookOpponentId : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetFacebookOpponentId() {}

		private string _FacebookId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FacebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string FacebookId
		{
			get { return _FacebookId; }
			set { _FacebookId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// TournamentId is a free-form string. Nothing in this class checks it against any list of
	/// tournaments.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetLastVisitedTournamentId")]
	public class CommandSetLastVisitedTournamentId : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetLastVisitedTournamentId() {}

		private string _TournamentId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string TournamentId
		{
			get { return _TournamentId; }
			set { _TournamentId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Identifies a step by tier and number. Tutorial (0) and step 0 are both defaults, so
	/// resetting Tutorial step 0 sends an empty body, while MoscowTower step 3 sends 08 05 10 03.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandResetCampaignStep")]
	public class CommandResetCampaignStep : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandResetCampaignStep() {}

		private CampaignTier _Tier = CampaignTier.Tutorial;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(CampaignTier.Tutorial)]
		public CampaignTier Tier
		{
			get { return _Tier; }
			set { _Tier = value; }
		}

		/// <summary>
		/// No bounds are kept on Step. A negative step is legal on the wire but costs ten bytes
		/// under TwosComplement.
		/// </summary>
		private int _Step = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Step
		{
			get { return _Step; }
			set { _Step = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries CurrentLevel as a string on tag 1. No CampaignEventType value is part of this
	/// message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetEventTypePlayed")]
	public class CommandSetEventTypePlayed : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetEventTypePlayed() {}

		private string _CurrentLevel = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CurrentLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string CurrentLevel
		{
			get { return _CurrentLevel; }
			set { _CurrentLevel = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has the same shape as CommandSetMessageEventUnreceived, one MessageEventId string on tag 1.
	/// For the same id both bodies are byte-identical, and only the message type tells them apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMessageEventReceived")]
	public class CommandMessageEventReceived : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMessageEventReceived() {}

		private string _MessageEventId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MessageEventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string MessageEventId
		{
			get { return _MessageEventId; }
			set { _MessageEventId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Field layout mirrors CommandMessageEventReceived exactly. Changing one class's tag or type
	/// without the other would make their payloads diverge.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetMessageEventUnreceived")]
	public class CommandSetMessageEventUnreceived : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetMessageEventUnreceived() {}

		private string _MessageEventId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MessageEventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string MessageEventId
		{
			get { return _MessageEventId; }
			set { _MessageEventId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty command whose body is zero bytes. Sending it twice carries no extra information beyond
	/// the repetition.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandNewLevelAnimationPassed")]
	public class CommandNewLevelAnimationPassed : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandNewLevelAnimationPassed() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Another parameterless command. Every instance serializes to the same empty body.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCardShopIsViseted")]
	public class CommandCardShopIsViseted : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCardShopIsViseted() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// LevelId is a plain string on tag 1. The class does not check it against any set of known
	/// level ids.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandClearOldLevelId")]
	public class CommandClearOldLevelId : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandClearOldLevelId() {}

		private string _LevelId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LevelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string LevelId
		{
			get { return _LevelId; }
			set { _LevelId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no selector, so the message itself names no particular event.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandReplacePveEvent")]
	public class CommandReplacePveEvent : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandReplacePveEvent() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Parameterless as well. Any scope for the refresh has to come from state held outside the
	/// message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRefreshCampaignEvents")]
	public class CommandRefreshCampaignEvents : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRefreshCampaignEvents() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// QuestId on tag 1 is the only payload. A null id is not written and reads back as the field's
	/// initializer value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCompleteQuest")]
	public class CommandCompleteQuest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCompleteQuest() {}

		private string _QuestId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"QuestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string QuestId
		{
			get { return _QuestId; }
			set { _QuestId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs a quest id with a signed Delta. Delta 0 is omitted, so a zero change sends only the
	/// id. Delta -1 goes out as 10 followed by ten bytes (FF ×9, 01), because TwosComplement
	/// sign-extends negatives rather than zigzag-encoding them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandIncreaseQuestCompletedNumber")]
	public class CommandIncreaseQuestCompletedNumber : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandIncreaseQuestCompletedNumber() {}

		private string _QuestId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"QuestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string QuestId
		{
			get { return _QuestId; }
			set { _QuestId = value; }
		}

		private int _Delta = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Delta
		{
			get { return _Delta; }
			set { _Delta = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same single QuestId layout as CommandCompleteQuest and CommandGetQuestRevenue. Only the
	/// message type distinguishes these requests.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandDeleteQuest")]
	public class CommandDeleteQuest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandDeleteQuest() {}

		private string _QuestId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"QuestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string QuestId
		{
			get { return _QuestId; }
			set { _QuestId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries a level id, a BattleActionType and an IsFirst flag on tags 1 to 3. BattleActionType
	/// declares only Null, which is the default, so tag 2 is written only when a cast integer other
	/// than 0 is assigned. IsFirst true adds 18 01.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandQuestRegisterBattleAction")]
	public class CommandQuestRegisterBattleAction : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandQuestRegisterBattleAction() {}

		private string _LevelId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LevelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string LevelId
		{
			get { return _LevelId; }
			set { _LevelId = value; }
		}

		private BattleActionType _Action = BattleActionType.Null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(BattleActionType.Null)]
		public BattleActionType Action
		{
			get { return _Action; }
			set { _Action = value; }
		}

		private bool _IsFirst = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsFirst", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool IsFirst
		{
			get { return _IsFirst; }
			set { _IsFirst = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One QuestId string on tag 1, laid out exactly like CommandDeleteQuest's payload.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandGetQuestRevenue")]
	public class CommandGetQuestRevenue : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandGetQuestRevenue() {}

		private string _QuestId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"QuestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string QuestId
		{
			get { return _QuestId; }
			set { _QuestId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no fields, so the body names no quest. The command's scope is whatever the receiver
	/// applies to it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRerollQuests")]
	public class CommandRerollQuests : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRerollQuests() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Sends a level id and a block count. CountOfBlocks 3 adds 10 03 after the LevelId record, and
	/// a count of 0 is dropped as the default.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRegisterBlock")]
	public class CommandRegisterBlock : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRegisterBlock() {}

		private string _LevelId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LevelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string LevelId
		{
			get { return _LevelId; }
			set { _LevelId = value; }
		}

		/// <summary>
		/// A plain int with no range kept here. A negative count would be encoded in ten bytes.
		/// </summary>
		private int _CountOfBlocks = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CountOfBlocks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CountOfBlocks
		{
			get { return _CountOfBlocks; }
			set { _CountOfBlocks = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty body. Like every other parameterless command here, it relies on the message type
	/// alone.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRegisterQuestNonStopAttack")]
	public class CommandRegisterQuestNonStopAttack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRegisterQuestNonStopAttack() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no friend identifier, so the message names no particular friend.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandInviteFriendToClub")]
	public class CommandInviteFriendToClub : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandInviteFriendToClub() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// FriendCount 200 serializes to 08 C8 01. A count of 0 equals the default and sends an empty
	/// body that reads back as 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCheckClubFriendsCount")]
	public class CommandCheckClubFriendsCount : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCheckClubFriendsCount() {}

		private int _FriendCount = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FriendCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FriendCount
		{
			get { return _FriendCount; }
			set { _FriendCount = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Strings cannot be packed, so each id becomes its own tag-1 record. Two ids produce two
	/// 0A-prefixed entries in list order, and an empty list writes nothing. The list is readonly
	/// and exposed only by a getter, so callers fill it in place.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCheckCollectEquip")]
	public class CommandCheckCollectEquip : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCheckCollectEquip() {}

		private readonly global::System.Collections.Generic.List<string> _CardsId = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name=@"CardsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> CardsId
		{
			get { return _CardsId; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// No fields, so the body names no piece of equipment.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCheckQuestUpgradeEquip")]
	public class CommandCheckQuestUpgradeEquip : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCheckQuestUpgradeEquip() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Body is zero bytes, as with CommandCheckQuestUpgradeEquip; the two differ only by type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCheckQuestMaxUpgradeEquip")]
	public class CommandCheckQuestMaxUpgradeEquip : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCheckQuestMaxUpgradeEquip() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Another field-less command, with no bonus or item named in the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCheckActivateEquipBonus")]
	public class CommandCheckActivateEquipBonus : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCheckActivateEquipBonus() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Nests a SlotState inside length-delimited tag 1. A SlotState at its defaults encodes to zero
	/// bytes but is still sent as 0A 00, because the wrapper is non-null. The receiver then gets a
	/// non-null SlotState with Head and false. A null SlotState sends nothing and reads back as
	/// null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandChangeSlotState")]
	public class CommandChangeSlotState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandChangeSlotState() {}

		private SlotState _SlotState = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SlotState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SlotState SlotState
		{
			get { return _SlotState; }
			set { _SlotState = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Id on tag 1 names the card. The class itself imposes no format on it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetCardAsNotNew")]
	public class CommandSetCardAsNotNew : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetCardAsNotNew() {}

		private string _Id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Parameterless command. Any tower or mode selection it depends on is not part of the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandStartTower")]
	public class CommandStartTower : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandStartTower() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty body like CommandStartTower. The two commands differ only in type, and nothing here
	/// enforces that one precedes the other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandEndTower")]
	public class CommandEndTower : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandEndTower() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no battle details, so its bytes are empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMkBattleStarted")]
	public class CommandMkBattleStarted : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMkBattleStarted() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// StepId is a string on tag 1, unlike CommandResetCampaignStep, which identifies a step by
	/// tier and int.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandGetTowerStepRevenue")]
	public class CommandGetTowerStepRevenue : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandGetTowerStepRevenue() {}

		private string _StepId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StepId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string StepId
		{
			get { return _StepId; }
			set { _StepId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no fields. Repeated sends are identical on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandAgainTowerRoundUse")]
	public class CommandAgainTowerRoundUse : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandAgainTowerRoundUse() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Normal is the DefaultValue, so choosing Normal sends an empty body, indistinguishable from a
	/// mode that was never set. The receiver still reads Normal from the initializer.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetMode")]
	public class CommandSetMode : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetMode() {}

		private MkTowerMode _Mode = MkTowerMode.Normal;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(MkTowerMode.Normal)]
		public MkTowerMode Mode
		{
			get { return _Mode; }
			set { _Mode = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no list of modes, so the message does not say which modes are meant.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMkTowerUnlockAllModes")]
	public class CommandMkTowerUnlockAllModes : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMkTowerUnlockAllModes() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty body that records only the fact of the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandEnteredLeaderboardScreen")]
	public class CommandEnteredLeaderboardScreen : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandEnteredLeaderboardScreen() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Groups a name, a country and a flag on tags 1 to 3, each optional. SetHomeCountry true adds
	/// 18 01, and false is omitted. Fields left unset read back as their initializers, so a
	/// receiver cannot tell an unset name from one equal to the default.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRegistration")]
	public class CommandRegistration : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRegistration() {}

		private string _Name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		private string _Country = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Country", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Country
		{
			get { return _Country; }
			set { _Country = value; }
		}

		private bool _SetHomeCountry = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SetHomeCountry", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool SetHomeCountry
		{
			get { return _SetHomeCountry; }
			set { _SetHomeCountry = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// NewId 300 serializes to 08 AC 02. 0 is the default and is not written, so an override to 0
	/// looks like no id on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandOverrideUserId")]
	public class CommandOverrideUserId : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandOverrideUserId() {}

		private int _NewId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"NewId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int NewId
		{
			get { return _NewId; }
			set { _NewId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// ItemId is the only payload. The class does not validate it against any catalogue.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetItemSpotted")]
	public class CommandSetItemSpotted : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetItemSpotted() {}

		private string _ItemId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same one-string layout as CommandSetItemSpotted, with MenuId on tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetMenuVisited")]
	public class CommandSetMenuVisited : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetMenuVisited() {}

		private string _MenuId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MenuId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string MenuId
		{
			get { return _MenuId; }
			set { _MenuId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries an id string on tag 1. CommandPlayGamesLogin and CommandGameCenterLogin share this
	/// exact layout, so only the message type distinguishes which id kind arrived.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandFacebookLogin")]
	public class CommandFacebookLogin : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandFacebookLogin() {}

		private string _FacebookId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FacebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string FacebookId
		{
			get { return _FacebookId; }
			set { _FacebookId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// PlayGamesId uses tag 1 with the same length-delimited string encoding as the other login
	/// commands.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandPlayGamesLogin")]
	public class CommandPlayGamesLogin : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandPlayGamesLogin() {}

		private string _PlayGamesId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayGamesId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string PlayGamesId
		{
			get { return _PlayGamesId; }
			set { _PlayGamesId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// GameCenterId on tag 1 completes the trio of login commands with identical field layout.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandGameCenterLogin")]
	public class CommandGameCenterLogin : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandGameCenterLogin() {}

		private string _GameCenterId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GameCenterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string GameCenterId
		{
			get { return _GameCenterId; }
			set { _GameCenterId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// IsSequenceActive true sends 08 01. False is the default, so switching the sequence off sends
	/// an empty body that decodes back to false.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetTierUnlockSequence")]
	public class CommandSetTierUnlockSequence : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetTierUnlockSequence() {}

		private bool _IsSequenceActive = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"IsSequenceActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool IsSequenceActive
		{
			get { return _IsSequenceActive; }
			set { _IsSequenceActive = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Flag is a plain int, not an enum, so any number passes. The class gives the values no
	/// meaning.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetStatisticFlag")]
	public class CommandSetStatisticFlag : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetStatisticFlag() {}

		private int _Flag = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Flag
		{
			get { return _Flag; }
			set { _Flag = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// No tier is named in the message, so its body is empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCleanPlayerFightStaticTier")]
	public class CommandCleanPlayerFightStaticTier : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCleanPlayerFightStaticTier() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Parameterless; the body is zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandResetShowed")]
	public class CommandResetShowed : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandResetShowed() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no version number. Any version it refers to must be known to the receiver already.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandProcessStateVersion")]
	public class CommandProcessStateVersion : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandProcessStateVersion() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no date field, despite the date being the subject of the command.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandPlayerRegistrationDate")]
	public class CommandPlayerRegistrationDate : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandPlayerRegistrationDate() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no field for the chosen gender, so the message carries no value to set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetGender")]
	public class CommandSetGender : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetGender() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no colour value either. Like CommandSetGender, its body is empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetColor")]
	public class CommandSetColor : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetColor() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// StyleId on tag 1 is the only payload, left unchecked by the class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetStyle")]
	public class CommandSetStyle : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetStyle() {}

		private string _StyleId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StyleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string StyleId
		{
			get { return _StyleId; }
			set { _StyleId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// PropertyId names what to buy. No price or currency is part of the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandBuyProperty")]
	public class CommandBuyProperty : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandBuyProperty() {}

		private string _PropertyId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PropertyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string PropertyId
		{
			get { return _PropertyId; }
			set { _PropertyId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A purchase request carrying one IdPackage string on tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyCardsPackage")]
	public class BuyCardsPackage : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public BuyCardsPackage() {}

		private string _IdPackage = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"IdPackage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string IdPackage
		{
			get { return _IdPackage; }
			set { _IdPackage = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// No compensation contents travel with this message. Compare WipeInfo, which holds explicit
	/// CardState lists.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandGiveCompensation")]
	public class CommandGiveCompensation : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandGiveCompensation() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// LockerId on tag 1 names one locker. CommandUnlockAll carries no id at all.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandUnlockLocker")]
	public class CommandUnlockLocker : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandUnlockLocker() {}

		private string _LockerId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LockerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string LockerId
		{
			get { return _LockerId; }
			set { _LockerId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Field-less, so nothing restricts its scope within the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandUnlockAll")]
	public class CommandUnlockAll : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandUnlockAll() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Index is not range-checked here. Index 0 equals the default and is omitted, but the receiver
	/// restores 0 from the initializer, so a request for the first entry still arrives correctly. A
	/// negative index would cost ten bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRemoveNotificationToIndex")]
	public class CommandRemoveNotificationToIndex : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRemoveNotificationToIndex() {}

		private int _Index = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no action identifier, so the body is empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetActionActive")]
	public class CommandSetActionActive : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetActionActive() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandActionLearned")]
	public class CommandActionLearned : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandActionLearned() {}

		/// <summary>
		/// Defaults to the zero value of TutorialActionFlags, whichever member that is. That zero
		/// value is never written and is restored from the initializer when absent.
		/// </summary>
		private TutorialActionFlags _Flag = default(TutorialActionFlags);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(TutorialActionFlags))]
		public TutorialActionFlags Flag
		{
			get { return _Flag; }
			set { _Flag = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandTutorInfoPassed")]
	public class CommandTutorInfoPassed : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandTutorInfoPassed() {}

		/// <summary>
		/// FacebookLogin is both initializer and DefaultValue. Reporting it sends an empty body,
		/// and the receiver recovers it only because the two agree. If either is changed alone, an
		/// absent field would decode to a different flag.
		/// </summary>
		private TutorialFlags _Flag = TutorialFlags.FacebookLogin;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(TutorialFlags.FacebookLogin)]
		public TutorialFlags Flag
		{
			get { return _Flag; }
			set { _Flag = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetNewPlayerMetaTutorialStepPassed")]
	public class CommandSetNewPlayerMetaTutorialStepPassed : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetNewPlayerMetaTutorialStepPassed() {}

		/// <summary>
		/// LoosenInLevel is the default, so passing that step sends an empty body and relies on the
		/// initializer matching the DefaultValue, as in CommandTutorInfoPassed.
		/// </summary>
		private MetaTutorialNewPlayersFlags _Flag = MetaTutorialNewPlayersFlags.LoosenInLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(MetaTutorialNewPlayersFlags.LoosenInLevel)]
		public MetaTutorialNewPlayersFlags Flag
		{
			get { return _Flag; }
			set { _Flag = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetOldPlayerMetaTutorialStepPassed")]
	public class CommandSetOldPlayerMetaTutorialStepPassed : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandSetOldPlayerMetaTutorialStepPassed() {}

		/// <summary>
		/// Takes a plain int Flag rather than an enum, unlike
		/// CommandSetNewPlayerMetaTutorialStepPassed. Any integer is accepted, and 0 is omitted.
		/// </summary>
		private int _Flag = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Flag
		{
			get { return _Flag; }
			set { _Flag = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// No mission id travels with this command, so the body is zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandClubStartMission")]
	public class CommandClubStartMission : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandClubStartMission() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Parameterless. The amount or kind of revenue is not part of the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandClubGiveRevenue")]
	public class CommandClubGiveRevenue : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandClubGiveRevenue() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// MissionId is the one string payload on tag 1. It is the only club command here that names a
	/// mission.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandClubCompleteMission")]
	public class CommandClubCompleteMission : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandClubCompleteMission() {}

		private string _MissionId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MissionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string MissionId
		{
			get { return _MissionId; }
			set { _MissionId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty body. The set of missions to update is not carried in the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandClubUpdateAvailableMissions")]
	public class CommandClubUpdateAvailableMissions : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandClubUpdateAvailableMissions() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no friend list, so the body is zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandClubRemoveMissionsWithFriends")]
	public class CommandClubRemoveMissionsWithFriends : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandClubRemoveMissionsWithFriends() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no mission id field, so the message does not say which mission is meant.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRemoveClubMission")]
	public class CommandRemoveClubMission : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRemoveClubMission() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Field-less claim request. Repeated sends produce identical bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandClaimDailyReward")]
	public class CommandClaimDailyReward : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandClaimDailyReward() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty like CommandClaimDailyReward. The two are told apart only by message type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandDebugDailyReward")]
	public class CommandDebugDailyReward : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandDebugDailyReward() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
