/*
 * Describes one handbook entry as a protobuf-net message holding only a required handbookId.
 * GM_HandbookList carries these as its repeated element type.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_Handbook")]
    [global::System.Serializable]
    public class GM_Handbook : global::ProtoBuf.IExtensible
    {
        private int _handbookId;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"handbookId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int handbookId
        {
            get { return _handbookId; }
            set { _handbookId = value; }
        }

        /// <summary>
        /// Preserves any fields the contract does not declare, so re-serializing the entry can
        /// write them back.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
