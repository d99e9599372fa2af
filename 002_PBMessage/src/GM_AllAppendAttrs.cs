/*
 * Protobuf-net message that pairs a required integer count with a repeated list of
 * GM_ObjectAppendAttr, so one payload carries nested append attributes for many objects.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AllAppendAttrs")]
    public class GM_AllAppendAttrs : IExtensible
    {
        private int _count;
        [ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Getter-only readonly list. Protobuf-net adds decoded items into this existing instance,
        /// and an empty list puts nothing on the wire.
        /// </summary>
        private readonly List<GM_ObjectAppendAttr> _objects = new List<GM_ObjectAppendAttr>();
        [ProtoMember(2, Name=@"objects", DataFormat = DataFormat.Default)]
        public List<GM_ObjectAppendAttr> objects
        {
            get { return _objects; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
