/*
 * Defines the protobuf-net message contracts. Request is an envelope: it carries header scalars
 * such as user, session, network, version and serial number, plus optional sub-message properties,
 * each of which is a separate contract class below. Attributes alone drive serialization. The
 * ProtoMember number is the wire tag, DataFormat picks the encoding, and DefaultValue lets the
 * serializer leave out a member equal to its default. A reader fills an instance made by the
 * parameterless constructor, so any member absent from the stream keeps its field initializer.
 * Every class in the file implements IExtensible and keeps fields it does not declare in a lazily
 * created extension object.
 */
namespace S {
  /// <summary>
  /// Envelope message: the header scalars sit beside one reference property per operation, and each
  /// of those properties may be null. Nothing in this class limits how many operation properties
  /// are set at once, so any one-of rule belongs to the code that builds or reads it. Header and
  /// operation members share one tag space, so reusing a number, or renumbering one already in use,
  /// makes old and new payloads read each other's fields as the wrong member.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"Request")]
  [global::System.Serializable]
  public class Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Left empty because every default comes from a field initializer. The deserializer constructs
    /// through it before applying the fields it reads from the stream.
    /// </summary>
    public Request()
    {
    }

    /// <summary>
    /// Starts at 0, matching the DefaultValue below, so a UserId of 0 is never written and a reader
    /// that finds no tag 1 leaves it at 0. With TwosComplement, a value of 5 encodes as key byte 8
    /// ((1 &lt;&lt; 3) | 0) and then 5, two bytes in all.
    /// </summary>
    private int _UserId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }

    /// <summary>
    /// Declared second but given tag 7. The serializer orders fields by tag, not by declaration, so
    /// moving this block changes nothing on the wire. An empty string equals the default and is
    /// omitted.
    /// </summary>
    private string _DeviceUniqueId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"DeviceUniqueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DeviceUniqueId
    {
      get { return _DeviceUniqueId; }
      set { _DeviceUniqueId = value; }
    }

    /// <summary>
    /// The default here is a named enum value rather than zero, so the field initializer and
    /// DefaultValue must name the same value. The writer skips IOS_NETWORK, and a reader seeing no
    /// tag 2 keeps the initializer. If only one of them changed, a NetworkId equal to the
    /// attribute's value would be dropped on write and come back as the initializer's value.
    /// </summary>
    private NetworkType _NetworkId = NetworkType.IOS_NETWORK;
    [global::System.ComponentModel.DefaultValue(NetworkType.IOS_NETWORK)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NetworkId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetworkType NetworkId
    {
      get { return _NetworkId; }
      set { _NetworkId = value; }
    }

    /// <summary>
    /// TwosComplement is a plain varint, so a small positive id takes one or two bytes. A negative
    /// int is sign-extended to 64 bits and costs ten bytes after the key; -1, for example, is ten
    /// bytes.
    /// </summary>
    private int _SessionId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SessionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SessionId
    {
      get { return _SessionId; }
      set { _SessionId = value; }
    }

    /// <summary>
    /// Tag 11 still fits a one-byte key ((11 &lt;&lt; 3) | 0 = 88), as every tag up to 15 does.
    /// </summary>
    private int _Version = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _Version; }
      set { _Version = value; }
    }

    /// <summary>
    /// Tag 15 is the last number whose key fits in one byte. Tags 16 and above, used by the later
    /// operation members, need a two-byte key.
    /// </summary>
    private int _SerialNumber = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"SerialNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SerialNumber
    {
      get { return _SerialNumber; }
      set { _SerialNumber = value; }
    }

    /// <summary>
    /// Sub-message members have no backing field and default to null. The serializer writes a
    /// non-null one as a length-prefixed nested message and skips null, so an operation left unset
    /// costs nothing on the wire.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"InitRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public InitRequest InitRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ProcessCommandsBatchRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProcessCommandsBatchRequest ProcessCommandsBatchRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ResetRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ResetRequest ResetRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"SetFacebookIdRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SetFacebookIdRequest SetFacebookIdRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"GetProfileByFacebookIdRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GetProfileByFacebookIdRequest GetProfileByFacebookIdRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"GetRandomUserIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GetRandomUserIds GetRandomUserIds { get; set; }

    /// <summary>
    /// SyncTime declares no members, so its presence alone carries the meaning. A non-null empty
    /// instance still encodes as key 98 ((12 &lt;&lt; 3) | 2) followed by a zero length, two bytes
    /// in all, while null writes nothing.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"SyncTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SyncTime SyncTime { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ReplaceStateRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ReplaceStateRequest ReplaceStateRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"RegisterPayment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RegisterPayment RegisterPayment { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"SendFeedback", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SendFeedback SendFeedback { get; set; }

    /// <summary>
    /// This also carries an empty message, but tag 17 needs a two-byte key ((17 &lt;&lt; 3) | 2 =
    /// 138, above 127), so setting it adds three bytes.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"AddPolicyLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AddPolicyLog AddPolicyLog { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"DeleteAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DeleteAccount DeleteAccount { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"SetPlayGamesIdRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SetPlayGamesIdRequest SetPlayGamesIdRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"SetGameCenterIdRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SetGameCenterIdRequest SetGameCenterIdRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ValidatePayment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ValidatePayment ValidatePayment { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"GetSortProfileByFacebookIdRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GetSortProfileByFacebookIdRequest GetSortProfileByFacebookIdRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"DebugAllPlayersRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DebugAllPlayersRequest DebugAllPlayersRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"DebugCustomRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DebugCustomRequest DebugCustomRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"GetFriendsSortProfileByFacebookIdRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GetFriendsSortProfileByFacebookIdRequest GetFriendsSortProfileByFacebookIdRequest { get; set; }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"MkTowerRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MkTowerRequest MkTowerRequest { get; set; }
    /// <summary>
    /// Holds fields read from the stream whose tags this class does not declare. It stays null
    /// until the serializer, or a caller passing createIfMissing as true, asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference. The
    /// library helper returns the stored object if one exists, creates and stores one when
    /// createIfMissing is true, and returns null otherwise.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps one opaque byte array, which the serializer writes as a length-delimited field without
  /// looking inside it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"InitRequest")]
  [global::System.Serializable]
  public class InitRequest : global::ProtoBuf.IExtensible {
    public InitRequest()
    {
    }

    /// <summary>
    /// Null by default, and null is not written, so after reading a stream without tag 1 this stays
    /// null and consuming code must handle that.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] State { get; set; }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same layout as InitRequest, with a byte array at tag 1. It is a distinct contract, so the
  /// envelope tells the two apart only by which property (tag 4 or 13) is set.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ReplaceStateRequest")]
  [global::System.Serializable]
  public class ReplaceStateRequest : global::ProtoBuf.IExtensible {
    public ReplaceStateRequest()
    {
    }

    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] State { get; set; }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds two integers at tags 2 and 3. The contract Name keeps the lowercase hashCode spelling,
  /// which only schema or text output shows; the wire uses just the number.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ProcessCommandsBatchRequest")]
  [global::System.Serializable]
  public class ProcessCommandsBatchRequest : global::ProtoBuf.IExtensible {
    public ProcessCommandsBatchRequest()
    {
    }

    /// <summary>
    /// A negative hash costs ten bytes on the wire while a small positive one is short: -1234 takes
    /// ten bytes, 1234 takes two.
    /// </summary>
    private int _hashCode = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hashCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hashCode
    {
      get { return _hashCode; }
      set { _hashCode = value; }
    }

    /// <summary>
    /// Zero equals the default and is not written, so a reader cannot tell an explicit count of 0
    /// from an absent one.
    /// </summary>
    private int _CommandCount = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CommandCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CommandCount
    {
      get { return _CommandCount; }
      set { _CommandCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Declares no members. Any fields it receives end up in the extension object.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"SyncTime")]
  [global::System.Serializable]
  public class SyncTime : global::ProtoBuf.IExtensible {
    public SyncTime()
    {
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Empty like SyncTime, so setting it on Request is the whole message: key 50 ((6 &lt;&lt; 3) |
  /// 2) and a zero length.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ResetRequest")]
  [global::System.Serializable]
  public class ResetRequest : global::ProtoBuf.IExtensible {
    public ResetRequest()
    {
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Empty marker contract. At tag 18 in Request it costs three bytes when set and nothing when
  /// null.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DeleteAccount")]
  [global::System.Serializable]
  public class DeleteAccount : global::ProtoBuf.IExtensible {
    public DeleteAccount()
    {
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Empty marker contract, referenced from Request at tag 17.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"AddPolicyLog")]
  [global::System.Serializable]
  public class AddPolicyLog : global::ProtoBuf.IExtensible {
    public AddPolicyLog()
    {
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs an id string with a Forced flag. The PlayGames and GameCenter contracts below repeat
  /// this shape, using tags 1 and 2 as well.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"SetFacebookIdRequest")]
  [global::System.Serializable]
  public class SetFacebookIdRequest : global::ProtoBuf.IExtensible {
    public SetFacebookIdRequest()
    {
    }

    /// <summary>
    /// An empty id equals the default and is omitted, so a receiver sees no tag 1 rather than an
    /// empty string.
    /// </summary>
    private string _FacebookId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FacebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FacebookId
    {
      get { return _FacebookId; }
      set { _FacebookId = value; }
    }

    /// <summary>
    /// False is the default, so only Forced = true reaches the wire, as key 16 ((2 &lt;&lt; 3) | 0)
    /// followed by 1.
    /// </summary>
    private bool _Forced = false;
    [global::System.ComponentModel.DefaultValue(false)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Forced", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Forced
    {
      get { return _Forced; }
      set { _Forced = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same tag layout as SetFacebookIdRequest. It is sent under tag 20 of Request instead of tag 8.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"SetPlayGamesIdRequest")]
  [global::System.Serializable]
  public class SetPlayGamesIdRequest : global::ProtoBuf.IExtensible {
    public SetPlayGamesIdRequest()
    {
    }

    private string _PlayGamesId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayGamesId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayGamesId
    {
      get { return _PlayGamesId; }
      set { _PlayGamesId = value; }
    }

    private bool _Forced = false;
    [global::System.ComponentModel.DefaultValue(false)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Forced", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Forced
    {
      get { return _Forced; }
      set { _Forced = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same tag layout again, carried in Request under tag 21.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"SetGameCenterIdRequest")]
  [global::System.Serializable]
  public class SetGameCenterIdRequest : global::ProtoBuf.IExtensible {
    public SetGameCenterIdRequest()
    {
    }

    private string _GameCenterId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GameCenterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GameCenterId
    {
      get { return _GameCenterId; }
      set { _GameCenterId = value; }
    }

    private bool _Forced = false;
    [global::System.ComponentModel.DefaultValue(false)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Forced", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Forced
    {
      get { return _Forced; }
      set { _Forced = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Declares only tags 2 and 6. The gap does not affect encoding, and other tags arriving in a
  /// stream go to the extension object.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GetProfileByFacebookIdRequest")]
  [global::System.Serializable]
  public class GetProfileByFacebookIdRequest : global::ProtoBuf.IExtensible {
    public GetProfileByFacebookIdRequest()
    {
    }

    private string _FacebookId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FacebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FacebookId
    {
      get { return _FacebookId; }
      set { _FacebookId = value; }
    }

    /// <summary>
    /// A PlayerId of 0 is omitted, so on read an absent id and an explicit 0 look the same.
    /// </summary>
    private int _PlayerId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerId
    {
      get { return _PlayerId; }
      set { _PlayerId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Repeated field: each list element is written as its own tag-1 entry, so three arrays produce
  /// three length-delimited fields in list order.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"BenchmarkRequest")]
  [global::System.Serializable]
  public class BenchmarkRequest : global::ProtoBuf.IExtensible {
    public BenchmarkRequest()
    {
    }
    
    /// <summary>
    /// The list is readonly with no setter, so the deserializer adds into the instance this
    /// initializer creates instead of replacing it, and merging a stream into an existing object
    /// appends after the entries already there. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _SerializedRequest = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(1, Name=@"SerializedRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> SerializedRequest
    {
      get { return _SerializedRequest; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Bundles four independent byte arrays at tags 1 to 4. Each is null by default and left out when
  /// null, and the class neither links them nor checks their contents.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DataCollection")]
  [global::System.Serializable]
  public class DataCollection : global::ProtoBuf.IExtensible {
    public DataCollection()
    {
    }

    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] Request { get; set; }

    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] Response { get; set; }

    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] Data { get; set; }

    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] State { get; set; }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
