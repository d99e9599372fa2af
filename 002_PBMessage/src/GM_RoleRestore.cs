/*
 * Defines a protobuf-net contract holding only a repeated list of ints, roleID, at tag 1, with
 * each element sent under its own tag.
 */
using System;

using System.Collections.Generic;


using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RoleRestore")]

    public class GM_RoleRestore : IExtensible

    {

        /// <summary>
        /// The list is getter-only and non-null, so callers fill it with Add rather than assigning
        /// a new list.
        /// </summary>
        private readonly List<int> _roleID = new List<int>();

        [ProtoMember(1, Name=@"roleID", DataFormat = DataFormat.TwosComplement)]

        public List<int> roleID

        {

            get { return _roleID; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
