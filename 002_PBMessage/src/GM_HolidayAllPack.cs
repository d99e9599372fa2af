/*
 * Defines a protobuf-net message with a required uint year at tag 1, a required uint month at tag
 * 2 and a repeated list of GM_HolidayPack at tag 3. Its year and month use the same tags and types
 * as GM_HolidayRequest.
 */
namespace PBMessage
{
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_HolidayAllPack")]
    public class GM_HolidayAllPack : ProtoBuf.IExtensible
    {
        /// <summary>
        /// year and month are uint, so negative values cannot be stored. No range check is made,
        /// and a month of 13 is encoded like any other number.
        /// </summary>
        private uint _year;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Decoded day entries are appended to this readonly list. An empty list writes nothing for
        /// tag 3.
        /// </summary>
        private readonly List<GM_HolidayPack> _days = new List<GM_HolidayPack>();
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

        [ProtoBuf.ProtoMember(3, Name="days", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<GM_HolidayPack> days
        {
            get { return this._days; }
        }
        /// <summary>
        /// Keeps fields with unknown tags.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
