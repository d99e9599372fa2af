/*
 * Describes one element of GM_GetOnlineResult.randobjects and GM_OnlineData.objects. It has a
 * required int objectid at tag 1 and a required uint count at tag 2.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_RewardObject")]
    public class GM_RewardObject : ProtoBuf.IExtensible
    {
        private int _objectid;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// count is uint, so it cannot be negative. A value of 200 takes two varint bytes.
        /// </summary>
        private uint _count;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="objectid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return this._objectid; }
            set { this._objectid = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        /// <summary>
        /// Lets protobuf-net keep fields it does not recognise.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
