/*
 * Captures one animation frame as a protobuf-net message: a frame number, several optional Vect3
 * positions, a frame state, an animation id and a transition flag. Positions are embedded messages
 * that start null. Only positions that were set are written, so a reader gets null for every
 * position the writer left unset. Enum and number fields equal to their defaults are omitted and
 * read back as those defaults.
 */
using System;
using System.ComponentModel;

namespace S {
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MoveFrameData")]
	public class MoveFrameData : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;

		public MoveFrameData() { }


        /// <summary>
        /// Frame 0 equals the default and is not written; any other number, negative ones included,
        /// is written as a varint.
        /// </summary>
        private int _FrameNum = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"FrameNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int FrameNum {
            get { return _FrameNum; }
            set { _FrameNum = value; }
        }

        /// <summary>
        /// Null is not written, so a frame that only sets the tip position carries tag 3 alone and
        /// comes back with this property null; readers must check for null before using X, Y or Z.
        /// </summary>
        private Vect3 _WeaponRootPos = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"WeaponRootPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Vect3 WeaponRootPos {
            get { return _WeaponRootPos; }
            set { _WeaponRootPos = value; }
        }
        private Vect3 _WeaponTipPos = null;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"WeaponTipPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Vect3 WeaponTipPos {
            get { return _WeaponTipPos; }
            set { _WeaponTipPos = value; }
        }
        private Vect3 _AttackerPos = null;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"AttackerPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Vect3 AttackerPos {
            get { return _AttackerPos; }
            set { _AttackerPos = value; }
        }

        /// <summary>
        /// FrameNotActive is both the initial value and the DefaultValue, so an inactive frame adds
        /// no bytes for tag 5.
        /// </summary>
        private MoveFrameState _State = MoveFrameState.FrameNotActive;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(MoveFrameState.FrameNotActive)]
        public MoveFrameState State {
            get { return _State; }
            set { _State = value; }
        }

        /// <summary>
        /// AnimNoneId is omitted the same way, so a frame with no animation reads back with AnimId
        /// still AnimNoneId.
        /// </summary>
        private AnimationId _AnimId = AnimationId.AnimNoneId;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"AnimId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(AnimationId.AnimNoneId)]
        public AnimationId AnimId {
            get { return _AnimId; }
            set { _AnimId = value; }
        }
        /// <summary>
        /// Tags 7 and 8 hold the two collision positions and follow the same null rule as the
        /// weapon and attacker positions.
        /// </summary>
        private Vect3 _ChestCollisionPos = null;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"ChestCollisionPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Vect3 ChestCollisionPos {
            get { return _ChestCollisionPos; }
            set { _ChestCollisionPos = value; }
        }
        private Vect3 _HeadCollisionPos = null;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"HeadCollisionPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Vect3 HeadCollisionPos {
            get { return _HeadCollisionPos; }
            set { _HeadCollisionPos = value; }
        }
        /// <summary>
        /// Only true is written; false is the default and leaves tag 9 out.
        /// </summary>
        private bool _IsInTransition = default(bool);
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"IsInTransition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool IsInTransition {
            get { return _IsInTransition; }
            set { _IsInTransition = value; }
        }
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
