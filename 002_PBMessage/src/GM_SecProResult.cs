/*
 * Defines a protobuf-net contract carrying a single required unsigned result at tag 1. The code
 * does not define which values mean what; it only stores and sends the number.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_SecProResult")]

    public class GM_SecProResult : IExtensible

    {

        private uint _result;

        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]

        public uint result

        {

            get { return _result; }

            set { _result = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
