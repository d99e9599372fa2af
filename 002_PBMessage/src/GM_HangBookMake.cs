/*
 * Pairs a required roleId and gemId as protobuf-net fields 1 and 2, both varint-encoded and
 * written even when zero.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_HangBookMake")]
    [global::System.Serializable]
    public class GM_HangBookMake : global::ProtoBuf.IExtensible
    {
        private int _roleId;
        private int _gemId;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// No check ties roleId to a valid role: any int is accepted and sent as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// Field 2 with wire type 0 gives tag byte 0x10, so a gemId of 5 is sent as 10 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"gemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gemId
        {
            get { return _gemId; }
            set { _gemId = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
