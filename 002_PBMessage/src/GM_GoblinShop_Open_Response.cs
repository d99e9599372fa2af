/*
 * Carries a single required integer, equipTypID, as protobuf-net field 1. The tag, not the name,
 * identifies the value on the wire.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_GoblinShop_Open_Response")]
    [global::System.Serializable]
    public class GM_GoblinShop_Open_Response : global::ProtoBuf.IExtensible
    {
        private int _equipTypID;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Changing this tag number, not the property name, is what would stop an existing reader
        /// from finding the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"equipTypID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equipTypID
        {
            get { return _equipTypID; }
            set { _equipTypID = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
