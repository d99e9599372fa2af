/*
 * Defines a protobuf-net message whose three fields are all optional with a default of zero:
 * activityid (int) at tag 1, giftbagid (long) at tag 2 and flag (int) at tag 3. Because nothing is
 * required, an instance with every field at 0 encodes to zero bytes, and decoding an empty payload
 * gives back that same all-zero instance.
 */
using System.ComponentModel;
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_Reward")]
    public class GM_Reward : global::ProtoBuf.IExtensible
    {
        private int _activityid;
        /// <summary>
        /// Being optional with DefaultValue(0), each field is written only when it is non-zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int activityid
        {
            get { return _activityid; }
            set { _activityid = value; }
        }
        /// <summary>
        /// giftbagid is 64-bit, so values beyond the int range round-trip only if the peer also
        /// reads tag 2 as long.
        /// </summary>
        private long _giftbagid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"giftbagid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long giftbagid
        {
            get { return _giftbagid; }
            set { _giftbagid = value; }
        }
        private int _flag;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Returns the holder for any unrecognised tags.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
