/*
 * Defines a protobuf-net contract whose only field is a repeated int list, m_roleID, numbered 2;
 * tag 1 is not declared.
 */
using System;

using System.Collections.Generic;


using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_LeaveScene")]

    public class GM_LeaveScene : IExtensible

    {

        /// <summary>
        /// The list is readonly and created up front, so it is never null, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly List<int> _m_roleID = new List<int>();

        [ProtoMember(2, Name=@"m_roleID", DataFormat = DataFormat.TwosComplement)]

        public List<int> m_roleID

        {

            get { return _m_roleID; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
