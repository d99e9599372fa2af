/*
 * Bundles a required connect value with a repeated list of GM_tReward entries for protobuf-net.
 * Here connect is a signed int, while the GMTool messages use uint for the same name.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_cdkeyRewards")]
    [global::System.Serializable]
    public class GM_cdkeyRewards : global::ProtoBuf.IExtensible
    {
        private int _connect;
        private readonly global::System.Collections.Generic.List<global::PBMessage.GM_tReward> _m_reward = new global::System.Collections.Generic.List<global::PBMessage.GM_tReward>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"connect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int connect
        {
            get { return _connect; }
            set { _connect = value; }
        }

        /// <summary>
        /// The list has no setter. protobuf-net adds each incoming field 2 record to the existing
        /// list, and an empty list sends no bytes for this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"m_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_tReward> m_reward
        {
            get { return _m_reward; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
