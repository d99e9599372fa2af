/*
 * Protobuf-net message carrying the same gmid field as GM_AuctionCancelSale plus an integer
 * result, so a receiver can tell which sale the result applies to.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AuctionCancelSaleResult")]
    public class GM_AuctionCancelSaleResult : IExtensible
    {
        private long _gmid;
        /// <summary>
        /// Required, so even a result of 0 is written explicitly instead of being omitted as a
        /// default.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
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
