/*
 * Defines a protobuf-net contract holding one signed int, sceneid, at required tag 1. It is
 * written even when zero and encoded as a plain varint, so a negative id takes ten bytes.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_SceneID")]

    public class GM_SceneID : IExtensible

    {

        private int _sceneid;

        [ProtoMember(1, IsRequired = true, Name=@"sceneid", DataFormat = DataFormat.TwosComplement)]

        public int sceneid

        {

            get { return _sceneid; }

            set { _sceneid = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
