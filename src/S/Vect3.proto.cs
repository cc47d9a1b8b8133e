/*
 * Represents a 3D position as three optional 32-bit float fields, X, Y and Z with tags 1 to 3,
 * used as an embedded protobuf-net message. A zero component is not written, so the point (0, 0,
 * 0) encodes as an empty message and reads back as all zeros.
 */
using System;
using System.ComponentModel;

namespace S {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Vect3")]
    public class Vect3 : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        public Vect3() { }

        /// <summary>
        /// FixedSize writes each set component as 4 bytes plus a 1-byte tag, so (1, 0, 2) takes 10
        /// bytes.
        /// </summary>
        private float _X = default(float);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float X {
            get { return _X; }
            set { _X = value; }
        }

        private float _Y = default(float);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"Y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Y {
            get { return _Y; }
            set { _Y = value; }
        }

        private float _Z = default(float);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Z {
            get { return _Z; }
            set { _Z = value; }
        }

        /// <summary>
        /// Unknown tags read into a Vect3 are kept here and written again with it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
