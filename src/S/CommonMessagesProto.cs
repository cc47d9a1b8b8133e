/*
 * Defines protobuf-net message contracts for requests and responses, plus a NetworkType enum, with
 * no logic beyond storing values. Each ProtoMember number, not the property name, identifies a
 * field on the wire, so renumbering a member breaks compatibility with any peer using the old
 * numbers. Every class implements IExtensible and keeps an extension object, so protobuf-net can
 * hold fields that the class does not map. Optional scalar fields carry a DefaultValue equal to
 * their initializer, and protobuf-net skips writing a field that still holds that default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;
namespace S
{

	
	/// <summary>
	/// Request carrying two exclusion lists. Both lists are readonly and get-only, so protobuf-net
	/// adds decoded items to the existing instance, and callers fill them with Add rather than by
	/// assignment.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetRandomUserIds")]
	public class GetRandomUserIds : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Stays null until GetExtensionObject is called with createIfMissing set to true, which
		/// then allocates it and stores it here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		private readonly List<string> _IgnoreFacebookIds = new List<string>();
		/// <summary>
		/// Repeated string field 1. An empty list writes nothing, so after decoding an empty list
		/// and an absent field look the same.
		/// </summary>
		[ProtoMember(1, Name=@"IgnoreFacebookIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> IgnoreFacebookIds
		{
			get { return _IgnoreFacebookIds; }
		}
  
		private readonly List<int> _IgnorePlayerIds = new List<int>();
		/// <summary>
		/// TwosComplement writes a plain varint, so small positive ids are short, but a negative id
		/// such as -1 always takes ten bytes.
		/// </summary>
		[ProtoMember(2, Name=@"IgnorePlayerIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> IgnorePlayerIds
		{
			get { return _IgnorePlayerIds; }
		}
		
		/// <summary>
		/// Explicit interface implementation. The field is passed by ref so the library helper can
		/// create the extension object and store it back into this instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Payment record whose numbering starts at 2. No property maps field 1, so a field 1 sent by a
	/// peer does not appear on any property.
	/// </summary>
	[Serializable, ProtoContract(Name=@"RegisterPayment")]
	public class RegisterPayment : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		private string _userName = "";
		[ProtoMember(2, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string userName
		{
			get { return _userName; }
			set { _userName = value; }
		}
		
		private float _paymentAmountOut = default(float);
		/// <summary>
		/// FixedSize stores the float as four raw bytes, whatever its value.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"paymentAmountOut", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float paymentAmountOut
		{
			get { return _paymentAmountOut; }
			set { _paymentAmountOut = value; }
		}
		
		private float _paymentAmountLocal = default(float);
		/// <summary>
		/// Same four-byte encoding as the outgoing amount. Since the default is 0, an amount of
		/// exactly 0 is left off the wire and decodes back to 0.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"paymentAmountLocal", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float paymentAmountLocal
		{
			get { return _paymentAmountLocal; }
			set { _paymentAmountLocal = value; }
		}
		
		/// <summary>
		/// Stored as a free string with no format check at this layer.
		/// </summary>
		private string _paymentCurrency = "";
		[ProtoMember(5, IsRequired = false, Name=@"paymentCurrency", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string paymentCurrency
		{
			get { return _paymentCurrency; }
			set { _paymentCurrency = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Three optional text fields that default to "", so an empty email, caption or description is
	/// not written at all.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SendFeedback")]
	public class SendFeedback : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		private string _email = "";
		[ProtoMember(1, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string email
		{
			get { return _email; }
			set { _email = value; }
		}
		
		private string _caption = "";
		[ProtoMember(2, IsRequired = false, Name=@"caption", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string caption
		{
			get { return _caption; }
			set { _caption = value; }
		}
		
		private string _description = "";
		[ProtoMember(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string description
		{
			get { return _description; }
			set { _description = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Common response envelope. Because the default is UNDEFINED_RESPONSE, a message that omits
	/// field 1 decodes with that code rather than failing.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Response")]
	public class Response : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		private ResponseCode _ResponseCode = ResponseCode.UNDEFINED_RESPONSE;
		/// <summary>
		/// The enum travels as its integer value in varint form.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"ResponseCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(ResponseCode.UNDEFINED_RESPONSE)]
		public ResponseCode ResponseCode
		{
			get { return _ResponseCode; }
			set { _ResponseCode = value; }
		}
		
		private string _ServerStackTrace = "";
		/// <summary>
		/// Default "" means a response without this field reads as an empty string, not null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"ServerStackTrace", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string ServerStackTrace
		{
			get { return _ServerStackTrace; }
			set { _ServerStackTrace = value; }
		}
		
		private int _PlayerId = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int PlayerId
		{
			get { return _PlayerId; }
			set { _PlayerId = value; }
		}
		
		private long _Timestamp = default(long);
		/// <summary>
		/// Long varint. Zero is the default, so a zero timestamp and a missing timestamp cannot be
		/// told apart.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long Timestamp
		{
			get { return _Timestamp; }
			set { _Timestamp = value; }
		}
		
		private int _RequestSerialNumber = default(int);
		/// <summary>
		/// Zero is not written, so a reader sees 0 both when the number is 0 and when it is absent.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"RequestSerialNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int RequestSerialNumber
		{
			get { return _RequestSerialNumber; }
			set { _RequestSerialNumber = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Success at field 1 and NewPlayerId at field 2, the same layout as SetPlayGamesIdResponse and
	/// SetGameCenterIdResponse. Bytes from any one of the three decode cleanly as another, so the
	/// receiver must know the expected type from context.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetFacebookIdResponse")]
	public class SetFacebookIdResponse : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		private bool _Success = default(bool);
		/// <summary>
		/// false is the default and is omitted, so the receiver reads false whether it was sent or
		/// not.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool Success
		{
			get { return _Success; }
			set { _Success = value; }
		}
		
		private int _NewPlayerId = default(int);
		/// <summary>
		/// 0 is not written, so a reader gets 0 whether the id was 0 or absent.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"NewPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int NewPlayerId
		{
			get { return _NewPlayerId; }
			set { _NewPlayerId = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Same two-field layout as SetFacebookIdResponse; only the contract name differs.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetPlayGamesIdResponse")]
	public class SetPlayGamesIdResponse : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		private bool _Success = default(bool);
		[ProtoMember(1, IsRequired = false, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool Success
		{
			get { return _Success; }
			set { _Success = value; }
		}
		
		private int _NewPlayerId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"NewPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int NewPlayerId
		{
			get { return _NewPlayerId; }
			set { _NewPlayerId = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Same two-field layout as the two classes above.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SetGameCenterIdResponse")]
	public class SetGameCenterIdResponse : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		private bool _Success = default(bool);
		[ProtoMember(1, IsRequired = false, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool Success
		{
			get { return _Success; }
			set { _Success = value; }
		}
		
		private int _NewPlayerId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"NewPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int NewPlayerId
		{
			get { return _NewPlayerId; }
			set { _NewPlayerId = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// The result list is get-only and readonly, like the request lists, so decoding appends to the
	/// list created with the object.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetRandomUserIdsResponse")]
	public class GetRandomUserIdsResponse : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		private readonly List<int> _UserIds = new List<int>();
		/// <summary>
		/// An empty result writes no bytes for field 1 and decodes as an empty list, never null.
		/// </summary>
		[ProtoMember(1, Name=@"UserIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> UserIds
		{
			get { return _UserIds; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name=@"GetProfileByFacebookIdResponse")]
	public class GetProfileByFacebookIdResponse : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Echoes the requested id; defaults to "" when absent.
		/// </summary>
		private string _FacebookId = "";
		[ProtoMember(1, IsRequired = false, Name=@"FacebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string FacebookId
		{
			get { return _FacebookId; }
			set { _FacebookId = value; }
		}
		
		/// <summary>
		/// Opaque byte payload that this class never inspects. Null is the default and is not
		/// written, so a missing profile decodes as null.
		/// </summary>
		private byte[] _Profile = null;
		[ProtoMember(2, IsRequired = false, Name=@"Profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue((string)null)]
		public byte[] Profile
		{
			get { return _Profile; }
			set { _Profile = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Each wire value is fixed by ProtoEnum Value and matches the C# value. UNDEFINED_NETWORK is
	/// 4, not 0, so default(NetworkType) is IOS_NETWORK, and a new member needs a fresh explicit
	/// value.
	/// </summary>
	[ProtoContract(Name=@"NetworkType")]
	public enum NetworkType
	{
			
		[ProtoEnum(Name=@"IOS_NETWORK", Value=0)]
		IOS_NETWORK = 0,
			
		[ProtoEnum(Name=@"VK_NETWORK", Value=1)]
		VK_NETWORK = 1,
			
		[ProtoEnum(Name=@"OK_NETWORK", Value=2)]
		OK_NETWORK = 2,
			
		[ProtoEnum(Name=@"MM_NETWORK", Value=3)]
		MM_NETWORK = 3,
			
		[ProtoEnum(Name=@"UNDEFINED_NETWORK", Value=4)]
		UNDEFINED_NETWORK = 4,
			
		[ProtoEnum(Name=@"ANDROID_NETWORK", Value=5)]
		ANDROID_NETWORK = 5,
			
		[ProtoEnum(Name=@"VK_DEBUG", Value=6)]
		VK_DEBUG = 6
	}
	
}
