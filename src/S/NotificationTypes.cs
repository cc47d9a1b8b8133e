/*
 * Declares twelve protobuf-net message contracts that have no fields of their own. Nothing on the
 * wire names the message type, so each one is known only by the type the caller reads or writes it
 * as. An instance serializes to an empty payload unless its extension slot holds data. Every class
 * keeps a private extension slot and exposes it through IExtensible, so fields sent by a peer with
 * a richer schema survive a read and are written back out. No class shares state with another, and
 * none needs its members called in any order.
 */
namespace S
{
	/// <summary>
	/// The contract Name matches the class name and is what the serializer uses for schema export.
	/// The bytes themselves carry field numbers, not names, so this name never reaches the payload.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMoveUnlockNotification")]
	public class CommandMoveUnlockNotification : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Starts null and is filled lazily through GetExtensionObject. It holds any unrecognised
		/// fields met while reading this message, so a read-then-write cycle keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The serializer creates an instance through a parameterless constructor before filling it
		/// from the stream.
		/// </summary>
		public CommandMoveUnlockNotification() {}

		/// <summary>
		/// Explicit interface implementation, so the slot is reachable only through an IExtensible
		/// reference. Extensible.GetExtensionObject returns the stored object if there is one. With
		/// createIfMissing true it creates one and stores it back through the ref. With false and
		/// an empty slot it returns null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same empty shape as the class above: an instance read from any bytes carries only what lands
	/// in its extension slot.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandQuestNotification")]
	public class CommandQuestNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandQuestNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The spelling CommanOpenNewStyle is also the contract Name, so any schema produced from these
	/// types uses it exactly as written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommanOpenNewStyle")]
	public class CommanOpenNewStyle : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommanOpenNewStyle() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandPvpPrizeNotification")]
	public class CommandPvpPrizeNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandPvpPrizeNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandStyleLevelUpNotification")]
	public class CommandStyleLevelUpNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandStyleLevelUpNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Like its neighbours, this message has no field numbers reserved. Any field a peer sends is
	/// therefore kept as extension data rather than being mapped to a property.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandClubMissionCompletedNotification")]
	public class CommandClubMissionCompletedNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandClubMissionCompletedNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMenuUnlockNotification")]
	public class CommandMenuUnlockNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMenuUnlockNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMessageBoxNotification")]
	public class CommandMessageBoxNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMessageBoxNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMessageBoxEventNotification")]
	public class CommandMessageBoxEventNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMessageBoxEventNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMoneyReceiveNotification")]
	public class CommandMoneyReceiveNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMoneyReceiveNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCoachQuestionNotification")]
	public class CommandCoachQuestionNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandCoachQuestionNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Follows the same empty-message pattern as the command notifications and differs from them
	/// only in its contract name.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScheduledNotification")]
	public class ScheduledNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public ScheduledNotification() {}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
