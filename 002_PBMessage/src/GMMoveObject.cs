/*
 * Defines a protobuf-net message holding two pack and grid pairs: s_PackID with s_Grid at tags 1
 * and 2, and d_PackID with d_Grid at tags 3 and 4, all required int varints.
 */
namespace PBMessage
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="GMMoveObject")]
    public class GMMoveObject : ProtoBuf.IExtensible
    {
        /// <summary>
        /// All four fields are required, so an untouched 0 is still sent. A reader cannot tell a
        /// field that was never set from an explicit 0.
        /// </summary>
        private int _s_PackID;
        private int _s_Grid;
        private int _d_PackID;
        private int _d_Grid;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The tag number identifies each field on the wire, not the property name or declaration
        /// order. Renumbering a tag breaks decoding between peers that use different numbers.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="s_PackID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int s_PackID
        {
            get { return this._s_PackID; }
            set { this._s_PackID = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="s_Grid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int s_Grid
        {
            get { return this._s_Grid; }
            set { this._s_Grid = value; }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="d_PackID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int d_PackID
        {
            get { return this._d_PackID; }
            set { this._d_PackID = value; }
        }

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="d_Grid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int d_Grid
        {
            get { return this._d_Grid; }
            set { this._d_Grid = value; }
        }
        /// <summary>
        /// Lets protobuf-net keep fields it does not recognise, so they survive when the message is
        /// decoded and encoded again.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
