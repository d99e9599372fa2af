/*
 * Protobuf-net message pairing a required blesstype with a required debrisnum; Gm_DebrisExchList
 * repeats it to carry many such pairs in one payload.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_DebrisExchItem")]
    public class GM_DebrisExchItem : IExtensible
    {
        private int _blesstype;
        /// <summary>
        /// Plain varint: a debrisnum of 300 encodes as two bytes, and a negative one as ten.
        /// </summary>
        private int _debrisnum;
        [ProtoMember(1, IsRequired = true, Name=@"blesstype", DataFormat = DataFormat.TwosComplement)]
        public int blesstype
        {
            get { return _blesstype; }
            set { _blesstype = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"debrisnum", DataFormat = DataFormat.TwosComplement)]
        public int debrisnum
        {
            get { return _debrisnum; }
            set { _debrisnum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
