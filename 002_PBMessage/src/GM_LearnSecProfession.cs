/*
 * Defines a protobuf-net contract carrying one unsigned id, newproID, at required tag 1.
 * protobuf-net writes it even when it is zero and keeps any unrecognized tags in extensionObject.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_LearnSecProfession")]

    public class GM_LearnSecProfession : IExtensible

    {

        private uint _newproID;

        [ProtoMember(1, IsRequired = true, Name=@"newproID", DataFormat = DataFormat.TwosComplement)]

        public uint newproID

        {

            get { return _newproID; }

            set { _newproID = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
