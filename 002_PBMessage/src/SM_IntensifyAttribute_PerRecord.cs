/*
 * Holds one index and its current level as required protobuf-net fields 1 and 2. This is the
 * element type of SM_IntensifyAttribute_AllRecord.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"SM_IntensifyAttribute_PerRecord")]
    [global::System.Serializable]
    public class SM_IntensifyAttribute_PerRecord : global::ProtoBuf.IExtensible
    {
        private int _index;
        private int _curLevel;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Both fields are always written, so a record with index 0 and curLevel 0 still takes four
        /// bytes: 08 00 10 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curLevel
        {
            get { return _curLevel; }
            set { _curLevel = value; }
        }

        /// <summary>
        /// Keeps any undeclared fields met on read so they can be written back.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
