/*
 * Defines a protobuf-net contract for a role id, float position and vector, a state, and two
 * optional fields, speed and time_t. The role id is declared first but carries tag 7. protobuf-net
 * identifies fields by tag, not by declaration order, so moving members in the source changes
 * nothing on the wire, but renumbering does. Required members are always written, while the
 * optional ones are skipped when they hold zero.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RoleInScene")]

    public class GM_RoleInScene : IExtensible

    {

        private int _m_roleID;

        [ProtoMember(7, IsRequired = true, Name=@"m_roleID", DataFormat = DataFormat.TwosComplement)]

        public int m_roleID

        {

            get { return _m_roleID; }

            set { _m_roleID = value; }

        }



        private float _posx;

        /// <summary>
        /// These are fixed four-byte floats, so posx, posy, vecx and vecy each cost the same on the
        /// wire whatever the value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"posx", DataFormat = DataFormat.FixedSize)]

        public float posx

        {

            get { return _posx; }

            set { _posx = value; }

        }



        private float _posy;

        [ProtoMember(2, IsRequired = true, Name=@"posy", DataFormat = DataFormat.FixedSize)]

        public float posy

        {

            get { return _posy; }

            set { _posy = value; }

        }



        private float _vecx;

        [ProtoMember(3, IsRequired = true, Name=@"vecx", DataFormat = DataFormat.FixedSize)]

        public float vecx

        {

            get { return _vecx; }

            set { _vecx = value; }

        }



        private float _vecy;

        [ProtoMember(4, IsRequired = true, Name=@"vecy", DataFormat = DataFormat.FixedSize)]

        public float vecy

        {

            get { return _vecy; }

            set { _vecy = value; }

        }



        private int _state;

        [ProtoMember(6, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]

        public int state

        {

            get { return _state; }

            set { _state = value; }

        }



    /// <summary>
    /// Because speed is optional with a default of zero, a speed of 0 is not sent, and a reader
    /// sees the same 0 it would for an absent field.
    /// </summary>
    private float _speed = default(float);

		[ProtoMember(5, IsRequired = false, Name=@"speed", DataFormat = DataFormat.FixedSize)]

		[global::System.ComponentModel.DefaultValue(default(float))]

		public float speed

		{

			get { return _speed; }

			set { _speed = value; }

		}



        /// <summary>
        /// This is a signed varint, not zigzag, so a negative time_t takes ten bytes; zero is
        /// omitted, as with speed.
        /// </summary>
        private long _time_t = default(long);

		[ProtoMember(8, IsRequired = false, Name=@"time_t", DataFormat = DataFormat.TwosComplement)]

		[global::System.ComponentModel.DefaultValue(default(long))]

		public long time_t

		{

			get { return _time_t; }

			set { _time_t = value; }

		}

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
