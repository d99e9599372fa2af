/*
 * Defines a protobuf-net contract holding a single signed int, exp, as required field 1, with
 * unknown tags kept in the extension object.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_DanceExp")]

    public class GM_DanceExp : IExtensible

    {

        private int _exp;

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative exp takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"exp", DataFormat = DataFormat.TwosComplement)]

        public int exp

        {

            get { return _exp; }

            set { _exp = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
