/*
 * Defines a protobuf-net message with four required varint fields: m_PackID, m_Grid, m_Count and
 * the 64-bit m_GMID at tags 1 to 4. These are the same tags and types as the first four of
 * GMDelObjectResult, which adds m_Result at tag 5.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GMPackDeleteObject")]
    public class GMPackDeleteObject : ProtoBuf.IExtensible
    {
        /// <summary>
        /// All fields default to zero and are always written because they are required.
        /// </summary>
        private int _m_PackID;
        private int _m_Grid;
        private int _m_Count;
        private long _m_GMID;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="m_PackID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_PackID
        {
            get { return this._m_PackID; }
            set { this._m_PackID = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="m_Grid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Grid
        {
            get { return this._m_Grid; }
            set { this._m_Grid = value; }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="m_Count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Count
        {
            get { return this._m_Count; }
            set { this._m_Count = value; }
        }

        /// <summary>
        /// m_GMID is declared long. A value beyond the int range survives only if the peer also
        /// reads tag 4 as 64-bit.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="m_GMID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public long m_GMID
        {
            get { return this._m_GMID; }
            set { this._m_GMID = value; }
        }
        /// <summary>
        /// Stores fields with undeclared tags so they are not lost on re-encoding.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
