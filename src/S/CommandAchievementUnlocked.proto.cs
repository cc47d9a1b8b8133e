/*
 * Carries a single quest id as optional string field 1 of a protobuf-net message, with unknown
 * fields kept in the extension object.
 */
using System;
using System.ComponentModel;

namespace S {
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"CommandAchievementUnlocked")]
    public class CommandAchievementUnlocked : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        public CommandAchievementUnlocked() { }

        /// <summary>
        /// Empty matches DefaultValue and is not written; a null assigned here is skipped as well
        /// and reads back as empty, because a new instance starts with "".
        /// </summary>
        private string _QuestId = "";
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"QuestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string QuestId {
            get { return _QuestId; }
            set { _QuestId = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
