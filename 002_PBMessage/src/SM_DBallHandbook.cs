/*
 * Groups a required roleId with a repeated list of SM_DBHandbook entries for protobuf-net. It uses
 * the same layout as GM_HandbookList: tag 1 for the role and tag 2 for each entry.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"SM_DBallHandbook")]
    [global::System.Serializable]
    public class SM_DBallHandbook : global::ProtoBuf.IExtensible
    {
        private int _roleId;
        /// <summary>
        /// The list is created with the object and never reassigned, so the handbooks property
        /// never returns null and deserialization appends to this instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::PBMessage.SM_DBHandbook> _handbooks = new global::System.Collections.Generic.List<global::PBMessage.SM_DBHandbook>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"handbooks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SM_DBHandbook> handbooks
        {
            get { return _handbooks; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
