/*
 * Defines a protobuf-net contract that groups a required role id with five repeated sub-message
 * lists at tags 2 to 6. Each list is created up front and exposed getter-only, so it is never
 * null, and deserializing appends the incoming elements to it. Each element is written as its own
 * length-delimited sub-message, and an empty list writes nothing.
 */
using System;

using System.Collections.Generic;


using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RunicPack")]

    public class GM_RunicPack : IExtensible

    {

        private int _roleId;

        [ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]

        public int roleId

        {

            get { return _roleId; }

            set { _roleId = value; }

        }



        /// <summary>
        /// Element order is kept on the wire, so a reader gets the elements back in the order they
        /// were added.
        /// </summary>
        private readonly List<GM_RunicGrid> _runics = new List<GM_RunicGrid>();

        [ProtoMember(2, Name=@"runics", DataFormat = DataFormat.Default)]

        public List<GM_RunicGrid> runics

        {

            get { return _runics; }

        }



        private readonly List<GM_RunicStatue> _statues = new List<GM_RunicStatue>();

        [ProtoMember(3, Name=@"statues", DataFormat = DataFormat.Default)]

        public List<GM_RunicStatue> statues

        {

            get { return _statues; }

        }



        private readonly List<GM_RunicEquip> _equip = new List<GM_RunicEquip>();

        [ProtoMember(4, Name=@"equip", DataFormat = DataFormat.Default)]

        public List<GM_RunicEquip> equip

        {

            get { return _equip; }

        }



        private readonly List<GM_RunicCooling> _cooling = new List<GM_RunicCooling>();

        [ProtoMember(5, Name=@"cooling", DataFormat = DataFormat.Default)]

        public List<GM_RunicCooling> cooling

        {

            get { return _cooling; }

        }



        private readonly List<GM_RunicDrawBox> _drawBox = new List<GM_RunicDrawBox>();

        [ProtoMember(6, Name=@"drawBox", DataFormat = DataFormat.Default)]

        public List<GM_RunicDrawBox> drawBox

        {

            get { return _drawBox; }

        }

        /// <summary>
        /// Unknown tags land here, so re-serializing keeps them.
        /// </summary>
        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
