/*
 * Protobuf-net message with one required blesstype. GM_ExchangeBlessReturn carries the same field
 * at number 2, next to result, debrisnum and optional angel data.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_ExchangeBless")]
    public class GM_ExchangeBless : IExtensible
    {
        private int _blesstype;
        [ProtoMember(1, IsRequired = true, Name=@"blesstype", DataFormat = DataFormat.TwosComplement)]
        public int blesstype
        {
            get { return _blesstype; }
            set { _blesstype = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
