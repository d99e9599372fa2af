/*
 * Defines a protobuf-net contract pairing a required unsigned count with a repeated int list,
 * roleID, at tag 2.
 */
using System;

using System.Collections.Generic;


using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_NearByRoles")]

    public class GM_NearByRoles : IExtensible

    {

        private uint _count;

        /// <summary>
        /// The code does not derive count from roleID; each is set and sent on its own.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]

        public uint count

        {

            get { return _count; }

            set { _count = value; }

        }



        /// <summary>
        /// The list is not packed, so each id is written with its own tag and varint.
        /// </summary>
        private readonly List<int> _roleID = new List<int>();

        [ProtoMember(2, Name=@"roleID", DataFormat = DataFormat.TwosComplement)]

        public List<int> roleID

        {

            get { return _roleID; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
