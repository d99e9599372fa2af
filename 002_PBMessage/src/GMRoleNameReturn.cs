/*
 * Defines a protobuf-net message holding one required string under tag 1. Its backing field starts
 * as null, and any unknown fields read with it are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GMRoleNameReturn")]
    public class GMRoleNameReturn : IExtensible
    {
        private string _Name;
        [ProtoMember(1, IsRequired = true, Name = @"Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
