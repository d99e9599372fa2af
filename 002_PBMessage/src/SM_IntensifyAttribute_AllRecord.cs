/*
 * Sends a required count plus a repeated list of SM_IntensifyAttribute_PerRecord entries through
 * protobuf-net. It has the same layout as GM_InstensifyAttribute_All but its own element type.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"SM_IntensifyAttribute_AllRecord")]
    [global::System.Serializable]
    public class SM_IntensifyAttribute_AllRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// count is its own field. The code never derives it from allRecord.Count, so the two can
        /// differ unless the caller keeps them in step.
        /// </summary>
        private int _count;
        private readonly global::System.Collections.Generic.List<global::PBMessage.SM_IntensifyAttribute_PerRecord> _allRecord = new global::System.Collections.Generic.List<global::PBMessage.SM_IntensifyAttribute_PerRecord>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Each element is written as a separate length-prefixed field 2 record. Reading into an
        /// object that already holds entries adds to the ones in the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"allRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SM_IntensifyAttribute_PerRecord> allRecord
        {
            get { return _allRecord; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
