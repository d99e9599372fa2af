/*
 * Protobuf-net message that pairs a required integer size with a repeated list of
 * GM_ObjectAppendBuff, so one payload carries nested buff entries for many objects.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_AllAppendBuff")]
    public class GM_AllAppendBuff : IExtensible
    {
        /// <summary>
        /// Set independently of the list below; nothing here keeps it equal to
        /// objectappendbuff.Count.
        /// </summary>
        private int _size;
        [ProtoMember(1, IsRequired = true, Name=@"size", DataFormat = DataFormat.TwosComplement)]
        public int size
        {
            get { return _size; }
            set { _size = value; }
        }
        /// <summary>
        /// Decoded items are added into this existing readonly list.
        /// </summary>
        private readonly List<GM_ObjectAppendBuff> _objectappendbuff = new List<GM_ObjectAppendBuff>();
        [ProtoMember(2, Name=@"objectappendbuff", DataFormat = DataFormat.Default)]
        public List<GM_ObjectAppendBuff> objectappendbuff
        {
            get { return _objectappendbuff; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
