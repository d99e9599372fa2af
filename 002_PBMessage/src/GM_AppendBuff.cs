/*
 * Protobuf-net leaf message holding a required buff id and rank, repeated inside
 * GM_ObjectAppendBuff for each buff on an object.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AppendBuff")]
    public class GM_AppendBuff : IExtensible
    {
        private int _buffid;
        private int _rank;
        /// <summary>
        /// Both fields are required, so a zero id or rank is still written to the wire rather than
        /// skipped.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"buffid", DataFormat = DataFormat.TwosComplement)]
        public int buffid
        {
            get { return _buffid; }
            set { _buffid = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
