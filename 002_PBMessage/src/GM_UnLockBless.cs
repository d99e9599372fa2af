/*
 * Protobuf-net message with one required 64-bit gmid at field 1. It encodes exactly like
 * GM_LockBless, so only the class chosen to read the bytes tells the two apart.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_UnLockBless")]
    public class GM_UnLockBless : IExtensible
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
