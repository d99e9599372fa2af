/*
 * Protobuf-net message carrying packid and grid at the same field numbers as GM_AuctionSaleSingle,
 * then a required result at field 3, where the request has gmid.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AuctionSaleSingleResult")]
    public class GM_AuctionSaleSingleResult : IExtensible
    {
        private int _packid;
        private int _grid;
        /// <summary>
        /// Required, so a result of 0 is still written with its tag, two bytes in all, rather than
        /// omitted as a default.
        /// </summary>
        private int _result;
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
