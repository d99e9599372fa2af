/*
 * Defines a protobuf-net message of two required strings, time at tag 1 and describe at tag 2. No
 * parsing or validation is done here.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_ActivityInfo")]
    public class GM_ActivityInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both strings start null until assigned. When written, each is a length-prefixed UTF-8
        /// block.
        /// </summary>
        private string _time;
        private string _describe;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="time", DataFormat=ProtoBuf.DataFormat.Default)]
        public string time
        {
            get { return this._time; }
            set { this._time = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="describe", DataFormat=ProtoBuf.DataFormat.Default)]
        public string describe
        {
            get { return this._describe; }
            set { this._describe = value; }
        }
        /// <summary>
        /// Lets unknown tags be kept across decoding and re-encoding.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
