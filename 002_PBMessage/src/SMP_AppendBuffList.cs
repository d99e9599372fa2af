/*
 * Protobuf-net message pairing a required count with a repeated list of SMP_AppendBuff, a flat
 * list in which each entry carries its own roleid and gmid.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"SMP_AppendBuffList")]
    public class SMP_AppendBuffList : IExtensible
    {
        private int _count;
        [ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Readonly list filled in place on read; count is not computed from it.
        /// </summary>
        private readonly List<SMP_AppendBuff> _buff = new List<SMP_AppendBuff>();
        [ProtoMember(2, Name=@"buff", DataFormat = DataFormat.Default)]
        public List<SMP_AppendBuff> buff
        {
            get { return _buff; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
