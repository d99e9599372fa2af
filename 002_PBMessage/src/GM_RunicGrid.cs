/*
 * Defines a protobuf-net contract pairing a required typeId with a required num, both signed ints.
 * GM_RunicPack keeps a list of these as runics.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RunicGrid")]

    public class GM_RunicGrid : IExtensible

    {

        private int _typeId;

        [ProtoMember(1, IsRequired = true, Name=@"typeId", DataFormat = DataFormat.TwosComplement)]

        public int typeId

        {

            get { return _typeId; }

            set { _typeId = value; }

        }



        private int _num;

        /// <summary>
        /// No range is enforced on num here, so any int, negative included, is stored and written.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]

        public int num

        {

            get { return _num; }

            set { _num = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
