/*
 * Defines a protobuf-net message with a required lefttime at tag 1 and a repeated list of
 * GM_RewardObject at tag 2.
 */
namespace PBMessage
{
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_OnlineData")]
    public class GM_OnlineData : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is a getter-only list, so decoded reward objects are appended to this instance.
        /// </summary>
        private readonly List<GM_RewardObject> _objects = new List<GM_RewardObject>();
        /// <summary>
        /// lefttime is required, so even 0 is written.
        /// </summary>
        private int _lefttime;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="lefttime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int lefttime
        {
            get { return this._lefttime; }
            set { this._lefttime = value; }
        }

        [ProtoBuf.ProtoMember(2, Name="objects", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<GM_RewardObject> objects
        {
            get { return this._objects; }
        }
        /// <summary>
        /// Keeps fields with undeclared tags for round trips.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
