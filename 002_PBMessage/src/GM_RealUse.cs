/*
 * Pairs a required typeID with an optional unsigned count as protobuf-net fields 1 and 2.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_RealUse")]
    [global::System.Serializable]
    public class GM_RealUse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// typeID is signed while count is unsigned, and a negative typeID costs ten bytes as a
        /// varint.
        /// </summary>
        private int _typeID;
        private uint _count;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int typeID
        {
            get { return _typeID; }
            set { _typeID = value; }
        }

        /// <summary>
        /// count is optional with a default of zero. When field 2 is absent on read, _count keeps
        /// its initial value of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
