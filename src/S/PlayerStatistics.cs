/*
 * Holds a player's money total and two lists of name-count pairs, serialized by protobuf-net under
 * tags 1, 3 and 4.
 */
using System;
using S;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace S
{
  [global::System.Serializable, ProtoContract(Name = @"PlayerStatistics")]
  public class PlayerStatistics : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public PlayerStatistics() { }
    
    private int _TotalMoney = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint. A total of 0 equals the default and is skipped, 300
    /// takes two bytes, and any negative total takes ten.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"TotalMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int TotalMoney
    {
      get { return _TotalMoney; }
      set { _TotalMoney = value; }
    }
        
    #region Statistics

    /// <summary>
    /// The list is created once and has no setter, so protobuf-net adds decoded items to this same
    /// list. Reading into an instance that already has items appends to them, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<NameCountStruct> _Styles = new List<NameCountStruct>();
    [global::ProtoBuf.ProtoMember(3, Name = @"Styles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<NameCountStruct> Styles { get { return _Styles; } }

    private readonly List<NameCountStruct> _Weapons = new List<NameCountStruct>();
    [global::ProtoBuf.ProtoMember(4, Name = @"Weapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<NameCountStruct> Weapons { get { return _Weapons; } }

    #endregion

    #region Implementation of ProtoBuf.IExtensible

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
  }
}
