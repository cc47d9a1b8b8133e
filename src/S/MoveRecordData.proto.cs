/*
 * Records one move as a protobuf-net message: the animations it goes from and to, its action type,
 * a move distance, the ordered frames, and two float parameters. Frames are nested MoveFrameData
 * messages in repeated field 5. The class declares tags 1 to 5, 7 and 8, so a tag 6 in incoming
 * data is not mapped to a property and lands in the extension object. Fields equal to their
 * defaults are skipped when writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace S {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MoveRecordData")]
    public class MoveRecordData : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        public MoveRecordData() { }

        /// <summary>
        /// FromAnim and ToAnim both start at AnimNoneId; a move with neither set writes no tag 1 or
        /// 2.
        /// </summary>
        private AnimationId _FromAnim = AnimationId.AnimNoneId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"FromAnim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(AnimationId.AnimNoneId)]
        public AnimationId FromAnim {
            get { return _FromAnim; }
            set { _FromAnim = value; }
        }

        private AnimationId _ToAnim = AnimationId.AnimNoneId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"ToAnim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(AnimationId.AnimNoneId)]
        public AnimationId ToAnim {
            get { return _ToAnim; }
            set { _ToAnim = value; }
        }

        /// <summary>
        /// Uses the same BattleActionType as BattleProtocolRecord.Action, with Null as the default.
        /// </summary>
        private BattleActionType _ActionType = BattleActionType.Null;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"ActionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(BattleActionType.Null)]
        public BattleActionType ActionType {
            get { return _ActionType; }
            set { _ActionType = value; }
        }

        private float _MoveDistance = default(float);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"MoveDistance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float MoveDistance {
            get { return _MoveDistance; }
            set { _MoveDistance = value; }
        }
        /// <summary>
        /// Keeps frame order as written; deserializing appends to the existing list, so reading
        /// twice into one instance doubles the frames.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MoveFrameData> _Frames = new global::System.Collections.Generic.List<MoveFrameData>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name = @"Frames", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MoveFrameData> Frames {
            get { return _Frames; }
        }
        /// <summary>
        /// Both float parameters use fixed 4-byte encoding and are omitted when exactly 0.
        /// </summary>
        private float _BlendParameter = default(float);
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"BlendParameter", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float BlendParameter {
            get { return _BlendParameter; }
            set { _BlendParameter = value; }
        }
        /// <summary>
        /// Nothing here limits the value to a range; whatever float is set is written as is.
        /// </summary>
        private float _NormalizedTime = default(float);
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"NormalizedTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float NormalizedTime {
            get { return _NormalizedTime; }
            set { _NormalizedTime = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
