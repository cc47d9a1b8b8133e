/*
 * Declares a serializable set of response status codes that protobuf-net reads and writes as
 * integer enum values; nothing else is defined here.
 */
namespace S
{
    /// <summary>
    /// The Name given here and on each member is the name used in the protobuf schema, while the
    /// wire carries only the numeric value, so renumbering a member breaks exchange with peers
    /// using the old numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
    public enum ResponseCode
    {
        /// <summary>
        /// Numbering starts at 1, so default(ResponseCode), which is 0, matches no named member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"UNDEFINED_RESPONSE", Value = 1)]
        UNDEFINED_RESPONSE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 2)]
        OK = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"HASH_CHECK_FAILED", Value = 3)]
        HASH_CHECK_FAILED = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"COMMAND_NOT_FOUND", Value = 4)]
        COMMAND_NOT_FOUND = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"BAD_SIGNATURE", Value = 5)]
        BAD_SIGNATURE = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"SERVER_EXCEPTION", Value = 6)]
        SERVER_EXCEPTION = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"EMPTY_REQUEST", Value = 7)]
        EMPTY_REQUEST = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"INCOMPLETE_REQUEST", Value = 8)]
        INCOMPLETE_REQUEST = 8,
        [global::ProtoBuf.ProtoEnum(Name = @"WRONG_CLIENT_VERSION", Value = 9)]
        WRONG_CLIENT_VERSION = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"INVALID_COMMAND_COUNTER", Value = 10)]
        INVALID_COMMAND_COUNTER = 10,
        [global::ProtoBuf.ProtoEnum(Name = @"WRONG_COMMAND_ORDER", Value = 11)]
        WRONG_COMMAND_ORDER = 11,
        [global::ProtoBuf.ProtoEnum(Name = @"LOST_COMMANDS", Value = 12)]
        LOST_COMMANDS = 12,
        [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN_SHARED_LOGIC_EXCEPTION", Value = 13)]
        UNKNOWN_SHARED_LOGIC_EXCEPTION = 13,
        /// <summary>
        /// New codes need a fresh number above 14 to avoid clashing with existing values.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"WRONG_REQUEST_SERIAL_NUMBER", Value = 14)]
        WRONG_REQUEST_SERIAL_NUMBER = 14
    }
}
