/*
 * Protobuf-net message tying one 64-bit gmid to a repeated list of GM_AppendAttr;
 * GM_AllAppendAttrs collects these into its objects list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_ObjectAppendAttr")]
    public class GM_ObjectAppendAttr : IExtensible
    {
        private long _gmid;
        [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        /// <summary>
        /// Readonly list filled in place on read. Each entry is written as its own length-prefixed
        /// field 2, so an empty list writes nothing.
        /// </summary>
        private readonly List<GM_AppendAttr> _appendattrs = new List<GM_AppendAttr>();
        [ProtoMember(2, Name=@"appendattrs", DataFormat = DataFormat.Default)]
        public List<GM_AppendAttr> appendattrs
        {
            get { return _appendattrs; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
