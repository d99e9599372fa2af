/*
 * Defines a protobuf-net message with five required varint fields: m_PackID, m_Grid, m_Count, the
 * 64-bit m_GMID and m_Result, at tags 1 to 5. Callers set the properties and pass the object to
 * protobuf-net, which reads and writes the backing fields through them. Any field with a tag not
 * declared here is kept in the extension object.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GMDelObjectResult")]
    public class GMDelObjectResult : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start at zero. Every member is marked required, so a zero is still
        /// written to the wire rather than skipped.
        /// </summary>
        private int _m_PackID;
        private int _m_Grid;
        private int _m_Count;
        private long _m_GMID;
        private int _m_Result;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes a plain varint. A negative int such as -1 therefore takes ten
        /// bytes, while 5 takes one.
        /// </summary>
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

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="m_GMID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public long m_GMID
        {
            get { return this._m_GMID; }
            set { this._m_GMID = value; }
        }

        [ProtoBuf.ProtoMember(5, IsRequired=true, Name="m_Result", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return this._m_Result; }
            set { this._m_Result = value; }
        }
        /// <summary>
        /// Hands protobuf-net the store for unrecognised fields. The store is created on first use
        /// only when createIfMissing is true, and otherwise may come back null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
