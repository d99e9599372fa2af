/*
 * Declares two small protobuf-net messages: GM_WishWell_OpenResult carries two signed counts, and
 * GM_WishWell_Result carries a signed result and a bool. All four members are required, so each is
 * written even at 0 or false, and unread fields are kept in the extension object.
 */
using System;
using global::ProtoBuf;
using global::System.Collections.Generic;
namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name=@"GM_WishWell_OpenResult")]
    [global::System.Serializable]
    public class GM_WishWell_OpenResult : global::ProtoBuf.IExtensible
    {
        
        private int _wishCount;
        private int _restCount;
        /// <summary>
        /// The two counts are separate fields; nothing here relates wishCount to restCount, and a
        /// negative count would cost ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"wishCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wishCount
        {
            get { return _wishCount; }
            set { _wishCount = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"restCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int restCount
        {
            get { return _restCount; }
            set { _restCount = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"GM_WishWell_Result")]
    [global::System.Serializable]
    public class GM_WishWell_Result : global::ProtoBuf.IExtensible
    {
        
        private int _result;
        private bool _useBDJ;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Required bool with default format: true is written as key 0x10 then 0x01, and false as
        /// 0x10 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"useBDJ", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool useBDJ
        {
            get { return _useBDJ; }
            set { _useBDJ = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
