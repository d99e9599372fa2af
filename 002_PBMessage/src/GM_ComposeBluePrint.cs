/*
 * Defines a protobuf-net contract with one unsigned varint field, blueprintID, at tag 1. Because
 * it is marked required, it is written even when it is zero, and any unread tags are kept by the
 * extension object for re-serialization.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_ComposeBluePrint")]

    public class GM_ComposeBluePrint : IExtensible

    {

        private uint _blueprintID;

        [ProtoMember(1, IsRequired = true, Name=@"blueprintID", DataFormat = DataFormat.TwosComplement)]

        public uint blueprintID

        {

            get { return _blueprintID; }

            set { _blueprintID = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
