/*
 * Pairs a required m_PackID at tag 1 with a repeated list of GMObject messages at tag 2.
 */
namespace PBMessage
{
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoBuf.ProtoContract(Name="GMPackageAllGrid")]
    public class GMPackageAllGrid : ProtoBuf.IExtensible
    {
        private int _m_PackID;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is a getter-only list, so decoding adds to it rather than replacing it. Each
        /// GMObject also has its own m_PackID, and nothing in this class keeps it equal to the one
        /// at tag 1.
        /// </summary>
        private readonly List<GMObject> _m_Grids = new List<GMObject>();

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="m_PackID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_PackID
        {
            get { return this._m_PackID; }
            set { this._m_PackID = value; }
        }

        [ProtoBuf.ProtoMember(2, Name="m_Grids", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<GMObject> m_Grids
        {
            get { return this._m_Grids; }
        }
        /// <summary>
        /// Returns the unknown-field store, creating it only on request.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
