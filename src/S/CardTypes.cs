/*
 * Defines the protobuf-net contracts for cards, money, shop slots and wipe compensation. The enums
 * supply wire values. MoneyCard and SlotState are leaf messages, and CardState nests one item card
 * and two money cards. ShopCardsState holds a list of ShopCardSlot plus shop counters, and
 * WipeInfo holds two CardState lists. Each class keeps wire fields it does not recognise in a
 * lazily created extension object, so they are written back on reserialization. Scalar members
 * equal to their DefaultValue are skipped when writing, and absent members keep their initializer
 * value when reading.
 */
namespace S
{
	/// <summary>
	/// Head is 0 and is the default of SlotState.Type, so a SlotState describing Head writes no
	/// field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ItemCardType")]
	public enum ItemCardType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Head", Value=0)]
		Head = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"UltimateCharge", Value=1)]
		UltimateCharge = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"TowerEngine", Value=2)]
		TowerEngine = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"TowerHull", Value=3)]
		TowerHull = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"BannerCard", Value=4)]
		BannerCard = 4
	}

	/// <summary>
	/// Values are consecutive integers, not bit flags, so combining members gives nonsense. Rare |
	/// Legendary is 3, which is Mythical.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CardRarity")]
	public enum CardRarity
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Common", Value=0)]
		Common = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Rare", Value=1)]
		Rare = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Legendary", Value=2)]
		Legendary = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"Mythical", Value=3)]
		Mythical = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"Random", Value=4)]
		Random = 4
	}

	/// <summary>
	/// Soft is 0 and is MoneyCard.moneyType's default, so a soft money card writes only its value
	/// field.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MoneyType")]
	public enum MoneyType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Soft", Value=0)]
		Soft = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Hard", Value=1)]
		Hard = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Ingame", Value=2)]
		Ingame = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"Real", Value=3)]
		Real = 3
	}

	/// <summary>
	/// ToEquipmentAndContinue is 0, so it is the state any field of this type holds until something
	/// else is assigned.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RewardScreenState")]
	public enum RewardScreenState
	{
		[global::ProtoBuf.ProtoEnum(Name=@"ToEquipmentAndContinue", Value=0)]
		ToEquipmentAndContinue = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"GamesCompensation", Value=1)]
		GamesCompensation = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"NewBPlevel", Value=2)]
		NewBPlevel = 2
	}

	/// <summary>
	/// Empty is 0 and is ShopCardSlot.State's default, so a freshly constructed or field-less slot
	/// reads as Empty.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ShopCardSlotState")]
	public enum ShopCardSlotState
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Empty", Value=0)]
		Empty = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Filled", Value=1)]
		Filled = 1
	}

	/// <summary>
	/// Kept apart from ShopCardSlotState, so a slot's fill state and purchase state change
	/// independently. NotOpened is 0 and is the default.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ShopCardSlotPurchaseState")]
	public enum ShopCardSlotPurchaseState
	{
		[global::ProtoBuf.ProtoEnum(Name=@"NotOpened", Value=0)]
		NotOpened = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Purchased", Value=1)]
		Purchased = 1
	}

	/// <summary>
	/// Holds an amount of one currency. With moneyType Hard and value 150 it serializes to 08 01 10
	/// 96 01: key for tag 1, varint 1, key for tag 2, then 150 as a two-byte varint. A Soft card
	/// with value 0 serializes to no bytes, since both members equal their defaults.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MoneyCard")]
	public class MoneyCard : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Stores fields read from the wire that match no ProtoMember. It stays null until
		/// protobuf-net asks for it with createIfMissing true, and its contents are written out
		/// again, so unknown fields survive a read-modify-write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net builds instances through this constructor before reading fields, so the
		/// field initializers below supply the values of members missing from the input.
		/// </summary>
		public MoneyCard() {}

		private MoneyType _moneyType = MoneyType.Soft;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"moneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(MoneyType.Soft)]
		public MoneyType moneyType
		{
			get { return _moneyType; }
			set { _moneyType = value; }
		}

		private int _value = default(int);
		/// <summary>
		/// TwosComplement is the plain varint encoding. 150 takes two bytes, but any negative value
		/// is sign-extended and takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Explicit IExtensible member that protobuf-net calls. With createIfMissing true it
		/// allocates the store in extensionObject if needed. With false it returns the current
		/// store, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Groups three optional sub-messages, each written as a length-delimited field only when
	/// non-null. The class imposes no rule that exactly one is set, so readers must null-check
	/// each. A member absent from the data stays null after reading.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardState")]
	public class CardState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public CardState() {}

		private ItemCardState _itemCardState = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemCardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ItemCardState itemCardState
		{
			get { return _itemCardState; }
			set { _itemCardState = value; }
		}

		/// <summary>
		/// softMoneyCard and hardMoneyCard share the MoneyCard type. The tag (2 or 3) decides which
		/// property a received card lands in, whatever moneyType the card itself carries.
		/// </summary>
		private MoneyCard _softMoneyCard = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"softMoneyCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MoneyCard softMoneyCard
		{
			get { return _softMoneyCard; }
			set { _softMoneyCard = value; }
		}

		private MoneyCard _hardMoneyCard = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hardMoneyCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MoneyCard hardMoneyCard
		{
			get { return _hardMoneyCard; }
			set { _hardMoneyCard = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A default-constructed instance (Type Head, IsNew false) serializes to zero bytes. Setting
	/// IsNew true adds 10 01, which is tag 2 followed by varint 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotState")]
	public class SlotState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public SlotState() {}

		private ItemCardType _Type = ItemCardType.Head;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ItemCardType.Head)]
		public ItemCardType Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		private bool _IsNew = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Describes one shop offer in tags 1 to 4. State and PurchaseState are separate enums, and the
	/// class enforces no pairing between them, so Filled with NotOpened is as representable as
	/// Empty with Purchased.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopCardSlot")]
	public class ShopCardSlot : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public ShopCardSlot() {}

		private string _CardId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string CardId
		{
			get { return _CardId; }
			set { _CardId = value; }
		}

		/// <summary>
		/// Quantity starts at 0 and is not range-checked here. A negative quantity still
		/// serializes, as a ten-byte varint.
		/// </summary>
		private int _Quantity = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}

		private ShopCardSlotState _State = ShopCardSlotState.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ShopCardSlotState.Empty)]
		public ShopCardSlotState State
		{
			get { return _State; }
			set { _State = value; }
		}

		private ShopCardSlotPurchaseState _PurchaseState = ShopCardSlotPurchaseState.NotOpened;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PurchaseState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ShopCardSlotPurchaseState.NotOpened)]
		public ShopCardSlotPurchaseState PurchaseState
		{
			get { return _PurchaseState; }
			set { _PurchaseState = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries the shop's slot list with a timestamp and two target counters. An instance with no
	/// slots and all counters at 0 serializes to nothing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopCardsState")]
	public class ShopCardsState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public ShopCardsState() {}

		/// <summary>
		/// Slots is repeated tag 1, written as one length-delimited record per slot in list order,
		/// so slot order survives a round trip. The list is readonly and has only a getter:
		/// protobuf-net fills the existing list, and callers change it with Add or Clear. Merging
		/// data into an instance that already has slots appends to them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShopCardSlot> _Slots = new global::System.Collections.Generic.List<ShopCardSlot>();
		[global::ProtoBuf.ProtoMember(1, Name=@"Slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShopCardSlot> Slots
		{
			get { return _Slots; }
		}

		/// <summary>
		/// Stored as a long, so it can hold values beyond int range. The class fixes no unit, and a
		/// value of 0 is not written.
		/// </summary>
		private long _LastTimestamp = default(long);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"LastTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long LastTimestamp
		{
			get { return _LastTimestamp; }
			set { _LastTimestamp = value; }
		}

		/// <summary>
		/// TargetLegendaries and TargetRares are plain ints with no bounds kept here. Each is
		/// omitted from the wire while it is 0.
		/// </summary>
		private int _TargetLegendaries = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TargetLegendaries", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int TargetLegendaries
		{
			get { return _TargetLegendaries; }
			set { _TargetLegendaries = value; }
		}

		private int _TargetRares = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TargetRares", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int TargetRares
		{
			get { return _TargetRares; }
			set { _TargetRares = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs a completion flag with two compensation lists. With WipeCompleted false and both lists
	/// empty, nothing is written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WipeInfo")]
	public class WipeInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WipeInfo() {}

		private bool _WipeCompleted = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"WipeCompleted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool WipeCompleted
		{
			get { return _WipeCompleted; }
			set { _WipeCompleted = value; }
		}

		/// <summary>
		/// MainCompensation and AdditionalCompensation use separate tags (2 and 3). A CardState
		/// added to both is written twice and comes back as two distinct objects.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CardState> _MainCompensation = new global::System.Collections.Generic.List<CardState>();
		[global::ProtoBuf.ProtoMember(2, Name=@"MainCompensation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CardState> MainCompensation
		{
			get { return _MainCompensation; }
		}

		private readonly global::System.Collections.Generic.List<CardState> _AdditionalCompensation = new global::System.Collections.Generic.List<CardState>();
		[global::ProtoBuf.ProtoMember(3, Name=@"AdditionalCompensation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CardState> AdditionalCompensation
		{
			get { return _AdditionalCompensation; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
