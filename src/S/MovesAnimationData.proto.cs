/*
 * Groups move records into two separate repeated fields, man records as tag 1 and woman records as
 * tag 2, each a list of MoveRecordData messages. Both lists start empty and are never replaced.
 */
using System;
using System.Collections.Generic;

namespace S {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MovesAnimationData")]
    public class MovesAnimationData : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        public MovesAnimationData() { }


        /// <summary>
        /// Records are written in list order; an empty list writes nothing for tag 1, and reading
        /// into an existing instance appends.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MoveRecordData> _ManRecords = new global::System.Collections.Generic.List<MoveRecordData>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"ManRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MoveRecordData> ManRecords {
            get { return _ManRecords; }
        }

        /// <summary>
        /// Independent of ManRecords; the two lists may differ in length and order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MoveRecordData> _WomanRecords = new global::System.Collections.Generic.List<MoveRecordData>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"WomanRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MoveRecordData> WomanRecords {
            get { return _WomanRecords; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
