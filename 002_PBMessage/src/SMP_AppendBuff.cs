/*
 * Protobuf-net message of four required fields: an integer roleid, a 64-bit gmid, buffid and rank.
 * Each entry stands alone, and SMP_AppendBuffList repeats it.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"SMP_AppendBuff")]
    public class SMP_AppendBuff : IExtensible
    {
        /// <summary>
        /// Unlike GM_AppendBuff, buffid and rank sit at fields 3 and 4 here, so the two classes are
        /// not wire compatible even though they share those names.
        /// </summary>
        private int _roleid;
        private long _gmid;
        private int _buffid;
        private int _rank;
        [ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        [ProtoMember(3, IsRequired = true, Name=@"buffid", DataFormat = DataFormat.TwosComplement)]
        public int buffid
        {
            get { return _buffid; }
            set { _buffid = value; }
        }
        [ProtoMember(4, IsRequired = true, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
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
