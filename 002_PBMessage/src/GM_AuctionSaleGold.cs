/*
 * Protobuf-net message with three required integers, type, cost and duration, at field numbers 1
 * to 3; GM_AuctionSaleGoldResult carries the same type field next to a result.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AuctionSaleGold")]
    public class GM_AuctionSaleGold : IExtensible
    {
        /// <summary>
        /// The field numbers fix the wire layout, so renaming these properties is harmless but
        /// renumbering them breaks compatibility with existing peers.
        /// </summary>
        private int _type;
        private int _cost;
        private int _duration;
        [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
        public int cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        [ProtoMember(3, IsRequired = true, Name=@"duration", DataFormat = DataFormat.TwosComplement)]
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
