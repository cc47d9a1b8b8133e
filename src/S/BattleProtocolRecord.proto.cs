/*
 * Describes one battle record as an optional-field protobuf-net message: distance and timestamp as
 * 32-bit floats, action and result as varint enums, plus a flag. A field equal to its DefaultValue
 * is left out when writing. It therefore reads back as the initial value it already holds, so
 * defaults and initializers must stay in step. Unknown tags found while reading go to the
 * extension object.
 */
using System;
using System.ComponentModel;

namespace S {
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"BattleProtocolRecord")]
	public class BattleProtocolRecord : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;

		public BattleProtocolRecord() { }

		private float _Distance = default(float);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"Distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Distance {
            get { return _Distance; }
            set { _Distance = value; }
        }

        /// <summary>
        /// Starts at BattleActionType.Null, matching its DefaultValue, so a record whose action was
        /// never set writes no tag 2.
        /// </summary>
        private BattleActionType _Action = BattleActionType.Null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"Action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(BattleActionType.Null)]
        public BattleActionType Action {
            get { return _Action; }
            set { _Action = value; }
        }

        private BattleProtocolRecordResult _Result = S.BattleProtocolRecordResult.ActionResultNull;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(BattleProtocolRecordResult.ActionResultNull)]
        public BattleProtocolRecordResult Result {
            get { return _Result; }
            set { _Result = value; }
        }

        /// <summary>
        /// A float keeps about seven significant digits; at 100000 adjacent values are 0.0078125
        /// apart, so finer steps are lost on large timestamps.
        /// </summary>
        private float _Timestamp = default(float);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"Timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Timestamp {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        /// <summary>
        /// False is the default and is not written, so only true produces tag 5 in the output.
        /// </summary>
        private bool _IsBaseRule = default(bool);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"IsBaseRule", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool IsBaseRule {
            get { return _IsBaseRule; }
            set { _IsBaseRule = value; }
        }

		/// <summary>
		/// Gives protobuf-net the store for tags this class does not declare; with createIfMissing
		/// false the result can be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
