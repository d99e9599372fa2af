/*
 * Holds a three-field protobuf-net message: an unsigned connect value, an operation result and an
 * account id. Each field is marked required, so it is written to the wire even when it is zero.
 * The extension object keeps any fields the reader does not recognise.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_SealAccountReturn")]
    [global::System.Serializable]
    public class GMTool_SealAccountReturn : global::ProtoBuf.IExtensible
    {
        private uint _connect;
        private int _operation_result;
        private int _accountid;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"connect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"operation_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int operation_result
        {
            get { return _operation_result; }
            set { _operation_result = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"accountid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int accountid
        {
            get { return _accountid; }
            set { _accountid = value; }
        }

        /// <summary>
        /// protobuf-net calls this to reach stored unknown fields. With createIfMissing false it
        /// returns null until one has been kept, so no store is created for messages that have
        /// none.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
