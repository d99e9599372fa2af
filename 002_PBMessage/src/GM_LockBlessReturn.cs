/*
 * Protobuf-net message with a required result and an optional nested GM_BlessData, matching
 * GM_UnLockBlessReturn field for field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_LockBlessReturn")]
    public class GM_LockBlessReturn : IExtensible
    {
        private int _result;
        /// <summary>
        /// Null by default, and a null value writes no field 2, so a receiver has to check for null
        /// before using it.
        /// </summary>
        private GM_BlessData _blessdata = null;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"blessdata", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GM_BlessData blessdata
        {
            get { return _blessdata; }
            set { _blessdata = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
