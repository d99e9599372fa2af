/*
 * Groups a required roleId with a repeated list of GM_Handbook entries for protobuf-net. The list
 * is created once with the object and exposed without a setter, so deserialization appends into it
 * rather than replacing it.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_HandbookList")]
    [global::System.Serializable]
    public class GM_HandbookList : global::ProtoBuf.IExtensible
    {
        private int _roleId;
        private readonly global::System.Collections.Generic.List<global::PBMessage.GM_Handbook> _handbooks = new global::System.Collections.Generic.List<global::PBMessage.GM_Handbook>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// Each entry is written as its own length-prefixed field 2 record. An empty list writes
        /// nothing, and a reader then sees an empty, non-null list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"handbooks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_Handbook> handbooks
        {
            get { return _handbooks; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
