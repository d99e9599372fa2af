/*
 * Describes one entry of GMPackObjectList.m_Packages. It holds a required m_PackID at tag 1, a
 * required m_Count at tag 2 and a repeated list of GMObject at tag 3.
 */
namespace PBMessage
{
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoBuf.ProtoContract(Name="GMUserPackage")]
    public class GMUserPackage : ProtoBuf.IExtensible
    {
        private int _m_PackID;
        /// <summary>
        /// m_Count is stored and sent as its own field. Nothing in this class ties it to
        /// m_Object.Count, so changing one leaves the other as it was.
        /// </summary>
        private int _m_Count;
        /// <summary>
        /// The list is readonly and exposed without a setter, so callers and protobuf-net fill this
        /// one instance.
        /// </summary>
        private readonly List<GMObject> _m_Object = new List<GMObject>();
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="m_PackID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_PackID
        {
            get { return this._m_PackID; }
            set { this._m_PackID = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="m_Count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_Count
        {
            get { return this._m_Count; }
            set { this._m_Count = value; }
        }

        [ProtoBuf.ProtoMember(3, Name="m_Object", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<GMObject> m_Object
        {
            get { return this._m_Object; }
        }
        /// <summary>
        /// Holds any fields whose tags this class does not declare.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
