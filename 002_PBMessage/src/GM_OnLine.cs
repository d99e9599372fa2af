/*
 * Describes one element of GM_OnLineReturn.onlines. It has three required int varints: giftbagid,
 * objectid and count at tags 1 to 3.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_OnLine")]
    public class GM_OnLine : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The fields are declared with the extension object between them, which has no effect,
        /// because only the tag numbers in the attributes order the wire data.
        /// </summary>
        private int _giftbagid;
        private ProtoBuf.IExtension extensionObject;
        private int _objectid;
        private int _count;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="giftbagid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int giftbagid
        {
            get { return this._giftbagid; }
            set { this._giftbagid = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="objectid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return this._objectid; }
            set { this._objectid = value; }
        }

        /// <summary>
        /// count is a signed int. A negative count is accepted and costs ten bytes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        /// <summary>
        /// Lets unknown tags pass through a decode and encode unchanged.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
