/*
 * Wraps a single packet id string, field 1 of a protobuf-net message; fields it does not declare
 * are kept aside while reading.
 */
using System;
using System.ComponentModel;

namespace S {
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"CommandBuyMoney")]
	public class CommandBuyMoney : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;

        public CommandBuyMoney()
        {

        }

        /// <summary>
        /// An empty id is omitted on write, so a receiver cannot tell an empty id from a missing
        /// one; both read back as "".
        /// </summary>
        private string _PacketId = "";
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"PacketId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string PacketId {
            get { return _PacketId; }
            set { _PacketId = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
