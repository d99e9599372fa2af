/*
 * Defines a protobuf-net contract wrapping a required count with a repeated list of SM_DBSeal
 * sub-messages at tag 2.
 */
using System;

using System.Collections.Generic;


using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"SM_DBSealData")]

    public class SM_DBSealData : IExtensible

    {

        /// <summary>
        /// count is set by hand; the code never derives it from seals.Count, so the two are sent as
        /// given.
        /// </summary>
        private int _count;

        [ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]

        public int count

        {

            get { return _count; }

            set { _count = value; }

        }



        /// <summary>
        /// The list is never null, and each seal is written as its own sub-message.
        /// </summary>
        private readonly List<SM_DBSeal> _seals = new List<SM_DBSeal>();

        [ProtoMember(2, Name=@"seals", DataFormat = DataFormat.Default)]

        public List<SM_DBSeal> seals

        {

            get { return _seals; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
