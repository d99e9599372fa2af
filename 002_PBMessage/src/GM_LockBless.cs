/*
 * Protobuf-net message with one required 64-bit gmid at field 1, the same shape as GM_UnLockBless;
 * GM_LockBlessReturn holds the result and an optional GM_BlessData.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_LockBless")]
    public class GM_LockBless : IExtensible
    {
        private long _gmid;
        [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
