/*
 * Defines a protobuf-net message with two required uint fields, year at tag 1 and month at tag 2.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_HolidayRequest")]
    public class GM_HolidayRequest : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are required, so zeros are sent as well. Neither value is range-checked, and
        /// any uint, including 0 or 13 for month, is accepted.
        /// </summary>
        private uint _year;
        private ProtoBuf.IExtension extensionObject;
        private uint _month;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="year", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint year
        {
            get { return this._year; }
            set { this._year = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="month", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint month
        {
            get { return this._month; }
            set { this._month = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so they survive re-encoding.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
