/*
 * Defines a protobuf-net contract of a required 64-bit gmid and an optional sealTypeId.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_SealOper")]

    public class GM_SealOper : IExtensible

    {

        private long _gmid;

        /// <summary>
        /// As a plain varint long, a positive value takes one to nine bytes and a negative one
        /// takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]

        public long gmid

        {

            get { return _gmid; }

            set { _gmid = value; }

        }



        /// <summary>
        /// The field is optional with a default of zero, so a sealTypeId of 0 is not sent and reads
        /// back as 0.
        /// </summary>
        private int _sealTypeId = default(int);

        [ProtoMember(2, IsRequired = false, Name=@"sealTypeId", DataFormat = DataFormat.TwosComplement)]

        [global::System.ComponentModel.DefaultValue(default(int))]

        public int sealTypeId

        {

            get { return _sealTypeId; }

            set { _sealTypeId = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
