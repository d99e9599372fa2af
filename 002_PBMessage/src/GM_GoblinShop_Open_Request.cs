/*
 * Packs two required integers, shopType and openType, into a protobuf-net message as fields 1 and
 * 2. The code gives no meaning to particular values, and both are sent as plain varints even when
 * zero.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_GoblinShop_Open_Request")]
    [global::System.Serializable]
    public class GM_GoblinShop_Open_Request : global::ProtoBuf.IExtensible
    {
        private int _shopType;
        private int _openType;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"shopType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopType
        {
            get { return _shopType; }
            set { _shopType = value; }
        }

        /// <summary>
        /// Both fields are required, so with shopType 0 and openType 0 the message still carries
        /// both of them: bytes 08 00 10 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"openType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int openType
        {
            get { return _openType; }
            set { _openType = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
