/*
 * Defines a protobuf-net contract with required race and grade plus three optional ints, lv, exp
 * and nextExp. GM_RunicPack carries a list of these as statues.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RunicStatue")]

    public class GM_RunicStatue : IExtensible

    {

        private int _race;

        [ProtoMember(1, IsRequired = true, Name=@"race", DataFormat = DataFormat.TwosComplement)]

        public int race

        {

            get { return _race; }

            set { _race = value; }

        }



        private int _grade;

        /// <summary>
        /// The field is required, so grade is written even at zero.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"grade", DataFormat = DataFormat.TwosComplement)]

        public int grade

        {

            get { return _grade; }

            set { _grade = value; }

        }



        /// <summary>
        /// lv, exp and nextExp share one rule: each is optional with a default of zero.
        /// protobuf-net skips any of them holding 0, and a reader fills an absent one with 0.
        /// </summary>
        private int _lv = default(int);

        [ProtoMember(3, IsRequired = false, Name=@"lv", DataFormat = DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int lv

        {

            get { return _lv; }

            set { _lv = value; }

        }



        private int _exp = default(int);

        [ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int exp

        {

            get { return _exp; }

            set { _exp = value; }

        }



        /// <summary>
        /// The code keeps no relation between exp and nextExp; both are set and sent independently.
        /// </summary>
        private int _nextExp = default(int);

        [ProtoMember(5, IsRequired = false, Name=@"nextExp", DataFormat = DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int nextExp

        {

            get { return _nextExp; }

            set { _nextExp = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
