/*
 * Defines a protobuf-net contract of three required signed ints at tags 1 to 3, each written even
 * when it is zero.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_NearByRequest")]

    public class GM_NearByRequest : IExtensible

    {

        private int _mapid;

        /// <summary>
        /// All three use plain varints, so a negative value in any of them takes ten bytes rather
        /// than one to five.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"mapid", DataFormat = DataFormat.TwosComplement)]

        public int mapid

        {

            get { return _mapid; }

            set { _mapid = value; }

        }



        private int _roleid;

        [ProtoMember(2, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]

        public int roleid

        {

            get { return _roleid; }

            set { _roleid = value; }

        }



        private int _r;

        [ProtoMember(3, IsRequired = true, Name=@"r", DataFormat = DataFormat.TwosComplement)]

        public int r

        {

            get { return _r; }

            set { _r = value; }

        }

        /// <summary>
        /// Holds tags this contract does not declare, so re-serializing keeps them. It stays null
        /// until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
