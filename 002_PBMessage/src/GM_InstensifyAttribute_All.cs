/*
 * Sends a required count alongside a repeated list of GM_InstensifyAttribute_PerValue entries over
 * protobuf-net. The list is a readonly field exposed without a setter, so a reader fills the
 * existing instance.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_InstensifyAttribute_All")]
    [global::System.Serializable]
    public class GM_InstensifyAttribute_All : global::ProtoBuf.IExtensible
    {
        private int _count;
        private readonly global::System.Collections.Generic.List<global::PBMessage.GM_InstensifyAttribute_PerValue> _allAttr = new global::System.Collections.Generic.List<global::PBMessage.GM_InstensifyAttribute_PerValue>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Nothing here ties count to allAttr.Count. Both are serialized independently, so a sender
        /// has to set count itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Entries are written one per field 2 record in list order, and reading appends them in
        /// the order received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"allAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_InstensifyAttribute_PerValue> allAttr
        {
            get { return _allAttr; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
