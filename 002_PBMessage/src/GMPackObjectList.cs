/*
 * Wraps a single repeated field of GMUserPackage messages at tag 1.
 */
namespace PBMessage
{
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoBuf.ProtoContract(Name="GMPackObjectList")]
    public class GMPackObjectList : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net appends decoded items into this
        /// same instance. An empty list writes no tag-1 bytes at all.
        /// </summary>
        private readonly List<GMUserPackage> _m_Packages = new List<GMUserPackage>();

        [ProtoBuf.ProtoMember(1, Name="m_Packages", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<GMUserPackage> m_Packages
        {
            get { return this._m_Packages; }
        }
        /// <summary>
        /// Supplies protobuf-net with the unknown-field store.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
