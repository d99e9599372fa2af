/*
 * Defines a protobuf-net message whose only field is a required int profession under tag 1.
 * TwosComplement encodes it as a plain varint, so negative values take the full ten bytes; unknown
 * fields go to the extension store.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GMRoleNameRequest")]
    public class GMRoleNameRequest : IExtensible
    {
        private int _m_RoleProfession;
        [ProtoMember(1, IsRequired = true, Name = @"m_RoleProfession", DataFormat = DataFormat.TwosComplement)]
        public int m_RoleProfession
        {
            get { return _m_RoleProfession; }
            set { _m_RoleProfession = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
