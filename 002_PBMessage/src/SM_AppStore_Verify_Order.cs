/*
 * Defines a protobuf-net message with three required fields: an integer result, an integer
 * getroleid, and a string jsonStr. All three are always serialized.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [System.Serializable]
    [ProtoContract(Name = @"SM_AppStore_Verify_Order")]
    public class SM_AppStore_Verify_Order : IExtensible
    {
        public SM_AppStore_Verify_Order() { }

        private int _m_result;
        [ProtoMember(1, IsRequired = true, Name = @"m_result", DataFormat = DataFormat.TwosComplement)]
        public int m_result
        {
            get { return _m_result; }
            set { _m_result = value; }
        }
        private int _getroleid;
        /// <summary>
        /// getroleid is the name as it stands, bound to field 2.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"getroleid", DataFormat = DataFormat.TwosComplement)]
        public int getroleid
        {
            get { return _getroleid; }
            set { _getroleid = value; }
        }
        private string _jsonStr;
        /// <summary>
        /// The JSON text is carried as an opaque length-delimited string, and nothing in this class
        /// parses it.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"jsonStr", DataFormat = DataFormat.Default)]
        public string jsonStr
        {
            get { return _jsonStr; }
            set { _jsonStr = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
