/*
 * Defines a protobuf-net message with one required int, m_Reserve at tag 1. Because the field is
 * required, even an untouched instance encodes to two bytes: the tag and a 0.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GMPackageRequest")]
    public class GMPackageRequest : ProtoBuf.IExtensible
    {
        private int _m_Reserve;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="m_Reserve", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Reserve
        {
            get { return this._m_Reserve; }
            set { this._m_Reserve = value; }
        }
        /// <summary>
        /// Gives protobuf-net a place for unrecognised fields.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
