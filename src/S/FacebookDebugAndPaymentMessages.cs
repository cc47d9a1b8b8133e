/*
 * Defines protobuf-net message contracts that travel as serialized bytes: an id-and-name record,
 * debug requests and replies with a fixed set of generic string, int and float slots, a reply
 * carrying a raw byte payload, and a payment validation request and its result. Each class only
 * holds properties and has no logic. The serializer maps each property to its tag number and
 * leaves out any value equal to its declared default. Every class also implements IExtensible, so
 * fields whose tags it does not declare are kept when a message is read and written back out.
 */
using System;




using ProtoBuf;

using System.ComponentModel;

namespace S {
    /// <summary>
    /// Only tag numbers go on the wire. The Name values are used for naming and schema output, so a
    /// property can be renamed without affecting peers. Changing a tag number or a field's type
    /// breaks every existing reader and writer of this message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FacebookModel")]

    public class FacebookModel : global::ProtoBuf.IExtensible

    {

        /// <summary>
        /// The initializer matches the DefaultValue attribute below. A new object and one read from
        /// a message without tag 1 therefore hold the same value, and serializing that value writes
        /// nothing.
        /// </summary>
        private string _Id = "";

        /// <summary>
        /// DataFormat.Default on a string gives a length-prefixed UTF-8 field. IsRequired false
        /// lets the writer skip it and lets the reader accept its absence.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string Id

        {

            get { return _Id; }

            set { _Id = value; }

        }

        private string _Name = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string Name

        {

            get { return _Name; }

            set { _Name = value; }

        }
        /// <summary>
        /// Holds the raw fields whose tags this class does not declare, so they can be written out
        /// again unchanged. It stays null until protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Implemented explicitly, so it can be reached only through the IExtensible interface and
        /// is not part of the message's public members.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

        {

            // Extensible.GetExtensionObject stores a new extension in the ref field when asked to
            // create one, and otherwise returns what is already there. Each instance therefore
            // keeps a single extension store across calls.
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        }

    }

    /// <summary>
    /// Both fields are optional. A request with neither set serializes to zero bytes, because each
    /// value equals its declared default.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DebugAllPlayersRequest")]

    public class DebugAllPlayersRequest : global::ProtoBuf.IExtensible

    {

        private int _Limit = default(int);

        /// <summary>
        /// TwosComplement writes the int as a plain varint. For example, 100 takes one byte and 300
        /// takes two. A negative Limit is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int Limit

        {

            get { return _Limit; }

            set { _Limit = value; }

        }

        private bool _CheckUpdateVersion = default(bool);

        /// <summary>
        /// A bool is written as a varint 0 or 1. Because false is the default, only true ever
        /// appears on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"CheckUpdateVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool CheckUpdateVersion

        {

            get { return _CheckUpdateVersion; }

            set { _CheckUpdateVersion = value; }

        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

        {

            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        }

    }

    /// <summary>
    /// Generic debug call with Id at tag 1 and three slots each of string, int and float at tags 2
    /// through 10. What each slot means is set only by the code that fills and reads it, not by
    /// this contract.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DebugCustomRequest")]

    public class DebugCustomRequest : global::ProtoBuf.IExtensible

    {

        private string _Id = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string Id

        {

            get { return _Id; }

            set { _Id = value; }

        }

        private string _StringParam1 = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"StringParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string StringParam1

        {

            get { return _StringParam1; }

            set { _StringParam1 = value; }

        }

        private string _StringParam2 = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"StringParam2", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string StringParam2

        {

            get { return _StringParam2; }

            set { _StringParam2 = value; }

        }

        private string _StringParam3 = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"StringParam3", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string StringParam3

        {

            get { return _StringParam3; }

            set { _StringParam3 = value; }

        }

        private int _IntParam1 = default(int);

        /// <summary>
        /// The int slots use the same varint encoding as Limit, so small non-negative numbers stay
        /// compact and zero costs nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"IntParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int IntParam1

        {

            get { return _IntParam1; }

            set { _IntParam1 = value; }

        }

        private int _IntParam2 = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"IntParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int IntParam2

        {

            get { return _IntParam2; }

            set { _IntParam2 = value; }

        }

