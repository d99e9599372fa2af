/*
 * Protobuf-net message that repeats the type and count fields of GM_AuctionSaleMulti at the same
 * numbers, 1 and 2, then adds a required result at field 3.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AuctionSaleMultiResult")]
    public class GM_AuctionSaleMultiResult : IExtensible
    {
        private int _type;
        private int _count;
        /// <summary>
        /// Because every field is required, a reply with type 0, count 0 and result 0 still encodes
        /// all three fields: one tag byte and one value byte each, six bytes in total.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        [ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
