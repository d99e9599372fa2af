/*
 * Wraps one required integer, roleID, as protobuf-net field 1 so it can be sent as a message.
 * Unknown incoming fields are kept in the extension object rather than dropped.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_GoblinShop_Choice_Request")]
    [global::System.Serializable]
    public class GM_GoblinShop_Choice_Request : global::ProtoBuf.IExtensible
    {
        private int _roleID;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Varint-encoded: for example, 300 goes out as tag byte 0x08 followed by 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
