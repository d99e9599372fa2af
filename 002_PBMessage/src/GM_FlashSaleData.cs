/*
 * Defines a protobuf-net message with a required lefttime at tag 1, a repeated list of
 * GM_FlashSaleObject at tag 2 and a required totalprise at tag 3. The fields are declared in a
 * different order from their tags, but only the tag numbers decide the wire layout.
 */
namespace PBMessage
{
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_FlashSaleData")]
    public class GM_FlashSaleData : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is a getter-only list, so decoded objects are appended to this instance. An empty
        /// list adds no bytes.
        /// </summary>
        private readonly List<GM_FlashSaleObject> _objects = new List<GM_FlashSaleObject>();
        private int _lefttime;
        /// <summary>
        /// totalprise is a plain field. Nothing here computes it from the prices in objects.
        /// </summary>
        private int _totalprise;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="lefttime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int lefttime
        {
            get { return this._lefttime; }
            set { this._lefttime = value; }
        }

        [ProtoBuf.ProtoMember(2, Name="objects", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<GM_FlashSaleObject> objects
        {
            get { return this._objects; }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="totalprise", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int totalprise
        {
            get { return this._totalprise; }
            set { this._totalprise = value; }
        }
        /// <summary>
        /// Returns the holder for fields with undeclared tags.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
