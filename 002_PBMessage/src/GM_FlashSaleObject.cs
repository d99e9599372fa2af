/*
 * Describes one element of GM_FlashSaleData.objects. It has four required int varints: objectid,
 * count, prisebefore and prisenow at tags 1 to 4.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_FlashSaleObject")]
    public class GM_FlashSaleObject : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each field is sent even when it is 0. Varint size grows with the value: 100 takes one
        /// byte, 300 takes two, and any negative value takes ten.
        /// </summary>
        private int _objectid;
        private int _count;
        private int _prisebefore;
        private int _prisenow;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="objectid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return this._objectid; }
            set { this._objectid = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return this._count; }
            set { this._count = value; }
        }

        /// <summary>
        /// prisebefore and prisenow are independent fields. Nothing in this class relates or
        /// compares them.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="prisebefore", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int prisebefore
        {
            get { return this._prisebefore; }
            set { this._prisebefore = value; }
        }

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="prisenow", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int prisenow
        {
            get { return this._prisenow; }
            set { this._prisenow = value; }
        }
        /// <summary>
        /// Preserves unrecognised fields for round trips.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