        private int _IntParam3 = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"IntParam3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int IntParam3

        {

            get { return _IntParam3; }

            set { _IntParam3 = value; }

        }

        private float _FloatParam1 = default(float);

        /// <summary>
        /// FixedSize writes each float as four little-endian IEEE 754 bytes after a one-byte tag.
        /// So 0.5f costs five bytes, while 0f, the default, is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"FloatParam1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]

        [global::System.ComponentModel.DefaultValue(default(float))]

        public float FloatParam1

        {

            get { return _FloatParam1; }

            set { _FloatParam1 = value; }

        }

        private float _FloatParam2 = default(float);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"FloatParam2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]

        [global::System.ComponentModel.DefaultValue(default(float))]

        public float FloatParam2

        {

            get { return _FloatParam2; }

            set { _FloatParam2 = value; }

        }

        private float _FloatParam3 = default(float);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"FloatParam3", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]

        [global::System.ComponentModel.DefaultValue(default(float))]

        public float FloatParam3

        {

            get { return _FloatParam3; }

            set { _FloatParam3 = value; }

        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

        {

            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        }

    }

    /// <summary>
    /// Reply keyed by FacebookId that may carry an opaque Profile blob. HasProfile is a separate
    /// field, and nothing in this class ties it to Profile, so the two agree only if the sender
    /// sets both consistently.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetSortProfileFacebookResponce")]

    public class GetSortProfileFacebookResponce : global::ProtoBuf.IExtensible

    {

        private string _FacebookId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"FacebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string FacebookId

        {

            get { return _FacebookId; }

            set { _FacebookId = value; }

        }

        /// <summary>
        /// A null array is skipped when writing, and it stays null when the message has no tag 2.
        /// Any bytes that are present are copied as a length-prefixed block without being
        /// interpreted.
        /// </summary>
        private byte[] _Profile = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Profile", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue(null)]

        public byte[] Profile

        {

            get { return _Profile; }

            set { _Profile = value; }

        }

        private bool _HasProfile = default(bool);

        /// <summary>
        /// Defaults to false, so a reader cannot tell an explicit false from a sender that never
        /// set the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"HasProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool HasProfile

        {

            get { return _HasProfile; }

            set { _HasProfile = value; }

        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

        {

            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        }

    }

    /// <summary>
    /// Two counters. A reply in which both are zero serializes to an empty message and decodes back
    /// to zeros, the same as if neither field had been sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DebugAllPlayersResponse")]

    public class DebugAllPlayersResponse : global::ProtoBuf.IExtensible

    {

        private int _SuccessfulCount = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"SuccessfulCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int SuccessfulCount

        {

            get { return _SuccessfulCount; }

            set { _SuccessfulCount = value; }

        }

        private int _FailedCount = default(int);

        /// <summary>
        /// Uses the same varint encoding as SuccessfulCount. A negative count would cost ten bytes,
        /// the same as for Limit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"FailedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]
        public int FailedCount

        {

            get { return _FailedCount; }

            set { _FailedCount = value; }

        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

        {

            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        }

    }

    /// <summary>
    /// Has the same nine slots as DebugCustomRequest but no Id, so its tags start at 1.
    /// StringParam1 is tag 1 here but tag 2 in the request. Bytes written as one type and read as
    /// the other put values in the wrong slots or in the extension store.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DebugCustomResponse")]

    public class DebugCustomResponse : global::ProtoBuf.IExtensible

    {

        private string _StringParam1 = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"StringParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string StringParam1

        {

            get { return _StringParam1; }

            set { _StringParam1 = value; }

        }

        private string _StringParam2 = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"StringParam2", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string StringParam2

        {

            get { return _StringParam2; }

            set { _StringParam2 = value; }

        }

        private string _StringParam3 = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"StringParam3", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string StringParam3

        {

            get { return _StringParam3; }

            set { _StringParam3 = value; }

        }

        private int _IntParam1 = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"IntParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int IntParam1

        {

            get { return _IntParam1; }

            set { _IntParam1 = value; }

        }

        private int _IntParam2 = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"IntParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int IntParam2

        {

            get { return _IntParam2; }

            set { _IntParam2 = value; }

        }

