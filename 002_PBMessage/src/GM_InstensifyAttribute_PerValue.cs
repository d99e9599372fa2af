/*
 * Holds one index and its current level as required protobuf-net fields 1 and 2.
 * GM_InstensifyAttribute_All carries a list of these.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_InstensifyAttribute_PerValue")]
    [global::System.Serializable]
    public class GM_InstensifyAttribute_PerValue : global::ProtoBuf.IExtensible
    {
        private int _index;
        private int _curLevel;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Both values are plain varints: an index of 3 with curLevel 10 encodes as 08 03 10 0A,
        /// four bytes inside the enclosing list record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curLevel
        {
            get { return _curLevel; }
            set { _curLevel = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
