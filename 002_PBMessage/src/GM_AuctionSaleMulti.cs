/*
 * Protobuf-net message of four required integers, type, count, cost and duration. It has the
 * layout of GM_AuctionSaleGold with count added. GM_AuctionSaleMultiResult carries the same type
 * and count next to a result.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AuctionSaleMulti")]
    public class GM_AuctionSaleMulti : IExtensible
    {
        private int _type;
        /// <summary>
        /// count sits at field 2, which pushes cost and duration to 3 and 4, so this layout differs
        /// from GM_AuctionSaleGold even for the fields they share.
        /// </summary>
        private int _count;
        private int _cost;
        private int _duration;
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
        [ProtoMember(3, IsRequired = true, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
        public int cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        [ProtoMember(4, IsRequired = true, Name=@"duration", DataFormat = DataFormat.TwosComplement)]
        public int duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
