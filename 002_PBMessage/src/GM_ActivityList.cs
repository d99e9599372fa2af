/*
 * Defines a protobuf-net message holding a required uint count at tag 1 and a repeated list of int
 * activityid at tag 2.
 */
namespace PBMessage
{
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_ActivityList")]
    public class GM_ActivityList : ProtoBuf.IExtensible
    {
        /// <summary>
        /// count is a separate field and is not computed from activityid.Count. Setting one does
        /// not change the other.
        /// </summary>
        private uint _count;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is not marked packed, so each element is written with its own tag. Three ids
        /// therefore produce three tag-2 entries.
        /// </summary>
        private readonly List<int> _activityid = new List<int>();

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return this._count; }
            set { this._count = value; }
        }

        [ProtoBuf.ProtoMember(2, Name="activityid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public List<int> activityid
        {
            get { return this._activityid; }
        }
        /// <summary>
        /// Exposes the unknown-field store to protobuf-net.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
