/*
 * Defines a protobuf-net message of two required signed integers, typeId and typeNum, sent as
 * fields 1 and 2; both are written even when zero, and unread fields are kept in the extension
 * object so they survive a read-and-write round trip.
 */
using System;
using global::ProtoBuf;
using global::System.Collections.Generic;
namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name=@"GM_treaReward")]
    [global::System.Serializable]
    public class GM_treaReward : global::ProtoBuf.IExtensible
    {
        
        private int _typeId;
        private int _typeNum;
        /// <summary>
        /// TwosComplement writes a plain varint: 300 becomes key 0x08 then 0xAC 0x02, while any
        /// negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int typeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"typeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int typeNum
        {
            get { return _typeNum; }
            set { _typeNum = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
