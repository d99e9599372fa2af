/*
 * Defines a protobuf-net contract whose only field is sceneID, a signed int sent as required tag 1
 * even when it is zero.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_GotoNextScene")]

    public class GM_GotoNextScene : IExtensible

    {

        private int _sceneID;

        /// <summary>
        /// Plain varint encoding without zigzag means a negative id costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"sceneID", DataFormat = DataFormat.TwosComplement)]

        public int sceneID

        {

            get { return _sceneID; }

            set { _sceneID = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
