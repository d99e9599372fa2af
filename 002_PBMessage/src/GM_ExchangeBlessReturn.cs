/*
 * Protobuf-net message holding a required result, blesstype and debrisnum, plus an optional nested
 * GM_AngelData. System.ComponentModel is imported here only for the DefaultValue attribute on that
 * nested field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_ExchangeBlessReturn")]
    public class GM_ExchangeBlessReturn : IExtensible
    {
        private int _result;
        private int _blesstype;
        private int _debrisnum;
        /// <summary>
        /// Starts null. With IsRequired false and DefaultValue(null), a null angel writes no field
        /// 4, and reading bytes that lack field 4 leaves it null.
        /// </summary>
        private GM_AngelData _angel = null;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, IsRequired = true, Name=@"blesstype", DataFormat = DataFormat.TwosComplement)]
        public int blesstype
        {
            get { return _blesstype; }
            set { _blesstype = value; }
        }
        [ProtoMember(3, IsRequired = true, Name=@"debrisnum", DataFormat = DataFormat.TwosComplement)]
        public int debrisnum
        {
            get { return _debrisnum; }
            set { _debrisnum = value; }
        }
        /// <summary>
        /// DataFormat.Default encodes the nested message length-prefixed, so its fields travel as
        /// one embedded block inside this message.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"angel", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GM_AngelData angel
        {
            get { return _angel; }
            set { _angel = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
