/*
 * Defines player enums and three small message contracts: an energy counter with a timestamp, a
 * name and count pair, and a social profile with a first name and an icon. ProtoEnum attributes
 * map each enum member to a fixed wire integer. Each class property is a get/set over a field
 * whose initial value equals its DefaultValue attribute. A value equal to that default is left out
 * when writing and comes back unchanged when the field is absent on reading. The types do not
 * reference each other and share no state.
 */
namespace S
{
	/// <summary>
	/// Each ProtoEnum Value fixes the integer written for a member. Changing it changes how data
	/// already written with the old number decodes.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PlayerChar")]
	public enum PlayerChar
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Undefined", Value=0)]
		Undefined = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"mkone", Value=1)]
		mkone = 1
	}

	[global::ProtoBuf.ProtoContract(Name=@"ConcentrationTutorialPassedState")]
	public enum ConcentrationTutorialPassedState
	{
		[global::ProtoBuf.ProtoEnum(Name=@"NotPassed_", Value=0)]
		NotPassed_ = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Passed", Value=1)]
		Passed = 1
	}

	/// <summary>
	/// The only named value is 2. A field of this type holds 0 until set, and 0 matches no member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MetaTutorialNewPlayersFlags")]
	public enum MetaTutorialNewPlayersFlags
	{
		[global::ProtoBuf.ProtoEnum(Name=@"LoosenInLevel", Value=2)]
		LoosenInLevel = 2
	}

	[global::ProtoBuf.ProtoContract(Name=@"TutorialFlags")]
	public enum TutorialFlags
	{
		[global::ProtoBuf.ProtoEnum(Name=@"FacebookLogin", Value=0)]
		FacebookLogin = 0
	}

	/// <summary>
	/// Declares no members, so every value of this type is an unnamed integer, starting at 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"TutorialActionFlags")]
	public enum TutorialActionFlags
	{
	}

	/// <summary>
	/// Lock is 0 and therefore the state of any field of this type that is never assigned or is
	/// absent from the bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ItemStyleState")]
	public enum ItemStyleState
	{
		[global::ProtoBuf.ProtoEnum(Name=@"Lock", Value=0)]
		Lock = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Opened", Value=1)]
		Opened = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Selected", Value=2)]
		Selected = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"Equiped", Value=3)]
		Equiped = 3
	}

	/// <summary>
	/// NoneStyle takes value 0, so an unset or missing field of this type reads as NoneStyle.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"StyleSchoolType")]
	public enum StyleSchoolType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"NoneStyle", Value=0)]
		NoneStyle = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"Default", Value=1)]
		Default = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"Master", Value=2)]
		Master = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"Light", Value=3)]
		Light = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"Heavy", Value=4)]
		Heavy = 4
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnergyState")]
	public class EnergyState : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public EnergyState() {}

		/// <summary>
		/// TwosComplement writes a plain varint. A small non-negative Amount takes one or two
		/// bytes. A negative one takes ten, because it is sign-extended to 64 bits first.
		/// </summary>
		private int _Amount = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Amount
		{
			get { return _Amount; }
			set { _Amount = value; }
		}

		/// <summary>
		/// Stored as a signed 64-bit varint. Because 0 is the default and is never written, an
		/// unset value and an explicit 0 look the same after a round trip.
		/// </summary>
		private long _LastSpentTimestamp = default(long);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"LastSpentTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long LastSpentTimestamp
		{
			get { return _LastSpentTimestamp; }
			set { _LastSpentTimestamp = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NameCountStruct")]
	public class NameCountStruct : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public NameCountStruct() {}

		/// <summary>
		/// Initialised to "" to match DefaultValue(""). An empty Name is omitted from the output,
		/// and a missing field reads back as "" rather than null.
		/// </summary>
		private string _Name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		private int _Count = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Count
		{
			get { return _Count; }
			set { _Count = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SocialPlayer")]
	public class SocialPlayer : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public SocialPlayer() {}

		/// <summary>
		/// FirstName and Icon follow the same empty-string default rule: "" is not written and is
		/// what an absent field decodes to.
		/// </summary>
		private string _FirstName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FirstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string FirstName
		{
			get { return _FirstName; }
			set { _FirstName = value; }
		}

		private string _Icon = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Icon
		{
			get { return _Icon; }
			set { _Icon = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
