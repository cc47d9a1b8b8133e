/*
 * Holds quest enums and two quest messages. QuestClass groups quests and QuestType lists 33 quest
 * kinds numbered 0 to 32. QuestState records per-quest values keyed by a string Id. QuestLogicData
 * keeps a last game result and a last battle action, typed by the EloRatingGameResult and
 * BattleActionType enums. Each class property is a field-backed get/set whose initial value equals
 * its DefaultValue, so default values are not written and absent fields decode as those same
 * values.
 */
namespace S
{
	/// <summary>
	/// Tutorial is 0, so a QuestClass field that is never set, or is missing from the bytes, reads
	/// as Tutorial.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"QuestClass")]
	public enum QuestClass
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Tutorial", Value=0)]
		Tutorial = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"CountableQuest", Value=1)]
		CountableQuest = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Hidden", Value=2)]
		Hidden = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"PutOrchestrator", Value=3)]
		PutOrchestrator = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"Achievements", Value=4)]
		Achievements = 4
	}

	/// <summary>
	/// Values run without gaps from 0 to 32, and StartTrainingStyle, being 0, is what any unset
	/// field holds. Each member needs its own integer: reusing one would make stored data decode as
	/// a different quest kind.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"QuestType")]
	public enum QuestType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"StartTrainingStyle", Value=0)]
		StartTrainingStyle = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"UseAllStyles", Value=1)]
		UseAllStyles = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Doctor_CompleteWorkNTimes", Value=2)]
		Doctor_CompleteWorkNTimes = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"TakePartTournament", Value=3)]
		TakePartTournament = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"MakeNSuperQuickAttack", Value=4)]
		MakeNSuperQuickAttack = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"CollectSetEquip", Value=5)]
		CollectSetEquip = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"CompletedNEventWithNamePart", Value=6)]
		CompletedNEventWithNamePart = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"CompleteCityNTimes", Value=7)]
		CompleteCityNTimes = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"UsePunchNTimes", Value=8)]
		UsePunchNTimes = 8,
		[global::ProtoBuf.ProtoEnum(Name=@"Block_FirstHitOk", Value=9)]
		Block_FirstHitOk = 9,
		[global::ProtoBuf.ProtoEnum(Name=@"WinNPvpBattles", Value=10)]
		WinNPvpBattles = 10,
		[global::ProtoBuf.ProtoEnum(Name=@"FacebookPvpFriendWinNTimes", Value=11)]
		FacebookPvpFriendWinNTimes = 11,
		[global::ProtoBuf.ProtoEnum(Name=@"FacebookPvpFriendWinNTimesStraight", Value=12)]
		FacebookPvpFriendWinNTimesStraight = 12,
		[global::ProtoBuf.ProtoEnum(Name=@"PvpWinWithoutTimeMista", Value=13)]
		PvpWinWithoutTimeMista = 13,
		[global::ProtoBuf.ProtoEnum(Name=@"PvpWinWithoutPoints", Value=14)]
		PvpWinWithoutPoints = 14,
		[global::ProtoBuf.ProtoEnum(Name=@"BlockAndWin", Value=15)]
		BlockAndWin = 15,
		[global::ProtoBuf.ProtoEnum(Name=@"FiveWinInRows", Value=16)]
		FiveWinInRows = 16,
		[global::ProtoBuf.ProtoEnum(Name=@"WinTournamentBattle", Value=17)]
		WinTournamentBattle = 17,
		[global::ProtoBuf.ProtoEnum(Name=@"WinNBattlesWithStyle", Value=18)]
		WinNBattlesWithStyle = 18,
		[global::ProtoBuf.ProtoEnum(Name=@"WinNFirstPeriodBattles", Value=19)]
		WinNFirstPeriodBattles = 19,
		[global::ProtoBuf.ProtoEnum(Name=@"WinNSmelterBattles", Value=20)]
		WinNSmelterBattles = 20,
		[global::ProtoBuf.ProtoEnum(Name=@"WinWithNHits", Value=21)]
		WinWithNHits = 21,
		[global::ProtoBuf.ProtoEnum(Name=@"CompleteNContracts", Value=22)]
		CompleteNContracts = 22,
		[global::ProtoBuf.ProtoEnum(Name=@"DoNHits", Value=23)]
		DoNHits = 23,
		[global::ProtoBuf.ProtoEnum(Name=@"DoNPointBlocks", Value=24)]
		DoNPointBlocks = 24,
		[global::ProtoBuf.ProtoEnum(Name=@"InviteFriendToClub", Value=25)]
		InviteFriendToClub = 25,
		[global::ProtoBuf.ProtoEnum(Name=@"FriendCountInClub", Value=26)]
		FriendCountInClub = 26,
		[global::ProtoBuf.ProtoEnum(Name=@"UseFocusAction", Value=27)]
		UseFocusAction = 27,
		[global::ProtoBuf.ProtoEnum(Name=@"CompleteMoodAction", Value=28)]
		CompleteMoodAction = 28,
		[global::ProtoBuf.ProtoEnum(Name=@"CollectEquipCards", Value=29)]
		CollectEquipCards = 29,
		[global::ProtoBuf.ProtoEnum(Name=@"UpgradeEquip", Value=30)]
		UpgradeEquip = 30,
		[global::ProtoBuf.ProtoEnum(Name=@"MaxUpgradeEquip", Value=31)]
		MaxUpgradeEquip = 31,
		[global::ProtoBuf.ProtoEnum(Name=@"ActivateEquipSetsBonus", Value=32)]
		ActivateEquipSetsBonus = 32
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestState")]
	public class QuestState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public QuestState() {}

		/// <summary>
		/// Id defaults to "" rather than null, and an empty Id is left out of the output.
		/// </summary>
		private string _Id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		/// <summary>
		/// Completed is a plain int rather than a bool. Its default 0 is not written, and negative
		/// values cost ten bytes as sign-extended varints.
		/// </summary>
		private int _Completed = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Completed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Completed
		{
			get { return _Completed; }
			set { _Completed = value; }
		}

		/// <summary>
		/// Signed 64-bit varint; 0 is the default and is omitted, so it cannot be told apart from a
		/// timestamp never set.
		/// </summary>
		private long _Timestamp = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long Timestamp
		{
			get { return _Timestamp; }
			set { _Timestamp = value; }
		}

		/// <summary>
		/// RevenueUsed and CompleteRegistred are each written as varint 1 only when true. False is
		/// the default, produces no bytes, and is what a missing field reads as.
		/// </summary>
		private bool _RevenueUsed = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RevenueUsed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool RevenueUsed
		{
			get { return _RevenueUsed; }
			set { _RevenueUsed = value; }
		}

		private bool _CompleteRegistred = default(bool);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"CompleteRegistred", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool CompleteRegistred
		{
			get { return _CompleteRegistred; }
			set { _CompleteRegistred = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestLogicData")]
	public class QuestLogicData : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public QuestLogicData() {}

		/// <summary>
		/// Win is both the initial value and the DefaultValue, so a result of Win is left out when
		/// writing. A QuestLogicData read without field 1 then reports Win. Keeping the initializer
		/// and the attribute equal is what makes an omitted field decode to the value it held.
		/// </summary>
		private EloRatingGameResult _LastGameResult = EloRatingGameResult.Win;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LastGameResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EloRatingGameResult.Win)]
		public EloRatingGameResult LastGameResult
		{
			get { return _LastGameResult; }
			set { _LastGameResult = value; }
		}

		/// <summary>
		/// Same pairing for LastUsedAction: Null is the initial value and the DefaultValue, so it
		/// is never written and is what an absent field 2 decodes to.
		/// </summary>
		private BattleActionType _LastUsedAction = BattleActionType.Null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"LastUsedAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(BattleActionType.Null)]
		public BattleActionType LastUsedAction
		{
			get { return _LastUsedAction; }
			set { _LastUsedAction = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
