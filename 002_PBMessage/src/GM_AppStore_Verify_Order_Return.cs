/*
 * Defines the reply paired with the verify-order request. It carries a required integer result
 * code and optional transaction, role, quantity, gold, product and purchase-date fields. Every
 * optional string starts as an empty string, so a field that never arrives reads back as "" rather
 * than null. The numeric fields read back as 0 when absent.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
    [System.Serializable]
    [ProtoContract(Name = @"GM_AppStore_Verify_Order_Return")]
    public class GM_AppStore_Verify_Order_Return : IExtensible
    {
        public GM_AppStore_Verify_Order_Return() { }

        private string _transaction_id = "";
        /// <summary>
        /// In this message transaction_id is optional, even though it is field 1 here just as in
        /// the request, where it is required.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"transaction_id", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private int _m_result;
        /// <summary>
        /// m_result is the only required member, so it is always written, even when it is 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"m_result", DataFormat = DataFormat.TwosComplement)]
        public int m_result
        {
            get { return _m_result; }
            set { _m_result = value; }
        }
        private int _roleid = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private uint _quantity = default(uint);
        /// <summary>
        /// Declaring a uint as TwosComplement still gives an unsigned varint. For example, a
        /// quantity of 1000 encodes in two bytes, and 0 is omitted because it equals the default.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"quantity", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        private uint _gold = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private string _productid = "";
        [ProtoMember(6, IsRequired = false, Name = @"productid", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string productid
        {
            get { return _productid; }
            set { _productid = value; }
        }
        private string _purchase_date = "";
        /// <summary>
        /// The date travels as an unparsed string, and this class puts no constraint on its format.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"purchase_date", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string purchase_date
        {
            get { return _purchase_date; }
            set { _purchase_date = value; }
        }
        /// <summary>
        /// Stores any unknown fields read from the wire, created only on demand.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
