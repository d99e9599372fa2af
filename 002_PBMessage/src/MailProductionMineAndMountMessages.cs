/*
 * Declares message classes that hold data only; protobuf-net turns them into protocol-buffer bytes
 * and back, and none of them has logic beyond storing fields. Each property has a ProtoMember tag,
 * and that tag identifies the field on the wire, not the property name or where it is declared.
 * Renaming a property is harmless, but changing a tag breaks agreement with the peer. Several
 * classes nest others: GM_SystemMail carries one GM_Mail, and GM_Production, GM_dataSurface,
 * GM_AddMine, SM_MessageSourceAllRecord and GM_MountReturn each hold a list of another class
 * declared here. Every class implements IExtensible, so each instance keeps fields whose tags it
 * does not declare instead of dropping them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage {
    /// <summary>
    /// Required members (tags 1 to 4 and 7) are written on every serialize, even when they hold
    /// zero. Optional members that carry a DefaultValue are left off the wire when they equal that
    /// default, so a receiver sees the same value whether it was sent as the default or not sent at
    /// all. No member here uses tag 9, so data a peer sends under tag 9 goes into the extension
    /// object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_Mail")]
    public class GM_Mail : IExtensible
    {

        /// <summary>
        /// protobuf-net calls this empty constructor before it fills the properties.
        /// DebuggerNonUserCode makes debuggers step over it and over the accessors below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_Mail()
        {
        }

		/// <summary>
		/// TwosComplement writes a plain varint. For example, 300 becomes the key byte 0x08 (tag 1,
		/// wire type 0) followed by 0xAC 0x02. A negative value is sign-extended to 64 bits and
		/// always takes ten bytes.
		/// </summary>
		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// DataFormat.Default writes a string as length-delimited UTF-8: the key (2&lt;&lt;3)|2 =
		/// 0x12, then the byte length, then the bytes. For example, "abc" becomes 0x12 0x03 0x61
		/// 0x62 0x63.
		/// </summary>
		private string _name;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _subject;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = true, Name=@"subject", DataFormat = DataFormat.Default)]
		public string subject
		{
			get { return _subject; }
			set { _subject = value; }
		}
		private string _word;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(4, IsRequired = true, Name=@"word", DataFormat = DataFormat.Default)]
		public string word
		{
			get { return _word; }
			set { _word = value; }
		}
		/// <summary>
		/// The initializer matches DefaultValue(""). Reading a message without tag 5 therefore
		/// leaves an empty string rather than null, and an empty time is not written at all.
		/// </summary>
		private string _time = "";
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string time
		{
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// The optional uint is omitted when it is 0. A state of 1 is written as 0x30 0x01, since
		/// the key for tag 6 is 6&lt;&lt;3 = 0x30.
		/// </summary>
		private uint _state;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(6, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint state
		{
			get { return _state; }
			set { _state = value; }
		}
		/// <summary>
		/// Because this field is required, a type of 0 is still written, as 0x38 0x00.
		/// </summary>
		private uint _type;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(7, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// The list field is readonly and has only a getter, so protobuf-net appends decoded
		/// elements into this existing list. Deserializing into an instance that already has items
		/// adds to them rather than replacing them. Each element is written as its own
		/// length-delimited tag-8 entry, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_MailItem> _items = new global::System.Collections.Generic.List<GM_MailItem>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(8, Name=@"items", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_MailItem> items
		{
			get { return _items; }
		}
		/// <summary>
		/// An optional ulong with key 0x50 (tag 10). Zero is omitted, and values of 2^63 or more
		/// take ten bytes.
		/// </summary>
		private ulong _gmid;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(10, IsRequired = false, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// Follows the same rules as gmid under tag 11, with key 0x58.
		/// </summary>
		private ulong _petGmid;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(11, IsRequired = false, Name=@"petGmid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong petGmid
		{
			get { return _petGmid; }
			set { _petGmid = value; }
		}
		/// <summary>
		/// This optional int is omitted when it is 0, so the receiver reads 0 whether the sender
		/// set it or not. A negative value costs ten bytes.
		/// </summary>
		private int _leftTime;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(12, IsRequired = false, Name=@"leftTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftTime
		{
			get { return _leftTime; }
			set { _leftTime = value; }
		}
		/// <summary>
		/// Follows the same rules as leftTime under tag 13, with key 0x68.
		/// </summary>
		private int _keepTime;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(13, IsRequired = false, Name=@"keepTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int keepTime
		{
			get { return _keepTime; }
			set { _keepTime = value; }
		}
		/// <summary>
		/// This field stays null until protobuf-net asks for it with createIfMissing true, which
		/// happens when it reads a tag this class does not declare. Those bytes are written back on
		/// the next serialize, so unknown fields survive a read-and-write round trip through one
		/// instance.
		/// </summary>
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


    /// <summary>
    /// gmid here is a long, while GM_Mail.gmid is a ulong. Both are varints, so values up to
    /// long.MaxValue read the same in either class, but a ulong of 2^63 or more arrives here as a
    /// negative long.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_MailOperate")]
    public class GM_MailOperate : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_MailOperate() {
        }

		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private long _gmid;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// An optional value with default 0. A zero itemGmid is not sent, and reading a message
		/// without tag 3 leaves 0.
		/// </summary>
		private long _itemGmid;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = false, Name=@"itemGmid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long itemGmid
		{
			get { return _itemGmid; }
			set { _itemGmid = value; }
		}
		private IExtension extensionObject;
        /// <summary>
        /// This is the same lazily created store for unknown tags as in GM_Mail.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


    /// <summary>
    /// Wraps a full GM_Mail under tag 3 and adds an int, a string and a repeated list of strings.
    /// The int, the string and the nested mail are required, so all three are written on every
    /// serialize.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SystemMail")]
    public class GM_SystemMail : IExtensible
    {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_SystemMail()
        {
        }

		private int _type;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _userData;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"userData", DataFormat = DataFormat.Default)]
		public string userData
		{
			get { return _userData; }
			set { _userData = value; }
		}
		/// <summary>
		/// The nested mail is written as a length-delimited sub-message with key 0x1A. Its own tags
		/// are counted inside that sub-message, so its tag 1 does not clash with tag 1 of this
		/// class.
		/// </summary>
		private GM_Mail _data;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = true, Name=@"data", DataFormat = DataFormat.Default)]
		public GM_Mail data
		{
			get { return _data; }
			set { _data = value; }
		}
		/// <summary>
		/// Each string is written as a separate tag-4 entry. For example, ["a","b"] becomes 0x22
		/// 0x01 0x61 0x22 0x01 0x62. A list filled before deserializing keeps its entries, and the
		/// decoded ones are appended after them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _rolenames = new global::System.Collections.Generic.List<string>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(4, Name=@"rolenames", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<string> rolenames
		{
			get { return _rolenames; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Pairs a role id with a repeated list of GM_articleInfo entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_Production")]
    public class GM_Production : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_Production() {
        }

		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Each element becomes a tag-2 sub-message, so an entry with article_id 5 and article_type
		/// 1 is written as 0x12 0x04 0x08 0x05 0x10 0x01.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_articleInfo> _article = new global::System.Collections.Generic.List<GM_articleInfo>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, Name=@"article", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_articleInfo> article
		{
			get { return _article; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Both uint members are required, so every entry costs at least four bytes plus its length
    /// prefix inside the parent, even when both values are 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_articleInfo")]
    public class GM_articleInfo : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_articleInfo() {
        }

		private uint _article_id;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"article_id", DataFormat = DataFormat.TwosComplement)]
		public uint article_id
		{
			get { return _article_id; }
			set { _article_id = value; }
		}
		private uint _article_type;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"article_type", DataFormat = DataFormat.TwosComplement)]
		public uint article_type
		{
			get { return _article_type; }
			set { _article_type = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Holds a role id, an article id and an optional count.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_articleRequest")]
    public class GM_articleRequest : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_articleRequest() {
        }

		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private uint _articleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"articleId", DataFormat = DataFormat.TwosComplement)]
		public uint articleId
		{
			get { return _articleId; }
			set { _articleId = value; }
		}
		/// <summary>
		/// A makeCount of 0 is not written, and reading a message without tag 3 leaves 0. A
		/// negative count would take ten bytes.
		/// </summary>
		private int _makeCount;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = false, Name=@"makeCount", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int makeCount
		{
			get { return _makeCount; }
			set { _makeCount = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// articleId here is an int, while GM_articleRequest.articleId is a uint. The varint bytes are
    /// identical for values from 0 to int.MaxValue. No member uses tag 4, and the list sits at tag
    /// 5.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_dataSurface")]
    public class GM_dataSurface : IExtensible
    {

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GM_dataSurface()
    {
    }

			private int _roleId;
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
			public int roleId
			{
				get { return _roleId; }
				set { _roleId = value; }
			}

			private int _articleId;
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[ProtoMember(2, IsRequired = true, Name=@"articleId", DataFormat = DataFormat.TwosComplement)]
			public int articleId
			{
				get { return _articleId; }
				set { _articleId = value; }
			}

			/// <summary>
			/// Being required, this uint is sent even when it is 0.
			/// </summary>
			private uint _needMoney;
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[ProtoMember(3, IsRequired = true, Name=@"needMoney", DataFormat = DataFormat.TwosComplement)]
			public uint needMoney
			{
				get { return _needMoney; }
				set { _needMoney = value; }
			}

			/// <summary>
			/// Each material entry is a tag-5 sub-message with key 0x2A. As with the other list
			/// fields, decoded entries are appended to whatever the list already holds.
			/// </summary>
			private readonly global::System.Collections.Generic.List<GM_stuffInfo> _stuffs = new global::System.Collections.Generic.List<GM_stuffInfo>();
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[ProtoMember(5, Name=@"stuffs", DataFormat = DataFormat.Default)]
			public global::System.Collections.Generic.List<GM_stuffInfo> stuffs
			{
				get { return _stuffs; }
			}

		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All three members are required. The smallest possible encoding is therefore six bytes, 0x08
    /// 0x00 0x10 0x00 0x18 0x00, even when every value is 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_composeResult")]
    public class GM_composeResult : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_composeResult() {
        }

		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _result;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private uint _count;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Tag 1 is needCount and tag 2 is materialId. Swapping the tags would silently exchange the
    /// two values with any peer that keeps the current numbering.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_stuffInfo")]
    public class GM_stuffInfo : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_stuffInfo() {
        }

		private uint _needCount;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"needCount", DataFormat = DataFormat.TwosComplement)]
		public uint needCount
		{
			get { return _needCount; }
			set { _needCount = value; }
		}
		private uint _materialId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"materialId", DataFormat = DataFormat.TwosComplement)]
		public uint materialId
		{
			get { return _materialId; }
			set { _materialId = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// The four members and their tags match SM_MessageSourceRecord exactly, field for field. Bytes
    /// written from one class therefore parse as the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_NewMessage")]
    public class GM_NewMessage : IExtensible
    {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_NewMessage()
        {
        }

		/// <summary>
		/// A required long; for example, an id of 1 is written as 0x08 0x01.
		/// </summary>
		private long _id;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _content;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"content", DataFormat = DataFormat.Default)]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private int _tag;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = true, Name=@"tag", DataFormat = DataFormat.TwosComplement)]
		public int tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		/// <summary>
		/// The time travels as a free-form string, with no parsing or format check in this class.
		/// </summary>
		private string _send_time;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(4, IsRequired = true, Name=@"send_time", DataFormat = DataFormat.Default)]
		public string send_time
		{
			get { return _send_time; }
			set { _send_time = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
    /// <summary>
    /// Holds a single required long, so the whole message for id 1 is the two bytes 0x08 0x01.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RemoveMessage")]
    public class GM_RemoveMessage : IExtensible
    {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_RemoveMessage()
        {
        }

		private long _id;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// record_count is a separate field. Nothing in this class ties it to record.Count, so the two
    /// values can differ.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SM_MessageSourceAllRecord")]
    public class SM_MessageSourceAllRecord : IExtensible
    {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SM_MessageSourceAllRecord()
        {
        }

		private int _record_count;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"record_count", DataFormat = DataFormat.TwosComplement)]
		public int record_count
		{
			get { return _record_count; }
			set { _record_count = value; }
		}
		/// <summary>
		/// Each record is a tag-2 sub-message. An empty list adds nothing beyond the required
		/// count.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SM_MessageSourceRecord> _record = new global::System.Collections.Generic.List<SM_MessageSourceRecord>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, Name=@"record", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<SM_MessageSourceRecord> record
		{
			get { return _record; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// The layout is identical to GM_NewMessage, which makes the two classes byte-compatible.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SM_MessageSourceRecord")]
    public class SM_MessageSourceRecord : IExtensible
    {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SM_MessageSourceRecord()
        {
        }

		private long _id;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _content;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"content", DataFormat = DataFormat.Default)]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private int _tag;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = true, Name=@"tag", DataFormat = DataFormat.TwosComplement)]
		public int tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		private string _send_time;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(4, IsRequired = true, Name=@"send_time", DataFormat = DataFormat.Default)]
		public string send_time
		{
			get { return _send_time; }
			set { _send_time = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// This class inserts roleid at tag 2, which moves content, tag and send_time to tags 3 to 5.
    /// Its bytes therefore do not line up with GM_NewMessage or SM_MessageSourceRecord: in those
    /// classes tag 2 holds a string, while here it holds an int.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SM_AddRecordToDB")]
    public class SM_AddRecordToDB : IExtensible
    {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SM_AddRecordToDB()
        {
        }

		private long _id;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _roleid;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private string _content;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = true, Name=@"content", DataFormat = DataFormat.Default)]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private int _tag;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(4, IsRequired = true, Name=@"tag", DataFormat = DataFormat.TwosComplement)]
		public int tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		private string _send_time;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(5, IsRequired = true, Name=@"send_time", DataFormat = DataFormat.Default)]
		public string send_time
		{
			get { return _send_time; }
			set { _send_time = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Pairs a role id with a repeated list of GM_Mine entries. Each entry is written as a tag-2
    /// sub-message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_AddMine")]
    public class GM_AddMine : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_AddMine() {
        }

		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_Mine> _mines = new global::System.Collections.Generic.List<GM_Mine>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, Name=@"mines", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Mine> mines
		{
			get { return _mines; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// All four int members are required. isSelf is an int rather than a bool, so any integer value
    /// travels unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_Mine")]
    public class GM_Mine : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_Mine() {
        }

		/// <summary>
		/// mineId is an int here but a long in GM_RequestMining and GM_MineDisapear. A negative int
		/// is sign-extended to 64 bits on the wire, so every int value reads back unchanged as a
		/// long. A long outside the int range cannot come back through this field.
		/// </summary>
		private int _mineId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"mineId", DataFormat = DataFormat.TwosComplement)]
		public int mineId
		{
			get { return _mineId; }
			set { _mineId = value; }
		}
		private int _isSelf;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"isSelf", DataFormat = DataFormat.TwosComplement)]
		public int isSelf
		{
			get { return _isSelf; }
			set { _isSelf = value; }
		}
		/// <summary>
		/// Coordinates are signed ints, so each negative coordinate takes ten bytes on the wire.
		/// </summary>
		private int _posX;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = true, Name=@"posX", DataFormat = DataFormat.TwosComplement)]
		public int posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		private int _posY;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(4, IsRequired = true, Name=@"posY", DataFormat = DataFormat.TwosComplement)]
		public int posY
		{
			get { return _posY; }
			set { _posY = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// A single required long. The message for mineId 7 is 0x08 0x07.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RequestMining")]
    public class GM_RequestMining : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_RequestMining() {
        }

		private long _mineId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"mineId", DataFormat = DataFormat.TwosComplement)]
		public long mineId
		{
			get { return _mineId; }
			set { _mineId = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// This class has the same layout as GM_RequestMining. The bytes alone do not show which of the
    /// two was sent, so the receiver has to know the type from outside the message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_MineDisapear")]
    public class GM_MineDisapear : IExtensible {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_MineDisapear() {
        }

		private long _mineId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"mineId", DataFormat = DataFormat.TwosComplement)]
		public long mineId
		{
			get { return _mineId; }
			set { _mineId = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /*坐骑相关*/
    [Serializable, ProtoContract(Name = @"GM_MountReturn")]
    public class GM_MountReturn : IExtensible
    {

        /// <summary>
        /// The class is declared before its members, but rideMount uses tag 2 and playerMounts uses
        /// tag 3. The wire identity comes from the tags, so moving the declarations would change
        /// nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_MountReturn()
        {
        }

		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Each mount is a tag-3 sub-message with key 0x1A. Decoded entries are appended to any the
		/// list already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_playerMounts> _playerMounts = new global::System.Collections.Generic.List<GM_playerMounts>();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, Name=@"playerMounts", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_playerMounts> playerMounts
		{
			get { return _playerMounts; }
		}

		/// <summary>
		/// Being required, rideMount is written even when it is 0.
		/// </summary>
		private int _rideMount;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"rideMount", DataFormat = DataFormat.TwosComplement)]
		public int rideMount
		{
			get { return _rideMount; }
			set { _rideMount = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [Serializable, ProtoContract(Name = @"GM_RideRequest")]
    public class GM_RideRequest : IExtensible
    {

        /// <summary>
        /// Both members of this two-int message are required, so both are always written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_RideRequest()
        {
        }

		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _mountId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"mountId", DataFormat = DataFormat.TwosComplement)]
		public int mountId
		{
			get { return _mountId; }
			set { _mountId = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [Serializable, ProtoContract(Name = @"GM_RideReturn")]
    public class GM_RideReturn : IExtensible
    {

        /// <summary>
        /// rideMount uses tag 3 here but tag 2 in GM_MountReturn, so bytes from one class do not
        /// decode as the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_RideReturn()
        {
        }

		private int _roleId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Being required, the result is sent even when it is 0.
		/// </summary>
		private int _result;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _rideMount;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(3, IsRequired = true, Name=@"rideMount", DataFormat = DataFormat.TwosComplement)]
		public int rideMount
		{
			get { return _rideMount; }
			set { _rideMount = value; }
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [Serializable, ProtoContract(Name = @"GM_playerMounts")]
    public class GM_playerMounts : IExtensible
    {

        /// <summary>
        /// Describes one element of GM_MountReturn.playerMounts, holding two required ints.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GM_playerMounts()
        {
        }

		private int _mountId;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(1, IsRequired = true, Name=@"mountId", DataFormat = DataFormat.TwosComplement)]
		public int mountId
		{
			get { return _mountId; }
			set { _mountId = value; }
		}
		/// <summary>
		/// createTime is a signed int varint, so a negative value would take ten bytes.
		/// </summary>
		private int _createTime;
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[ProtoMember(2, IsRequired = true, Name=@"createTime", DataFormat = DataFormat.TwosComplement)]
		public int createTime
		{
			get { return _createTime; }
			set { _createTime = value; }
		}
		/// <summary>
		/// Like every class in this file, this one keeps unknown tags in a lazily created store
		/// that protobuf-net writes back on the next serialize.
		/// </summary>
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
