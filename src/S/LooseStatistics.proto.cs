/*
 * Stores two independent integer counters as varint fields 1 and 2 of a protobuf-net message. Zero
 * counters are omitted from the output. Nothing here ties the two values together or keeps them
 * non-negative.
 */
using System;
using System.ComponentModel;

namespace S {
    /// <summary>
    /// Serialization uses the contract Name "LooseStatistics".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"LooseStatistics")]
    public class LooseStatistics : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        public LooseStatistics() { }

        /// <summary>
        /// TwosComplement writes a plain varint: 300 takes 2 bytes, 0 is skipped, and any negative
        /// value takes 10 bytes.
        /// </summary>
        private int _TotalLoosesAllFights = 0;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"TotalLoosesAllFights", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int TotalLoosesAllFights {
            get { return _TotalLoosesAllFights; }
            set { _TotalLoosesAllFights = value; }
        }

        /// <summary>
        /// Set separately from the all-fights counter; no check keeps it at or below that value.
        /// </summary>
        private int _TotalLoosesPastFights = 0;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"TotalLoosesPastFights", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int TotalLoosesPastFights {
            get { return _TotalLoosesPastFights; }
            set { _TotalLoosesPastFights = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
