/*
 * Defines one protobuf-net entry: m_GMID, m_TypeID, m_PackID, m_Grid, m_Count, m_Bind, m_Seal and
 * m_Indate are required at tags 1 to 8, and m_way is optional at tag 9. Instances appear inside
 * GMPackageAllGrid.m_Grids and GMUserPackage.m_Object, so changing this contract changes the bytes
 * of those messages as well. Unknown tags are held in the extension object.
 */
namespace PBMessage
{
    using System;
    using System.ComponentModel;

    [Serializable, ProtoBuf.ProtoContract(Name="GMObject")]
    public class GMObject : ProtoBuf.IExtensible
    {
        /// <summary>
        /// m_GMID is the only 64-bit field here. A value above 2147483647 fits only because it is
        /// declared long on both sides of the wire.
        /// </summary>
        private long _m_GMID;
        private int _m_TypeID;
        private int _m_PackID;
        private int _m_Grid;
        private int _m_Count;
        private int _m_Bind;
        private int _m_Seal;
        private int _m_Indate;
        /// <summary>
        /// m_way is the only optional member. Its zero handling differs from the required fields
        /// above it.
        /// </summary>
        private int _m_way;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required members are written even when they hold 0, so every encoded GMObject carries at
        /// least tags 1 to 8.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="m_GMID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public long m_GMID
        {
            get { return this._m_GMID; }
            set { this._m_GMID = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="m_TypeID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_TypeID
        {
            get { return this._m_TypeID; }
            set { this._m_TypeID = value; }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="m_PackID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_PackID
        {
            get { return this._m_PackID; }
            set { this._m_PackID = value; }
        }

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="m_Grid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Grid
        {
            get { return this._m_Grid; }
            set { this._m_Grid = value; }
        }

        [ProtoBuf.ProtoMember(5, IsRequired=true, Name="m_Count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Count
        {
            get { return this._m_Count; }
            set { this._m_Count = value; }
        }

        [ProtoBuf.ProtoMember(6, IsRequired=true, Name="m_Bind", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Bind
        {
            get { return this._m_Bind; }
            set { this._m_Bind = value; }
        }

        [ProtoBuf.ProtoMember(7, IsRequired=true, Name="m_Seal", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Seal
        {
            get { return this._m_Seal; }
            set { this._m_Seal = value; }
        }

        [ProtoBuf.ProtoMember(8, IsRequired=true, Name="m_Indate", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Indate
        {
            get { return this._m_Indate; }
            set { this._m_Indate = value; }
        }

        /// <summary>
        /// IsRequired=false with DefaultValue(0) means protobuf-net omits tag 9 whenever m_way is
        /// 0. When tag 9 is absent the property stays 0, so a payload without this field still
        /// decodes.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired=false, Name="m_way", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int m_way
        {
            get { return this._m_way; }
            set { this._m_way = value; }
        }
        /// <summary>
        /// Returns the lazily created holder for unknown fields that protobuf-net preserves across
        /// a round trip.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
