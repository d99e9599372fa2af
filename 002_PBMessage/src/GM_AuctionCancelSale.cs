/*
 * Protobuf-net message with a single required 64-bit gmid, a field that GM_AuctionCancelSaleResult
 * also carries next to a result code.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AuctionCancelSale")]
    public class GM_AuctionCancelSale : IExtensible
    {
        private long _gmid;
        [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        /// <summary>
        /// Protobuf-net keeps any unrecognized fields it reads here. The store is created on
        /// demand, and its contents are written back out when the message is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
