/*
 * Describes one reward entry as three required protobuf-net integers, roleid, cdkeyType and
 * rewardId, with tags 1 to 3. GM_cdkeyRewards sends a list of these, each nested as a
 * length-prefixed record.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_tReward")]
    [global::System.Serializable]
    public class GM_tReward : global::ProtoBuf.IExtensible
    {
        private int _roleid;
        private int _cdkeyType;
        private int _rewardId;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        /// <summary>
        /// cdkeyType is a plain int with no enum here, so any value round-trips. With roleid 1,
        /// cdkeyType 2 and rewardId 3, the entry body is 08 01 10 02 18 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cdkeyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cdkeyType
        {
            get { return _cdkeyType; }
            set { _cdkeyType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"rewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
