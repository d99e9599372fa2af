/*
 * Defines a protobuf-net message with one required int, ActivityId at tag 1. An instance left at 0
 * still encodes as two bytes.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_NotifyHasGiftBag")]
    public class GM_NotifyHasGiftBag : ProtoBuf.IExtensible
    {
        private int _ActivityId;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="ActivityId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int ActivityId
        {
            get { return this._ActivityId; }
            set { this._ActivityId = value; }
        }
        /// <summary>
        /// Gives protobuf-net somewhere to keep unknown fields.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
