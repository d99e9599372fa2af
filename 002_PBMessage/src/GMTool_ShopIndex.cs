/*
 * Carries a protobuf-net message of a connect value, a kind id, a shop id and an optional
 * position. The first three are required and always written. Position is optional, so a writer
 * leaves it out when it equals its default of 0, and a reader that finds it absent keeps 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_ShopIndex")]
    [global::System.Serializable]
    public class GMTool_ShopIndex : global::ProtoBuf.IExtensible
    {
        private uint _connect;
        private int _kindid;
        private int _shopid;
        private int _position;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"connect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"kindid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int kindid
        {
            get { return _kindid; }
            set { _kindid = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopid
        {
            get { return _shopid; }
            set { _shopid = value; }
        }

        /// <summary>
        /// Because position is optional with DefaultValue(0), a position of 0 costs no bytes on the
        /// wire. A negative position is encoded as a plain varint and takes ten bytes, since
        /// TwosComplement does no zigzag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
