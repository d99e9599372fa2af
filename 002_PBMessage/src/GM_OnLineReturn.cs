/*
 * Defines a protobuf-net message with required playerid and activityid at tags 1 and 2, a repeated
 * list of GM_OnLine at tag 3 and an optional result at tag 4. It uses global::-qualified attribute
 * names, which resolve to the same protobuf-net types as the other message classes. Unknown tags
 * go to the extension object.
 */
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System;

namespace PBMessage
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GM_OnLineReturn")]
    public class GM_OnLineReturn : global::ProtoBuf.IExtensible
    {
        private int _playerid;
        /// <summary>
        /// The attribute sits directly on the property it maps, so each field and its tag are
        /// declared side by side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        private int _activityid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityid
        {
            get { return _activityid; }
            set { _activityid = value; }
        }
        /// <summary>
        /// This is a readonly list with no setter. Decoding appends GM_OnLine entries into this
        /// instance, and an empty list writes no tag-3 bytes.
        /// </summary>
        private readonly List<PBMessage.GM_OnLine> _onlines = new List<PBMessage.GM_OnLine>();
        [global::ProtoBuf.ProtoMember(3, Name = @"onlines", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PBMessage.GM_OnLine> onlines
        {
            get { return _onlines; }
        }

        private int _result;
        /// <summary>
        /// IsRequired=false with DefaultValue(0) means a result of 0 is not written. An absent tag
        /// 4 leaves result at 0, so the reader sees the same value either way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Returns the unknown-field store, creating it only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
