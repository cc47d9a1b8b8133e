/*
 * Holds an ordered list of battle records, written by protobuf-net as repeated field 1 with each
 * record as an embedded message, keeping unknown fields for round trips.
 */
using System;
using System.Collections.Generic;

namespace S {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"BattleProtocol")]
    public class BattleProtocol : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        public BattleProtocol() { }


        /// <summary>
        /// The readonly list is never replaced; deserializing adds to it, so reading into an
        /// instance that already holds records appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleProtocolRecord> _Records = new global::System.Collections.Generic.List<BattleProtocolRecord>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"Records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BattleProtocolRecord> Records {
            get { return _Records; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
