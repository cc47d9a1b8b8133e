/*
 * Defines protobuf-net message contracts: two command messages that each carry one integer
 * counter, a battle action's type and activation flag, and a campaign level's state. Each class
 * keeps plain fields behind properties tagged with ProtoMember numbers, and those numbers, not the
 * property names, identify fields on the wire. Serialization itself is done by protobuf-net. Each
 * class keeps an extension object so that fields its contract does not declare survive a read
 * followed by a write.
 */
namespace S
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRegisterSuperFastAttack")]
	public partial class CommandRegisterSuperFastAttack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; it holds
		/// unrecognized wire fields for this message so they are written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		private int _Counter = default(int);
		/// <summary>
		/// Field 1 is written as a two's-complement varint: 5 takes one byte, while -1 is
		/// sign-extended to ten bytes. Because DefaultValue is 0, a Counter of 0 is left off the
		/// wire, and a reader keeps the initializer's 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Counter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Counter
		{
			get { return _Counter; }
			set { _Counter = value; }
		}
		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference; the
		/// field is passed by ref so the helper can allocate it and store it here.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCompleteQuestUseFocus")]
	public partial class CommandCompleteQuestUseFocus : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		private int _CounterOfUseFocus = default(int);
		/// <summary>
		/// Same wire shape as Counter above (field 1, varint), so the bytes alone do not say which
		/// of the two messages they encode; the reader's chosen type decides.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CounterOfUseFocus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CounterOfUseFocus
		{
			get { return _CounterOfUseFocus; }
			set { _CounterOfUseFocus = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleActionState")]
	public partial class BattleActionState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The initializer matches the DefaultValue attribute; if they differed, a field skipped on
		/// write as the attribute value would read back as the initializer value.
		/// </summary>
		private BattleActionType _Type = BattleActionType.Null;
		private bool _IsActivated = default(bool);
		/// <summary>
		/// The enum goes out as its integer value in a varint; Null is omitted on write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(BattleActionType.Null)]
		public BattleActionType Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		/// <summary>
		/// Written as varint 0 or 1; false is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsActivated", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool IsActivated
		{
			get { return _IsActivated; }
			set { _IsActivated = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampaignLevelState")]
	public partial class CampaignLevelState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Starts as the empty string rather than null, which is also the default, so an unset Id
		/// is not written.
		/// </summary>
		private string _Id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private string _OldId = "";
		/// <summary>
		/// Numbers 2–4 and 7–8 are unused by this class; giving one of them a different type later
		/// would misread data encoded with it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"OldId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string OldId
		{
			get { return _OldId; }
			set { _OldId = value; }
		}
		private int _OldPrizeExp = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"OldPrizeExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int OldPrizeExp
		{
			get { return _OldPrizeExp; }
			set { _OldPrizeExp = value; }
		}
		/// <summary>
		/// Locked is both the initializer and the default, so a level in that state writes no field
		/// 9.
		/// </summary>
		private EventState _EventState = EventState.Locked;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"EventState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EventState.Locked)]
		public EventState EventState
		{
			get { return _EventState; }
			set { _EventState = value; }
		}
		/// <summary>
		/// The setters store any value with no range check, so a negative level or count is
		/// accepted and costs ten bytes on the wire.
		/// </summary>
		private int _CurrenLevel = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"CurrenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CurrenLevel
		{
			get { return _CurrenLevel; }
			set { _CurrenLevel = value; }
		}
		private int _PassedCounter = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"PassedCounter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PassedCounter
		{
			get { return _PassedCounter; }
			set { _PassedCounter = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
