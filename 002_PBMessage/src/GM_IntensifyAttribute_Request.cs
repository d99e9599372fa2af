/*
 * Sends two required integers, type and attrIndex, as protobuf-net fields 1 and 2. The code
 * attaches no fixed set of values to either.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_IntensifyAttribute_Request")]
    [global::System.Serializable]
    public class GM_IntensifyAttribute_Request : global::ProtoBuf.IExtensible
    {
        private int _type;
        private int _attrIndex;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// attrIndex is only an int on the wire. There is no range check here, so an index outside
        /// any table passes through serialization unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"attrIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attrIndex
        {
            get { return _attrIndex; }
            set { _attrIndex = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
