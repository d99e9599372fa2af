/*
 * Defines a protobuf-net contract of three required signed ints, queueId, cooling and maxCooling,
 * at tags 1 to 3.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"GM_RunicCooling")]

    public class GM_RunicCooling : IExtensible

    {

        private int _queueId;

        [ProtoMember(1, IsRequired = true, Name=@"queueId", DataFormat = DataFormat.TwosComplement)]

        public int queueId

        {

            get { return _queueId; }

            set { _queueId = value; }

        }



        /// <summary>
        /// The code sets no relation between cooling and maxCooling. Either may hold any int, and
        /// both are written even when zero.
        /// </summary>
        private int _cooling;

        [ProtoMember(2, IsRequired = true, Name=@"cooling", DataFormat = DataFormat.TwosComplement)]

        public int cooling

        {

            get { return _cooling; }

            set { _cooling = value; }

        }



        private int _maxCooling;

        [ProtoMember(3, IsRequired = true, Name=@"maxCooling", DataFormat = DataFormat.TwosComplement)]

        public int maxCooling

        {

            get { return _maxCooling; }

            set { _maxCooling = value; }

        }

        private IExtension extensionObject;



        /// <summary>
        /// Delegates to Extensible, which creates the store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
