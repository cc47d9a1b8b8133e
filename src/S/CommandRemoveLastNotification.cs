/*
 * Defines a protobuf-net message with no declared fields; its only state is extension storage for
 * fields the contract does not declare.
 */
namespace S
{
    using ProtoBuf;
    using System;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommandRemoveLastNotification")]
    public class CommandRemoveLastNotification : global::ProtoBuf.IExtensible
    {
        public CommandRemoveLastNotification() {}

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this to read that storage, creating it only when createIfMissing is
        /// true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
