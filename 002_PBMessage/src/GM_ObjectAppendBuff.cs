/*
 * Protobuf-net message tying one 64-bit gmid to a repeated list of GM_AppendBuff; GM_AllAppendBuff
 * collects these into objectappendbuff.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_ObjectAppendBuff")]
    public class GM_ObjectAppendBuff : IExtensible
    {
        private long _gmid;
        [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        /// <summary>
        /// Readonly and never replaced, so callers add buffs with Add rather than by assignment;
        /// decoded entries are appended to this same instance.
        /// </summary>
        private readonly List<GM_AppendBuff> _appendbuff = new List<GM_AppendBuff>();
        [ProtoMember(2, Name=@"appendbuff", DataFormat = DataFormat.Default)]
        public List<GM_AppendBuff> appendbuff
        {
            get { return _appendbuff; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
