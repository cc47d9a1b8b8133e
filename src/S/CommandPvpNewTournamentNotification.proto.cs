/*
 * Sends one tournament id as optional string field 1 of a protobuf-net message, preserving
 * undeclared fields through the extension object.
 */
using System;
using System.ComponentModel;

namespace S {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"CommandPvpNewTournamentNotification")]
    public class CommandPvpNewTournamentNotification : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        public CommandPvpNewTournamentNotification() { }

        /// <summary>
        /// Writing skips an empty id because it equals DefaultValue, and reading a message without
        /// tag 1 leaves the initial "", so the property never comes back null.
        /// </summary>
        private string _TournamentId = "";
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"TournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string TournamentId {
            get { return _TournamentId; }
            set { _TournamentId = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
