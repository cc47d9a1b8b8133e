/*
 * Declares serializable message contracts built from plain property-backed fields, each tagged
 * with a protobuf-net wire number, plus several commands that carry no fields at all. None of the
 * classes holds logic. A serializer writes each member that differs from its declared default
 * under its number, and on read it fills a new instance made through the public parameterless
 * constructor. Some messages nest others: three commands hold an ItemCardState, MkTowerStates
 * holds a list of MkTowerState, and the reward notification holds CardState entries. Every class
 * implements IExtensible, so a read-then-write round trip keeps fields that these classes do not
 * declare.
 */
namespace S
{

	#region Messages

	/// <summary>
	/// Pairs a string id (field 1) with an int count (field 2); both are optional on the wire and
	/// are skipped when they equal their defaults.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WinWithStyleGroup")]
	public class WinWithStyleGroup : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds wire fields that this class does not declare, so that writing the object again
		/// keeps them; it stays null until the serializer meets such a field or GetExtensionObject
		/// is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The serializer needs this public parameterless constructor to create the instance before
		/// it assigns any field, so the field initializers below are what every absent field reads
		/// back as.
		/// </summary>
		public WinWithStyleGroup() {}
		
		/// <summary>
		/// The initializer must equal the DefaultValue below: a value equal to the default is not
		/// written, and a missing field keeps the initializer, so the two agreeing makes ""
		/// round-trip as "".
		/// </summary>
		private string _StyleGroupId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StyleGroupId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string StyleGroupId
		{
			get { return _StyleGroupId; }
			set { _StyleGroupId = value; }
		}
		private int _Amount = default(int);
		/// <summary>
		/// TwosComplement writes a plain varint, so an Amount of 5 takes one byte, but any negative
		/// value such as -1 is sign-extended and takes ten bytes; 0 is not written at all.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Amount
		{
			get { return _Amount; }
			set { _Amount = value; }
		}

		#region IExtensible Members
		
		/// <summary>
		/// Explicit interface member used by the serializer; with createIfMissing false it returns
		/// the stored extension or null, and with true it allocates one and stores it back through
		/// the ref so later calls see the same object.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	/// <summary>
	/// Bundles a string id, two flags, a long timestamp, a string list and a completion flag under
	/// fields 1 to 6; false, 0 and "" are never written, so a reader cannot tell an unset member
	/// from one set to its default.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ClubMissionState")]
	public class ClubMissionState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public ClubMissionState() {}
		
		private string _Id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private bool _WasStarted = false;
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"WasStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool WasStarted
		{
			get { return _WasStarted; }
			set { _WasStarted = value; }
		}
		private bool _Result = false;
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		/// <summary>
		/// Encoded as a varint, so small non-negative values stay short; 0 equals the default and
		/// is omitted.
		/// </summary>
		private long _Timestamp = default(long);
		[global::System.ComponentModel.DefaultValue(default(long))]
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Timestamp
		{
			get { return _Timestamp; }
			set { _Timestamp = value; }
		}
		/// <summary>
		/// Read-only with a getter only: on read the serializer appends into this existing list
		/// rather than replacing it, so reading into an instance that already has entries adds to
		/// them, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _Friends = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name=@"Friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> Friends
		{
			get { return _Friends; }
		}
	  
