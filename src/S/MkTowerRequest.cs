/*
 * Declares an empty protobuf-net request contract with no fields, so it serializes to zero bytes
 * unless unknown fields were captured in extensionObject on an earlier read.
 */
using System;
using ProtoBuf;

namespace S
{
    //试炼之塔请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MkTowerRequest")]
    public class MkTowerRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        public MkTowerRequest() { }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
