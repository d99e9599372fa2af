/*
 * Defines a protobuf-net contract of three required ints, roleId, type and race, plus an optional
 * isGoldOpen at tag 4.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RunicDrawBoxOperate")]

    public class GM_RunicDrawBoxOperate : IExtensible

    {

        private int _roleId;

        /// <summary>
        /// All four members use plain varints, so negative values take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]

        public int roleId

        {

            get { return _roleId; }

            set { _roleId = value; }

        }



        private int _type;

        [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]

        public int type

        {

            get { return _type; }

            set { _type = value; }

        }



        private int _race;

        [ProtoMember(3, IsRequired = true, Name=@"race", DataFormat = DataFormat.TwosComplement)]

        public int race

        {

            get { return _race; }

            set { _race = value; }

        }



        /// <summary>
        /// This field is optional with a default of zero. protobuf-net omits it when it is 0, and a
        /// reader that gets no tag 4 leaves it at 0, so "sent as 0" and "not sent" look the same.
        /// </summary>
        private int _isGoldOpen = default(int);

        [ProtoMember(4, IsRequired = false, Name=@"isGoldOpen", DataFormat = DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int isGoldOpen

        {

            get { return _isGoldOpen; }

            set { _isGoldOpen = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