		/// <summary>
		/// Field 6 is separate from Result (field 3), so both flags travel independently and either
		/// can be true without the other.
		/// </summary>
		private bool _Completed = false;
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"Completed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Completed
		{
			get { return _Completed; }
			set { _Completed = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	/// <summary>
	/// Associates one enum value with a float weight; the class holds the pair only and does
	/// nothing with the weight itself.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampaignEventWeight")]
	public class CampaignEventWeight : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CampaignEventWeight() {}
		
		/// <summary>
		/// Sent as the varint of the enum's underlying integer; Regular equals the default and is
		/// therefore not written, and a missing field reads back as Regular.
		/// </summary>
		private CampaignEventType _EventType = CampaignEventType.Regular;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"EventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(CampaignEventType.Regular)]
		public CampaignEventType EventType
		{
			get { return _EventType; }
			set { _EventType = value; }
		}
		private float _Weight = default(float);
		/// <summary>
		/// FixedSize stores the float in exactly four bytes whatever its value, instead of as a
		/// varint; 0 is still omitted as the default.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float Weight
		{
			get { return _Weight; }
			set { _Weight = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	/// <summary>
	/// Holds a string id and two flags; with both flags false and an empty id, the message encodes
	/// to nothing beyond any retained extension fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerStep")]
	public class TowerStep : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public TowerStep() {}
		
		private string _StepId = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"StepId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string StepId
		{
			get { return _StepId; }
			set { _StepId = value; }
		}
		private bool _IsPassed = false;
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"IsPassed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsPassed
		{
			get { return _IsPassed; }
			set { _IsPassed = value; }
		}
		private bool _IsRevenueGetted = false;
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"IsRevenueGetted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsRevenueGetted
		{
			get { return _IsRevenueGetted; }
			set { _IsRevenueGetted = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	/// <summary>
	/// Uses wire numbers 3 and 5; the numbers, not the property names, identify fields on the wire,
	/// so renaming a property keeps old data readable while renumbering does not.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MkTowerStates")]
	public class MkTowerStates : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public MkTowerStates() {}
		
		/// <summary>
		/// Normal is the default, so it is omitted when written and restored from this initializer
		/// when read.
		/// </summary>
		private MkTowerMode _ModeActive = MkTowerMode.Normal;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ModeActive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(MkTowerMode.Normal)]
		public MkTowerMode ModeActive
		{
			get { return _ModeActive; }
			set { _ModeActive = value; }
		}
		/// <summary>
		/// Each MkTowerState is written as its own nested message under field 5, one entry per list
		/// item in order; on read, entries are appended to this list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MkTowerState> _TowerModes = new global::System.Collections.Generic.List<MkTowerState>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name=@"TowerModes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MkTowerState> TowerModes
		{
			get { return _TowerModes; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// Declares no fields, so an instance serializes to no data beyond retained extension fields;
	/// whatever reads it must learn its meaning from the type alone.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMkTowerPassingStarted")]
	public class CommandMkTowerPassingStarted : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandMkTowerPassingStarted() {}
		
		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandEquipCard")]
	public class CommandEquipCard : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandEquipCard() {}
		
		/// <summary>
		/// A null reference is not written, and a missing field leaves null, so readers of this
		/// command must handle itemCardState being null.
		/// </summary>
		private ItemCardState _itemCardState = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"itemCardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ItemCardState itemCardState
		{
			get { return _itemCardState; }
			set { _itemCardState = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	/// <summary>
	/// Has the same field layout as CommandEquipCard, so the same bytes parse as either type; only
	/// the type chosen by the reader tells them apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandEquipCardWithoutOwning")]
	public class CommandEquipCardWithoutOwning : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandEquipCardWithoutOwning() {}
		
		private ItemCardState _itemCardState = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"itemCardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ItemCardState itemCardState
		{
			get { return _itemCardState; }
			set { _itemCardState = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandGetRewardCardsNotification")]
	public class CommandGetRewardCardsNotification : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandGetRewardCardsNotification() {}
		
		/// <summary>
		/// Repeated CardState messages under field 1, kept in list order; no setter exists, so
		/// callers fill the list in place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CardState> _rewardCards = new global::System.Collections.Generic.List<CardState>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"rewardCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CardState> rewardCards
		{
			get { return _rewardCards; }
		}
	  
		/// <summary>
		/// ToEquipmentAndContinue is the default and is omitted on write, so a sender that wants
		/// that screen state needs to send nothing for field 2.
		/// </summary>
		private RewardScreenState _rewardScreenState = RewardScreenState.ToEquipmentAndContinue;
		[global::System.ComponentModel.DefaultValue(RewardScreenState.ToEquipmentAndContinue)]
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"rewardScreenState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public RewardScreenState rewardScreenState
		{
			get { return _rewardScreenState; }
			set { _rewardScreenState = value; }
		}
		/// <summary>
		/// Free-form string; the class does not check it, and "" is the default that is left off
		/// the wire.
		/// </summary>
		private string _PackageType = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"PackageType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PackageType
		{
			get { return _PackageType; }
			set { _PackageType = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// Carries one optional nested ItemCardState; as with the equip commands, the nested message is
	/// absent and reads back as null when it is not set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandGetNewCard")]
	public class CommandGetNewCard : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandGetNewCard() {}
		
		private ItemCardState _itemCardState = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"itemCardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ItemCardState itemCardState
		{
			get { return _itemCardState; }
			set { _itemCardState = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// Like the two refresh commands after it, this carries no fields, so only the concrete type
	/// separates the three requests.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRefreshShopCards")]
	public class CommandRefreshShopCards : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRefreshShopCards() {}
		
		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRefreshShopCardsSoft")]
	public class CommandRefreshShopCardsSoft : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRefreshShopCardsSoft() {}
		
		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRefreshShopCardsForMoney")]
	public class CommandRefreshShopCardsForMoney : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandRefreshShopCardsForMoney() {}
		
		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandPurchaseShopCard")]
	public class CommandPurchaseShopCard : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandPurchaseShopCard() {}
		
		/// <summary>
		/// Slot 0 equals the default and is not written, so a message for slot 0 and one with no
		/// slot read back the same.
		/// </summary>
		private int _SlotId = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"SlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SlotId
		{
			get { return _SlotId; }
			set { _SlotId = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// A single string under field 1; "" is both the initializer and the default, so an empty id
	/// and a missing one are indistinguishable.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandGetRewardCards")]
	public class CommandGetRewardCards : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CommandGetRewardCards() {}
		
		private string _setId = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"setId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string setId
		{
			get { return _setId; }
			set { _setId = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// Fields are numbered 1 and 3; keep those numbers when editing, since every command that nests
	/// this type writes it with them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemCardState")]
	public class ItemCardState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public ItemCardState() {}
		
		private string _Id = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		/// <summary>
		/// Plain varint, so negative quantities are accepted by the format and cost ten bytes each;
		/// 0 is omitted.
		/// </summary>
		private int _Quantity = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}

		#region IExtensible Members
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemStyle")]
	public class ItemStyle : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public ItemStyle() {}
		
		/// <summary>
		/// Empty id is the default and is not sent; the class does no checking of uniqueness or
		/// format.
		/// </summary>
		private string _Id = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
	
		/// <summary>
		/// Lock is the default, so a style in that state sends no field 2 and reads back as Lock.
		/// </summary>
		private ItemStyleState _StateStyle = ItemStyleState.Lock;
		[global::System.ComponentModel.DefaultValue(ItemStyleState.Lock)]
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"StateStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ItemStyleState StateStyle
		{
			get { return _StateStyle; }
			set { _StateStyle = value; }
		}
		/// <summary>
		/// NoneStyle is the default and is omitted the same way; each of the two enum fields is
		/// written independently as a varint of its underlying value.
		/// </summary>
		private StyleSchoolType _SchoolType = StyleSchoolType.NoneStyle;
		[global::System.ComponentModel.DefaultValue(StyleSchoolType.NoneStyle)]
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"SchoolType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public StyleSchoolType SchoolType
		{
			get { return _SchoolType; }
			set { _SchoolType = value; }
		}

		#region IExtensible Members
		
		/// <summary>
		/// Same lazy extension store as the other classes: it is allocated only when unknown fields
		/// are read or createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	#endregion

}
