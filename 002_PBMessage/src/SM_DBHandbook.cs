/*
 * Holds one handbook id as a required protobuf-net field 1, and SM_DBallHandbook carries a list of
 * these. Its shape matches GM_Handbook, but the two are separate contract types and do not convert
 * into each other in this code.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"SM_DBHandbook")]
    [global::System.Serializable]
    public class SM_DBHandbook : global::ProtoBuf.IExtensible
    {
        private int _handbookId;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"handbookId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int handbookId
        {
            get { return _handbookId; }
            set { _handbookId = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
