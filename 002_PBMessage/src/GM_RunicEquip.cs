/*
 * Defines a protobuf-net contract of two required signed ints, part and race. GM_RunicPack holds a
 * list of these under equip.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RunicEquip")]

    public class GM_RunicEquip : IExtensible

    {

        private int _part;

        /// <summary>
        /// Both fields are always written, zero included, as plain varints, so a negative value
        /// takes ten bytes each.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"part", DataFormat = DataFormat.TwosComplement)]

        public int part

        {

            get { return _part; }

            set { _part = value; }

        }



        private int _race;

        [ProtoMember(2, IsRequired = true, Name=@"race", DataFormat = DataFormat.TwosComplement)]

        public int race

        {

            get { return _race; }

            set { _race = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
