/*
 * Protobuf-net message naming one item by packid and grid, plus a 64-bit gmid, a cost and a
 * duration; GM_AuctionSaleSingleResult carries the same packid and grid next to a result.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AuctionSaleSingle")]
    public class GM_AuctionSaleSingle : IExtensible
    {
        private int _packid;
        private int _grid;
        /// <summary>
        /// The only 64-bit field here. As a varint it takes one byte for values up to 127 and up to
        /// ten for large or negative values.
        /// </summary>
        private long _gmid;
        private int _cost;
        private int _duration;
        /// <summary>
        /// Each of the five fields is required, so zero values are written with their tags rather
        /// than left out.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"packid", DataFormat = DataFormat.TwosComplement)]
        public int packid
        {
            get { return _packid; }
            set { _packid = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"grid", DataFormat = DataFormat.TwosComplement)]
        public int grid
        {
            get { return _grid; }
            set { _grid = value; }
        }
        [ProtoMember(3, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        [ProtoMember(4, IsRequired = true, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
        public int cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        [ProtoMember(5, IsRequired = true, Name=@"duration", DataFormat = DataFormat.TwosComplement)]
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
