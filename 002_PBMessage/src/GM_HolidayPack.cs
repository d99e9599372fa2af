/*
 * Defines one element of GM_HolidayAllPack.days: a single required uint day at tag 1.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_HolidayPack")]
    public class GM_HolidayPack : ProtoBuf.IExtensible
    {
        /// <summary>
        /// No range is enforced. The value 0 is still written because the field is required.
        /// </summary>
        private uint _day;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="day", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint day
        {
            get { return this._day; }
            set { this._day = value; }
        }
        /// <summary>
        /// Returns the extension store for unknown tags.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
