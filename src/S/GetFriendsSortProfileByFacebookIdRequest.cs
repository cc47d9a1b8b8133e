/*
 * Defines a protobuf-net message contract carrying a player id, two float values, a version number
 * and two repeated lists: string ids and FacebookModel entries. protobuf-net reads and writes it
 * by tag numbers 2 to 7, so the peer's schema must use the same tags and wire types; the Name
 * strings set the contract and member names. Unknown tags read from the wire are kept through the
 * IExtensible hook and written back out when the object is reserialized.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace S
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetFriendsSortProfileByFacebookIdRequest")]
    public class GetFriendsSortProfileByFacebookIdRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Getter-only and readonly, so callers fill the list with Add rather than replacing it;
        /// deserializing into an existing instance appends to whatever entries are already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _StackIds = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"StackIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> StackIds
        {
            get { return _StackIds; }
        }

        /// <summary>
        /// With IsRequired false and DefaultValue 0, a PlayerId of 0 is not written, so a reader
        /// cannot tell 0 from absent; TwosComplement encodes it as a plain varint, so a negative id
        /// takes 10 bytes.
        /// </summary>
        private int _PlayerId = 0;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; }
        }

        private float _fromPower = 0f;
        /// <summary>
        /// FixedSize writes the float as exactly 4 bytes, and 0f is skipped like the other
        /// defaults.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fromPower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fromPower
        {
            get { return _fromPower; }
            set { _fromPower = value; }
        }

        private float _beforePower = 0f;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"beforePower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float beforePower
        {
            get { return _beforePower; }
            set { _beforePower = value; }
        }

        private readonly global::System.Collections.Generic.List<FacebookModel> _FacebookModels = new global::System.Collections.Generic.List<FacebookModel>();
        [global::ProtoBuf.ProtoMember(6, Name = @"FacebookModels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FacebookModel> FacebookModels
        {
            get { return _FacebookModels; }
        }

        private int _Version = 0;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
          private global::ProtoBuf.IExtension extensionObject;
        public GetFriendsSortProfileByFacebookIdRequest() { }
        /// <summary>
        /// Explicit interface member that protobuf-net calls to store or fetch unknown fields; with
        /// createIfMissing false it may return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
