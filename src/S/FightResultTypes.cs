/*
 * Defines protobuf-net wire contracts for fight outcomes: tallies of fights within a tier, the
 * result and counters of one PvP fight, and a tower notification that carries a message kind and a
 * mode. Each class is a property bag with no logic, and protobuf-net reads and writes its
 * properties by the field numbers in the ProtoMember attributes. Fields no property maps to are
 * kept in the extension object, so they survive a read-then-write round trip. Compatibility
 * depends on the field numbers, not on property names or their order in the file.
 */
namespace S
{
  /// <summary>
  /// Serializable and ProtoContract together let this type go through both .NET serialization and
  /// protobuf-net, and the contract Name is the message name protobuf-net uses.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnTierFightStatistics")]
  public class OnTierFightStatistics : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds unrecognised wire fields for this message and stays null until GetExtensionObject is
    /// asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// The initializer must match DefaultValue. protobuf-net skips writing a value equal to
    /// DefaultValue, so the reader falls back to this initializer, and a mismatch would turn a sent
    /// zero into a different number.
    /// </summary>
    private int _TotalFight = (int)0;
    /// <summary>
    /// TwosComplement writes a plain varint, so small non-negative counts take one or two bytes
    /// while any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TotalFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int TotalFight
    {
      get { return _TotalFight; }
      set { _TotalFight = value; }
    }
    private int _WinFight = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"WinFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int WinFight
    {
      get { return _WinFight; }
      set { _WinFight = value; }
    }
    /// <summary>
    /// The setters do no validation, so negative or inconsistent counts are stored and serialized
    /// as given.
    /// </summary>
    private int _LoseFight = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"LoseFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int LoseFight
    {
      get { return _LoseFight; }
      set { _LoseFight = value; }
    }
    private int _TryBossWin = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TryBossWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int TryBossWin
    {
      get { return _TryBossWin; }
      set { _TryBossWin = value; }
    }
    /// <summary>
    /// This is an explicit IExtensible implementation. It allocates the store into extensionObject
    /// only when createIfMissing is true and otherwise may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandPvpProcessResults")]
  public class CommandPvpProcessResults : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Draw is both the initializer and the DefaultValue, so a Draw result is never written and a
    /// message lacking field 1 reads back as Draw.
    /// </summary>
    private EloRatingGameResult _Result = EloRatingGameResult.Draw;
    /// <summary>
    /// The enum goes on the wire as its underlying integer, so changing the enum's member values
    /// changes how old messages decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EloRatingGameResult.Draw)]
    public EloRatingGameResult Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _PlayerHits = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PlayerHits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int PlayerHits
    {
      get { return _PlayerHits; }
      set { _PlayerHits = value; }
    }
    private int _OpponentPoints = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"OpponentPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int OpponentPoints
    {
      get { return _OpponentPoints; }
      set { _OpponentPoints = value; }
    }
    private int _OpponentHits = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"OpponentHits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int OpponentHits
    {
      get { return _OpponentHits; }
      set { _OpponentHits = value; }
    }
    /// <summary>
    /// This string is written length-prefixed in UTF-8. A value equal to the initializer is omitted
    /// and then restored from the initializer when the message is read.
    /// </summary>
    private string _CurrentLevel = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"CurrentLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CurrentLevel
    {
      get { return _CurrentLevel; }
      set { _CurrentLevel = value; }
    }
    /// <summary>
    /// A false flag is never written, so only a true value costs bytes.
    /// </summary>
    private bool _DefendActionUsed = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"DefendActionUsed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool DefendActionUsed
    {
      get { return _DefendActionUsed; }
      set { _DefendActionUsed = value; }
    }
    private int _Blocks = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Blocks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int Blocks
    {
      get { return _Blocks; }
      set { _Blocks = value; }
    }
    private int _PlayerPoints = (int)0;
    /// <summary>
    /// PlayerPoints takes field 8 even though it sits beside the other player counters, because
    /// wire identity follows the number and not the grouping.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"PlayerPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int PlayerPoints
    {
      get { return _PlayerPoints; }
      set { _PlayerPoints = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandMkTowerNotification")]
  public class CommandMkTowerNotification : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// A notification without field 1 decodes as TowerFinished.
    /// </summary>
    private TowerMessage _TowerMessage = TowerMessage.TowerFinished;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TowerMessage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TowerMessage.TowerFinished)]
    public TowerMessage TowerMessage
    {
      get { return _TowerMessage; }
      set { _TowerMessage = value; }
    }
    /// <summary>
    /// A notification without field 2 decodes as Normal mode.
    /// </summary>
    private MkTowerMode _MkTowerMode = MkTowerMode.Normal;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MkTowerMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MkTowerMode.Normal)]
    public MkTowerMode MkTowerMode
    {
      get { return _MkTowerMode; }
      set { _MkTowerMode = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
