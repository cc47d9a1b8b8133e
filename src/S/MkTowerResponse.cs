/*
 * Declares a protobuf-net reply contract carrying a bool flag at tag 1 and a long at tag 2, both
 * optional. Unknown tags are kept through IExtensible.
 */
using System;
using ProtoBuf;

namespace S
{
    //试炼之塔回应
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MkTowerResponse")]
    public class MkTowerResponse : global::ProtoBuf.IExtensible
    {
        //显示数字 
        private bool _ShowTimer = false;
        /// <summary>
        /// false equals the declared default and is not written, so an absent tag reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ShowTimer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool ShowTimer
        {
            get { return _ShowTimer; }
            set { _ShowTimer = value; }
        }
        //倒计时 
        private long _EndDate = 0;
        /// <summary>
        /// Written as a signed varint; when 0 it is left out of the message, so a reader sees 0
        /// either way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"EndDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        public MkTowerResponse() { }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
