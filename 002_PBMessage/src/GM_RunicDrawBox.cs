/*
 * Defines a protobuf-net contract with two required signed ints, type and cooling. GM_RunicPack
 * carries a list of these under its drawBox field.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RunicDrawBox")]

    public class GM_RunicDrawBox : IExtensible

    {

        private int _type;

        /// <summary>
        /// This is a plain varint, so a negative type costs ten bytes, and zero is still written
        /// since the field is required.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]

        public int type

        {

            get { return _type; }

            set { _type = value; }

        }



        private int _cooling;

        [ProtoMember(2, IsRequired = true, Name=@"cooling", DataFormat = DataFormat.TwosComplement)]

        public int cooling

        {

            get { return _cooling; }

            set { _cooling = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
