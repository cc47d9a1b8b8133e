/*
 * Declares protobuf-net message contracts for character customization, weapon and banner choices,
 * unlock notifications and energy commands, plus the two enums they carry. Each class only holds
 * data. A public parameterless constructor lets the serializer create it, and each property is
 * bound to a fixed field number. Private extension storage keeps fields this schema does not know.
 * A field left at its declared default is not written, so a receiver reads an absent field as that
 * default, and nothing here checks ids, colours or enum values.
 */
namespace S
{
  /// <summary>
  /// Pairs a style group id with an experience count; both are optional, so a new instance
  /// serializes to zero bytes until either leaves "" or 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StyleGroupState")]
  public class StyleGroupState : global::ProtoBuf.IExtensible
  {
    public StyleGroupState() {}
    
    /// <summary>
    /// Initialised to the same empty string named in DefaultValue; the two must stay equal,
    /// otherwise a value the writer skipped as default would read back as the initialiser's value
    /// instead.
    /// </summary>
    private string _StyleGroupId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StyleGroupId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string StyleGroupId
    {
      get { return _StyleGroupId; }
      set { _StyleGroupId = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint, so 150 takes two bytes and any negative value takes
    /// ten; 0 matches the default and is not written.
    /// </summary>
    private int _Exp = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing true; it keeps
    /// unrecognised fields read from the wire so they are written out again when this object is
    /// reserialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Names one energy type; EnergyTypeStandard is the default and is omitted, so an empty message
  /// and an explicit Standard request produce the same bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandDebugFullEnergy")]
  public class CommandDebugFullEnergy : global::ProtoBuf.IExtensible
  {
    public CommandDebugFullEnergy() {}
    
    /// <summary>
    /// The enum travels as its numeric value, e.g. EnergyTypeMK is written as varint 2.
    /// </summary>
    private S.EnergyType _EnergyType = S.EnergyType.EnergyTypeStandard;
    [global::System.ComponentModel.DefaultValue(S.EnergyType.EnergyTypeStandard)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"EnergyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public S.EnergyType EnergyType
    {
      get { return _EnergyType; }
      set { _EnergyType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries the part, id and colour to apply; with all three at default (Body, "", "") the message
  /// contains no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandChangeCustomization")]
  public class CommandChangeCustomization : global::ProtoBuf.IExtensible
  {
    public CommandChangeCustomization() {}
    
    /// <summary>
    /// Body is value 0 and the default, so a body change sends no Part field and the reader falls
    /// back to Body.
    /// </summary>
    private S.CustomizationPart _Part = S.CustomizationPart.CustomizationPartBody;
    [global::System.ComponentModel.DefaultValue(S.CustomizationPart.CustomizationPartBody)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public S.CustomizationPart Part
    {
      get { return _Part; }
      set { _Part = value; }
    }
    private string _Id = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Kept as free text; its format is not parsed or checked here.
    /// </summary>
    private string _Color = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Color", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Color
    {
      get { return _Color; }
      set { _Color = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a single weapon id under field 1; an empty id is not written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandChangeWeapon")]
  public class CommandChangeWeapon : global::ProtoBuf.IExtensible
  {
    public CommandChangeWeapon() {}
    
    private string _WeaponId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"WeaponId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string WeaponId
    {
      get { return _WeaponId; }
      set { _WeaponId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only field number 1 identifies the value on the wire; the lowercase Name text affects
  /// generated schema, not the encoded bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandWeaponUnlockNotification")]
  public class CommandWeaponUnlockNotification : global::ProtoBuf.IExtensible
  {
    public CommandWeaponUnlockNotification() {}
    
    private string _weaponId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weaponId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string weaponId
    {
      get { return _weaponId; }
      set { _weaponId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same single-field layout as CommandSetBanner, but a separate type, so the two are told apart
  /// by which message is expected, not by their bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandOpenNewBanner")]
  public class CommandOpenNewBanner : global::ProtoBuf.IExtensible
  {
    public CommandOpenNewBanner() {}
    
    private string _BannerId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BannerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BannerId
    {
      get { return _BannerId; }
      set { _BannerId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries two repeated fields, parts and customization ids, either of which may be empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandCustomizationUnlockNotification")]
  public class CommandCustomizationUnlockNotification : global::ProtoBuf.IExtensible
  {
    public CommandCustomizationUnlockNotification() {}
    
    /// <summary>
    /// Read-only with a getter only, so the serializer adds decoded entries to this existing list
    /// instead of replacing it; deserializing into an instance that already has items appends to
    /// them. Not packed, so each part is written as its own tagged varint.
    /// </summary>
    private readonly global::System.Collections.Generic.List<S.CustomizationPart> _slot = new global::System.Collections.Generic.List<S.CustomizationPart>();
    [global::ProtoBuf.ProtoMember(1, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<S.CustomizationPart> slot
    {
      get { return _slot; }
    }
  
    /// <summary>
    /// Each string is written as its own length-prefixed entry under field 2; this list and slot
    /// are read and written separately and their counts are not compared here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _customizationId = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"customizationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> customizationId
    {
      get { return _customizationId; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Banner id is optional; an empty string is omitted and reads back as "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandSetBanner")]
  public class CommandSetBanner : global::ProtoBuf.IExtensible
  {
    public CommandSetBanner() {}
    
    private string _BannerId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BannerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BannerId
    {
      get { return _BannerId; }
      set { _BannerId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has no fields, so it serializes to zero bytes unless extension data was kept from an earlier
  /// read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandResetEnergySpentTimestamp")]
  public class CommandResetEnergySpentTimestamp : global::ProtoBuf.IExtensible
  {
    public CommandResetEnergySpentTimestamp() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Uses the same field numbers and types as CommandChangeCustomization (1 Part, 2 Id, 3 Color),
  /// so bytes written by either class decode into the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CustomizationPartState")]
  public class CustomizationPartState : global::ProtoBuf.IExtensible
  {
    public CustomizationPartState() {}
    
    /// <summary>
    /// Defaults to Body, matching DefaultValue, so a state for the body part sends no Part field.
    /// </summary>
    private S.CustomizationPart _Part = S.CustomizationPart.CustomizationPartBody;
    [global::System.ComponentModel.DefaultValue(S.CustomizationPart.CustomizationPartBody)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public S.CustomizationPart Part
    {
      get { return _Part; }
      set { _Part = value; }
    }
    private string _Id = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private string _Color = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Color", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Color
    {
      get { return _Color; }
      set { _Color = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Only the numeric values travel on the wire, so renumbering or reusing a value changes the
    /// meaning of stored and in-flight messages; Body at 0 also serves as the default for Part
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CustomizationPart")]
    public enum CustomizationPart
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"CustomizationPartBody", Value=0)]
      CustomizationPartBody = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CustomizationPartHead", Value=1)]
      CustomizationPartHead = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CustomizationPartLegs", Value=2)]
      CustomizationPartLegs = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CustomizationPartWeapon", Value=3)]
      CustomizationPartWeapon = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CustomizationPartBanner", Value=4)]
      CustomizationPartBanner = 4,
            
      /// <summary>
      /// Highest value, 5; adding a part means taking a new unused number rather than shifting
      /// existing ones.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CustomizationPartWeaponZoom", Value=5)]
      CustomizationPartWeaponZoom = 5
    }
  
    /// <summary>
    /// Numbers here are what CommandDebugFullEnergy writes; Standard at 0 is its default and is
    /// left unwritten.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnergyType")]
    public enum EnergyType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"EnergyTypeStandard", Value=0)]
      EnergyTypeStandard = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EnergyTypePVP", Value=1)]
      EnergyTypePVP = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EnergyTypeMK", Value=2)]
      EnergyTypeMK = 2,
            
      /// <summary>
      /// Highest value, 3; any new type needs a fresh number so older payloads keep their meaning.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"EnergyTypeAdvertisement", Value=3)]
      EnergyTypeAdvertisement = 3
    }
  
}
