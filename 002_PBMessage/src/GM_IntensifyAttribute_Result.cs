/*
 * Reports the outcome of an intensify step as a protobuf-net message: a result code, an index, the
 * current intensify level and a use type, all required. The nested EResult enum names the success
 * code, but the result property itself is a plain int.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_IntensifyAttribute_Result")]
    [global::System.Serializable]
    public class GM_IntensifyAttribute_Result : global::ProtoBuf.IExtensible
    {
        /// <summary>Result codes the game compares against; 0 is success.</summary>
        public enum EResult { EResult_Ok = 0 }
        /// <summary>
        /// Because result is stored as an int rather than an EResult, codes the enum does not list
        /// still serialize and deserialize unchanged. Compare it with (int)EResult.EResult_Ok.
        /// </summary>
        private int _result;
        private int _index;
        private int _curIntensifyLevel;
        private int _useType;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// The level is sent as written even when it is 0, so a reader cannot tell a zero level
        /// from one the sender left unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"curIntensifyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curIntensifyLevel
        {
            get { return _curIntensifyLevel; }
            set { _curIntensifyLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"useType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int useType
        {
            get { return _useType; }
            set { _useType = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
