/*
 * Protobuf-net message pairing a required count with a repeated list of GM_DebrisExchItem, each
 * item a blesstype and debrisnum pair.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"Gm_DebrisExchList")]
    public class Gm_DebrisExchList : IExtensible
    {
        /// <summary>
        /// count is its own field; nothing here derives it from item, so it holds whatever the
        /// sender set, even when item is empty.
        /// </summary>
        private int _count;
        [ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private readonly List<GM_DebrisExchItem> _item = new List<GM_DebrisExchItem>();
        [ProtoMember(2, Name=@"item", DataFormat = DataFormat.Default)]
        public List<GM_DebrisExchItem> item
        {
            get { return _item; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
