/*
 * Protobuf-net leaf message of three required integers, which GM_ObjectAppendAttr repeats once for
 * each appended attribute.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AppendAttr")]
    public class GM_AppendAttr : IExtensible
    {
        /// <summary>
        /// All three fields use TwosComplement, which is plain varint encoding: a value such as 7
        /// takes one byte, while any negative value takes ten.
        /// </summary>
        private int _appendtype;
        private int _valuetype;
        private int _value;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"appendtype", DataFormat = DataFormat.TwosComplement)]
        public int appendtype
        {
            get { return _appendtype; }
            set { _appendtype = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"valuetype", DataFormat = DataFormat.TwosComplement)]
        public int valuetype
        {
            get { return _valuetype; }
            set { _valuetype = value; }
        }
        [ProtoMember(3, IsRequired = true, Name=@"value", DataFormat = DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
