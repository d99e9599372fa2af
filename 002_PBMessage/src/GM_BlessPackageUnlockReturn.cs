/*
 * Protobuf-net message with a single required integer result. The field is written even when it is
 * 0, so the encoding is never empty: a 0 result encodes as two bytes, one tag and one value.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_BlessPackageUnlockReturn")]
    public class GM_BlessPackageUnlockReturn : IExtensible
    {
        private int _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
