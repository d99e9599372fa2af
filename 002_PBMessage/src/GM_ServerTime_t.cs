/*
 * Defines a protobuf-net contract with one required signed 64-bit time_t at tag 1, written as a
 * plain varint. The unit of the value is not set by this code.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_ServerTime_t")]

    public class GM_ServerTime_t : IExtensible

    {

        private long _time_t;

        [ProtoMember(1, IsRequired = true, Name=@"time_t", DataFormat = DataFormat.TwosComplement)]

        public long time_t

        {

            get { return _time_t; }

            set { _time_t = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