        private int _IntParam3 = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"IntParam3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int IntParam3

        {

            get { return _IntParam3; }

            set { _IntParam3 = value; }

        }

        private float _FloatParam1 = default(float);

        /// <summary>
        /// FloatParam1 is tag 7 here but tag 8 in the request, so float slots cannot be matched
        /// across the two messages by tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"FloatParam1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]

        [global::System.ComponentModel.DefaultValue(default(float))]

        public float FloatParam1

        {

            get { return _FloatParam1; }

            set { _FloatParam1 = value; }

        }

        private float _FloatParam2 = default(float);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"FloatParam2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]

        [global::System.ComponentModel.DefaultValue(default(float))]

        public float FloatParam2

        {

            get { return _FloatParam2; }

            set { _FloatParam2 = value; }

        }

        private float _FloatParam3 = default(float);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"FloatParam3", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]

        [global::System.ComponentModel.DefaultValue(default(float))]

        public float FloatParam3

        {

            get { return _FloatParam3; }

            set { _FloatParam3 = value; }

        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

        {

            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        }

    }

    /// <summary>
    /// Payment validation input: receipt and transaction strings from a store, a username, the
    /// store kind and the product. All six fields are optional on the wire, so whatever consumes
    /// this message receives any subset of them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ValidatePayment")]

    public class ValidatePayment : global::ProtoBuf.IExtensible

    {

        /// <summary>
        /// The receipt is carried as an opaque string. This class neither parses nor limits it, so
        /// its length is bounded only by what the serializer and transport accept.
        /// </summary>
        private string _Receipt = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string Receipt

        {

            get { return _Receipt; }

            set { _Receipt = value; }

        }

        private string _TransactionId = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"TransactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string TransactionId

        {

            get { return _TransactionId; }

            set { _TransactionId = value; }

        }

        private string _StoreSpecificId = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"StoreSpecificId", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string StoreSpecificId

        {

            get { return _StoreSpecificId; }

            set { _StoreSpecificId = value; }

        }

        private string _Username = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Username", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string Username

        {

            get { return _Username; }

            set { _Username = value; }

        }

        /// <summary>
        /// The default is IOSAppStore, so that value is never written, and a message without tag 5
        /// decodes as IOSAppStore. On the wire an explicit IOSAppStore and a missing field are
        /// therefore the same. The enum is written as a varint.
        /// </summary>
        private StoreType _StoreType = StoreType.IOSAppStore;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"StoreType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(StoreType.IOSAppStore)]

        public StoreType StoreType

        {

            get { return _StoreType; }

            set { _StoreType = value; }

        }

        /// <summary>
        /// Kept as text rather than as a Guid, so this class does not check its format. The
        /// response's ProductGuid uses tag 1 rather than 6.
        /// </summary>
        private string _ProductGuid = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ProductGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string ProductGuid

        {

            get { return _ProductGuid; }

            set { _ProductGuid = value; }

        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

        {

            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        }

    }

    /// <summary>
    /// Reply to ValidatePayment that carries a product identifier and a validation outcome. Both
    /// fields are optional and take their defaults when absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ValidatePaymentResponse")]

    public class ValidatePaymentResponse : global::ProtoBuf.IExtensible

    {

        private string _ProductGuid = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ProductGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]

        [global::System.ComponentModel.DefaultValue("")]

        public string ProductGuid

        {

            get { return _ProductGuid; }

            set { _ProductGuid = value; }

        }

        /// <summary>
        /// The default is TransactionAlreadyExsist. That outcome is left out when writing, and any
        /// reply without tag 2, including one whose only field is ProductGuid, decodes as that
        /// outcome.
        /// </summary>
        private ValidationResult _ValidationResult = S.ValidationResult.TransactionAlreadyExsist;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ValidationResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(S.ValidationResult.TransactionAlreadyExsist)]

        public ValidationResult ValidationResult

        {

            get { return _ValidationResult; }

            set { _ValidationResult = value; }

        }
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Works the same way as the other extension hooks in this file. Each message class keeps
        /// its own extension field, so unknown tags stay with the instance that read them.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)

        {

            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        }

    }

}
