/*
 * Models tower progress as one message, MkTowerState, plus two enums: MkTowerMode selects Normal
 * or Hard, and TowerMessage has the single value TowerFinished. MkTowerState keeps the chosen
 * mode, four bool flags, win and point counters, a list of passed event strings and a list of
 * TowerStep entries, as fields numbered 1 to 10. Scalars equal to their default (Normal, false, 0)
 * are left out when writing. The two lists are read into the instance's own list objects.
 */
namespace S
{
	[global::ProtoBuf.ProtoContract(Name=@"MkTowerMode")]
	public enum MkTowerMode
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=0)]
		Normal = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Hard", Value=1)]
		Hard = 1
	}

	/// <summary>
	/// TowerFinished is the only member and is also 0, so an unset field of this type reads as
	/// TowerFinished.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"TowerMessage")]
	public enum TowerMessage
	{
		[global::ProtoBuf.ProtoEnum(Name=@"TowerFinished", Value=0)]
		TowerFinished = 0
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MkTowerState")]
	public class MkTowerState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public MkTowerState() {}

		/// <summary>
		/// Normal is 0, the initial value and the DefaultValue. A state in Normal mode writes
		/// nothing for field 1, and an absent field decodes as Normal.
		/// </summary>
		private MkTowerMode _MkTowerMode = MkTowerMode.Normal;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MkTowerMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(MkTowerMode.Normal)]
		public MkTowerMode MkTowerMode
		{
			get { return _MkTowerMode; }
			set { _MkTowerMode = value; }
		}

		/// <summary>
		/// This flag and the three further bools below are each written only when true. False is
		/// both their default and what a missing field reads as.
		/// </summary>
		private bool _UnlockedMode = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UnlockedMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool UnlockedMode
		{
			get { return _UnlockedMode; }
			set { _UnlockedMode = value; }
		}

		private int _TotalWins = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TotalWins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int TotalWins
		{
			get { return _TotalWins; }
			set { _TotalWins = value; }
		}

		/// <summary>
		/// MkPoints and LastWinMkPointsBonus are plain varints: 0 is omitted, and a negative value
		/// costs ten bytes on the wire.
		/// </summary>
		private int _MkPoints = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MkPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int MkPoints
		{
			get { return _MkPoints; }
			set { _MkPoints = value; }
		}

		private int _LastWinMkPointsBonus = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"LastWinMkPointsBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int LastWinMkPointsBonus
		{
			get { return _LastWinMkPointsBonus; }
			set { _LastWinMkPointsBonus = value; }
		}

		private bool _BattleStarted = default(bool);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"BattleStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool BattleStarted
		{
			get { return _BattleStarted; }
			set { _BattleStarted = value; }
		}

		private bool _ChallengeStarted = default(bool);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ChallengeStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool ChallengeStarted
		{
			get { return _ChallengeStarted; }
			set { _ChallengeStarted = value; }
		}

		private bool _TowerCompleted = default(bool);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"TowerCompleted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool TowerCompleted
		{
			get { return _TowerCompleted; }
			set { _TowerCompleted = value; }
		}

		/// <summary>
		/// Each passed event is written as its own length-delimited string under field 9, in list
		/// order. An empty list writes nothing, and the getter always returns the same list
		/// instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _PassedEvents = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(9, Name=@"PassedEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> PassedEvents
		{
			get { return _PassedEvents; }
		}

		/// <summary>
		/// Each TowerStep is a nested message under field 10, written in list order. Merging bytes
		/// into an existing state appends steps to those already present rather than replacing
		/// them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TowerStep> _Steps = new global::System.Collections.Generic.List<TowerStep>();
		[global::ProtoBuf.ProtoMember(10, Name=@"Steps", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TowerStep> Steps
		{
			get { return _Steps; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
