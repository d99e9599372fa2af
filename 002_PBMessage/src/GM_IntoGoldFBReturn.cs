/*
 * Returns four required integers through protobuf-net: time, maxTime, needTiredValue and objectID,
 * as fields 1 to 4. All four are always written, even at zero. No code here relates time to
 * maxTime or checks that one stays below the other.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_IntoGoldFBReturn")]
    [global::System.Serializable]
    public class GM_IntoGoldFBReturn : global::ProtoBuf.IExtensible
    {
        private int _time;
        private int _maxTime;
        private int _needTiredValue;
        private int _objectID;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Because the field is required, a time of 0 still goes out as the two bytes 08 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"maxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxTime
        {
            get { return _maxTime; }
            set { _maxTime = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"needTiredValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int needTiredValue
        {
            get { return _needTiredValue; }
            set { _needTiredValue = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"objectID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectID
        {
            get { return _objectID; }
            set { _objectID = value; }
        }

        /// <summary>
        /// Unknown fields read into this message are kept here and written again if the message is
        /// re-serialized.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
