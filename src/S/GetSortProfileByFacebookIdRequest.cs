/*
 * Declares a protobuf-net contract whose tags 2 to 7 and wire types match
 * GetFriendsSortProfileByFacebookIdRequest field for field; the two differ only in contract Name,
 * so either can read the other's bytes. Optional scalar fields left at their default are not
 * written. Fields with tags it does not know are held in extensionObject and sent back out on
 * reserialize.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace S
{
    //请求指定的玩家好友列表
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetSortProfileByFacebookIdRequest")]
    public class GetSortProfileByFacebookIdRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and never replaced; parsed entries are added to it, so reusing
        /// an instance for a second parse keeps the old ids.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _StackIds = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"StackIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> StackIds
        {
            get { return _StackIds; }
        }

        private int _PlayerId = 0;
        /// <summary>
        /// A value of 0 is omitted from the output because it equals DefaultValue, and a missing
        /// tag leaves the field at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"PlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; }
        }

        private float _fromPower = 0f;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fromPower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fromPower
        {
            get { return _fromPower; }
            set { _fromPower = value; }
        }

        private float _beforePower = 0f;
        /// <summary>
        /// Encoded as a 4-byte float; 0f is treated as default and not sent.
        /// </summary>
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
          /// <summary>
          /// Starts null and is created only when protobuf-net asks with createIfMissing true, such
          /// as when an unknown tag arrives.
          /// </summary>
          private global::ProtoBuf.IExtension extensionObject;
        public GetSortProfileByFacebookIdRequest() { }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
