/*
 * Defines a protobuf-net contract for a scene id plus a float x/y pair, all three required so each
 * is written even when zero.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_LoginSceneReturn")]

    public class GM_LoginSceneReturn : IExtensible

    {

        private int _sceneID;

        /// <summary>
        /// This is a signed varint without zigzag, so a negative id costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"sceneID", DataFormat = DataFormat.TwosComplement)]

        public int sceneID

        {

            get { return _sceneID; }

            set { _sceneID = value; }

        }



        private float _posx;

        /// <summary>
        /// FixedSize stores each float in four bytes, so posx and posy cost the same on the wire
        /// whatever their value.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"posx", DataFormat = DataFormat.FixedSize)]

        public float posx

        {

            get { return _posx; }

            set { _posx = value; }

        }



        private float _posy;

        [ProtoMember(3, IsRequired = true, Name=@"posy", DataFormat = DataFormat.FixedSize)]

        public float posy

        {

            get { return _posy; }

            set { _posy = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
