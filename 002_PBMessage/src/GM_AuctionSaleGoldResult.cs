/*
 * Protobuf-net message holding a required result code and the type field also found on
 * GM_AuctionSaleGold.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AuctionSaleGoldResult")]
    public class GM_AuctionSaleGoldResult : IExtensible
    {
        /// <summary>
        /// Here result is field 1 and type is field 2, the reverse of where type sits in the
        /// request, so the two classes do not share a wire layout.
        /// </summary>
        private int _result;
        private int _type;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
