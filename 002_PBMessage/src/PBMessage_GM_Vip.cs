/*
 * Declares protobuf-net message contracts for VIP status, VIP purchase results and a VIP vendor
 * with item and record lists. Each class is a plain bag of fields: required members are always
 * written, optional members marked with a zero default are skipped when they hold zero or false,
 * and list members are filled in place during reading. GM_VIPVendorOpen nests GM_VIPVendorRecord
 * and GM_VIPObject entries, and SM_VIPVendorAllRecord nests SM_VIPVendorRecord entries. Every
 * class keeps unread wire fields in a private extension object so they are passed on when the
 * message is written again.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;
using global::System.Collections.Generic;
namespace PBMessage
{
    /// <summary>
    /// Wire order is set by the field numbers, not by declaration order: playerid is field 1 and
    /// isvip field 7, so renumbering any member breaks reading by the other side even if the names
    /// stay the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_VIP")]
    [global::System.Serializable]
    public class GM_VIP : global::ProtoBuf.IExtensible
    {
        
        private bool _isvip;
        /// <summary>
        /// Initialised to the same value named in DefaultValue below; because the two agree, an
        /// absent field on read and a skipped field on write mean the same thing.
        /// </summary>
        private bool _isexpired = default(bool);
        private uint _playerid;
        private uint _vipexp;
        private uint _viplv;
        private uint _onedaycharge = default(uint);
        private uint _onedaygrow = default(uint);
        private uint _viplifetime = default(uint);
        /// <summary>
        /// Required bool: true is sent as key 0x38 (field 7, varint) followed by 0x01, and false is
        /// still sent as 0x38 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"isvip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isvip
        {
            get { return _isvip; }
            set { _isvip = value; }
        }
        /// <summary>
        /// With IsRequired false and a default of false, a false value is left out of the output
        /// entirely; a reader then sees false only because the field starts that way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isexpired", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isexpired
        {
            get { return _isexpired; }
            set { _isexpired = value; }
        }
        /// <summary>
        /// A uint with TwosComplement is an unsigned varint, so values up to 127 take one byte and
        /// the largest uint takes five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"vipexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint vipexp
        {
            get { return _vipexp; }
            set { _vipexp = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"viplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint viplv
        {
            get { return _viplv; }
            set { _viplv = value; }
        }
        /// <summary>
        /// Optional counters: a zero value is omitted when writing, so the receiver cannot tell an
        /// explicit 0 from a missing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"onedaycharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint onedaycharge
        {
            get { return _onedaycharge; }
            set { _onedaycharge = value; }
        }
        /// <summary>
        /// Attribute order does not matter here; this member follows the same optional,
        /// zero-default rule as onedaycharge.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"onedaygrow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint onedaygrow
        {
            get { return _onedaygrow; }
            set { _onedaygrow = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"viplifetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint viplifetime
        {
            get { return _viplifetime; }
            set { _viplifetime = value; }
        }
        /// <summary>
        /// Created lazily by GetExtensionObject when createIfMissing is true; it holds fields this
        /// class does not declare, so they are not lost on re-serialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Single required unsigned value, always written as field 1 even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_VIPBUY")]
    [global::System.Serializable]
    public class GM_VIPBUY : global::ProtoBuf.IExtensible
    {
        
        private uint _value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// One required unsigned result, sent as field 1 even when 0; GM_VIP_FINDBACKRESULT below has
    /// the identical layout, so the two cannot be told apart from their bytes alone.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_VIP_BUYRESULT")]
    [global::System.Serializable]
    public class GM_VIP_BUYRESULT : global::ProtoBuf.IExtensible
    {
        
        private uint _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"GM_VIP_FINDBACKRESULT")]
    [global::System.Serializable]
    public class GM_VIP_FINDBACKRESULT : global::ProtoBuf.IExtensible
    {
        
        private uint _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Fields 1 to 5 are declared out of order; protobuf-net writes them by number, so record_count
    /// (1) and the record list (2) come before isVIP (3).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_VIPVendorOpen")]
    [global::System.Serializable]
    public class GM_VIPVendorOpen : global::ProtoBuf.IExtensible
    {
        
        private int _isVIP;
        private uint _coin;
        private uint _record_count;
        /// <summary>
        /// The lists are readonly behind getter-only properties: the serializer adds decoded items
        /// to the existing list instead of replacing it, so reading into an instance that already
        /// holds items appends to them.
        /// </summary>
        private readonly List<GM_VIPVendorRecord> _record = new List<GM_VIPVendorRecord>();
        private readonly List<GM_VIPObject> _object = new List<GM_VIPObject>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"isVIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isVIP
        {
            get { return _isVIP; }
            set { _isVIP = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint coin
        {
            get { return _coin; }
            set { _coin = value; }
        }
        /// <summary>
        /// record_count is an independent field; nothing in this class keeps it equal to
        /// record.Count, so the sender has to set it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"record_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint record_count
        {
            get { return _record_count; }
            set { _record_count = value; }
        }
        /// <summary>
        /// Repeated, not packed: each record is written as its own length-delimited entry under key
        /// 0x12, so three records give three such entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_VIPVendorRecord> record
        {
            get { return _record; }
        }
        
        /// <summary>
        /// The @ escapes the C# keyword; the wire name stays object, field 5, with each item under
        /// key 0x2A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"object", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_VIPObject> @object
        {
            get { return _object; }
        }
        
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Required object id and time text plus an optional count that is omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_VIPVendorRecord")]
    [global::System.Serializable]
    public class GM_VIPVendorRecord : global::ProtoBuf.IExtensible
    {
        
        private int _getobjectid;
        /// <summary>
        /// The time is carried as a string and is not parsed or checked here.
        /// </summary>
        private string _gettime;
        private int _count = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"getobjectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int getobjectid
        {
            get { return _getobjectid; }
            set { _getobjectid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gettime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gettime
        {
            get { return _gettime; }
            set { _gettime = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// An id with an optional count; a count of 0 is not written, and a reader gets 0 back from the
    /// field initializer.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_VIPObject")]
    [global::System.Serializable]
    public class GM_VIPObject : global::ProtoBuf.IExtensible
    {
        
        private int _objectid;
        private int _count = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// All three fields are required and always written; result is field 2 although declared first,
    /// so the bytes start with objectid.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_VIPVendorResult")]
    [global::System.Serializable]
    public class GM_VIPVendorResult : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Signed int fields: a negative value such as -1 takes ten bytes on the wire, since
        /// TwosComplement sign-extends to 64 bits.
        /// </summary>
        private int _result;
        private int _objectid;
        private int _count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// count is sent separately from the record list and is not derived from it; an empty list
    /// still gives a message containing count, since that field is required.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SM_VIPVendorAllRecord")]
    [global::System.Serializable]
    public class SM_VIPVendorAllRecord : global::ProtoBuf.IExtensible
    {
        
        private int _count;
        private readonly List<SM_VIPVendorRecord> _record = new List<SM_VIPVendorRecord>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SM_VIPVendorRecord> record
        {
            get { return _record; }
        }
        
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Field-for-field match of GM_VIPVendorRecord, so bytes written from one type can be read as
    /// the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SM_VIPVendorRecord")]
    [global::System.Serializable]
    public class SM_VIPVendorRecord : global::ProtoBuf.IExtensible
    {
        
        private int _getobjectid;
        private string _gettime;
        private int _count = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"getobjectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int getobjectid
        {
            get { return _getobjectid; }
            set { _getobjectid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gettime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gettime
        {
            get { return _gettime; }
            set { _gettime = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
