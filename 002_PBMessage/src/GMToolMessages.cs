/*
 * Defines protobuf-net message contracts for GM tool traffic: gift bag definitions and shop
 * entries, removal requests, a generic operate request, activity timing, system broadcast text,
 * bag/skill/task snapshots, an object-removal result, activity additions and a mail message. Each
 * class only stores values in properties. Its [ProtoMember] tag numbers, not the order of
 * declarations, fix the wire layout read and written by a protobuf-net serializer. Every top-level
 * message carries a required uint connect at a tag that differs per class. GMTool_BagsItem,
 * GMTool_SkillItem and GMTool_TaskItem have no connect and appear here only as list elements of
 * their ...Data container. Each class implements IExtensible and keeps an IExtension field, where
 * fields whose tags it does not declare are stored.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace PBMessage
{
    /// <summary>
    /// Gift bag definition. It has a repeated list of PBMessage.GiftBagItem at tag 1, and required
    /// typeid, name, iconurl, describe and connect at tags 2 to 6.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_GiftBag")]
    public class GMTool_GiftBag : IExtensible
    {
        private uint _typeid;

        /// <summary>
        /// Required, so it is written even when zero. TwosComplement on a uint is a plain varint:
        /// typeid 300 goes out as key byte 0x10 (field 2, wire type 0) followed by 0xAC 0x02.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"typeid", DataFormat = DataFormat.TwosComplement)]
        public uint typeid
        {
            get { return _typeid; }
            set { _typeid = value; }
        }

        /// <summary>
        /// Readonly and initialised here, so the list is never null. With no setter, deserialising
        /// adds decoded elements to this same instance, so reading into an object that already
        /// holds items appends to them.
        /// </summary>
        private readonly List<PBMessage.GiftBagItem> _giftBagItem = new List<PBMessage.GiftBagItem>();

        /// <summary>
        /// Tag 1 even though it is declared after tag 2. The list is repeated and not packed, so
        /// each element is written as its own length-delimited entry under tag 1, and an empty list
        /// writes nothing.
        /// </summary>
        [ProtoMember(1, Name = @"giftBagItem", DataFormat = DataFormat.Default)]
        public List<PBMessage.GiftBagItem> giftBagItem
        {
            get { return _giftBagItem; }
        }

        /// <summary>
        /// No initialiser, so a new instance holds null here, unlike GMTool_GiftBagShop.name, which
        /// starts as "".
        /// </summary>
        private string _name;

        /// <summary>
        /// Strings with DataFormat.Default are length-prefixed UTF-8: name "ab" encodes as key 0x1A
        /// (field 3, wire type 2), length 0x02, then 0x61 0x62.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _iconurl;

        [ProtoMember(4, IsRequired = true, Name = @"iconurl", DataFormat = DataFormat.Default)]
        public string iconurl
        {
            get { return _iconurl; }
            set { _iconurl = value; }
        }

        private string _describe;

        [ProtoMember(5, IsRequired = true, Name = @"describe", DataFormat = DataFormat.Default)]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }

        private uint _connect;

        /// <summary>
        /// Required uint at tag 6 in this class. The same name sits at a different tag in each
        /// other message.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get {
                return _connect;
            }
            set {
                _connect = value;
            }
        }

        /// <summary>
        /// Store for fields whose tags this class does not declare. Extensible.GetExtensionObject
        /// creates it lazily only when createIfMissing is true; otherwise an unset field comes back
        /// as null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Shop entry for a gift bag. Tags 1 to 11, 16, 18 and 21 are required and always written.
    /// deadtime, name, descripte, iconurl, hotlimit and luafile (tags 12 to 15, 19 and 20) are
    /// optional with defaults. No member uses tag 17.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_GiftBagShop")]
    public class GMTool_GiftBagShop : IExtensible
    {
		private uint _id;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
		private uint _itemtypeid;
        
		[ProtoMember(2, IsRequired = true, Name = @"itemtypeid", DataFormat = DataFormat.TwosComplement)]
        public uint itemtypeid
        {
            get { return _itemtypeid; }
            set { _itemtypeid = value; }
        }
        
		/// <summary>
		/// Signed int encoded as TwosComplement, so a negative value is sign-extended to a ten-byte
		/// varint: -1 takes ten bytes while 1 takes one.
		/// </summary>
		private int _proffessionid;
        
		[ProtoMember(3, IsRequired = true, Name = @"proffessionid", DataFormat = DataFormat.TwosComplement)]
        public int proffessionid
        {
            get { return _proffessionid; }
            set { _proffessionid = value; }
        }
        
		/// <summary>
		/// Unsigned, so a price can never be negative in this message. Nothing here relates it to
		/// hotprise.
		/// </summary>
		private uint _prise;
        
		[ProtoMember(4, IsRequired = true, Name = @"prise", DataFormat = DataFormat.TwosComplement)]
        public uint prise
        {
            get { return _prise; }
            set { _prise = value; }
        }
        
		private bool _ishot;
        
		/// <summary>
		/// Required bool, written as varint 0 or 1 even when false, so the field is always present
		/// on the wire.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"ishot", DataFormat = DataFormat.Default)]
        public bool ishot
        {
            get { return _ishot; }
            set { _ishot = value; }
        }
        
		private bool _isusescore;
        
		/// <summary>
		/// Required like ishot; a false value still costs one key byte and one value byte.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = @"isusescore", DataFormat = DataFormat.Default)]
        public bool isusescore
        {
            get { return _isusescore; }
            set { _isusescore = value; }
        }
        
		private uint _hotprise;
        
		/// <summary>
		/// Separate required price field; the class does not choose between prise and hotprise by
		/// ishot, it only carries both.
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name = @"hotprise", DataFormat = DataFormat.TwosComplement)]
        public uint hotprise
        {
            get { return _hotprise; }
            set { _hotprise = value; }
        }

        private int _globalmount;
        
        /// <summary>
        /// Declared between tags 7 and 8 but numbered 18. Because no member declares 17, a field 17
        /// arriving on the wire is kept in the extension object instead of a property.
        /// </summary>
        [ProtoMember(18, IsRequired = true, Name = @"globalmount", DataFormat = DataFormat.TwosComplement)]
        public int globalmount
        {
            get { return _globalmount; }
            set { _globalmount = value; }
        }
        
		/// <summary>
		/// Signed count at tag 8, independent of globalmount; neither is checked against the other
		/// here.
		/// </summary>
		private int _mount;
        
		[ProtoMember(8, IsRequired = true, Name = @"mount", DataFormat = DataFormat.TwosComplement)]
        public int mount
        {
            get { return _mount; }
            set { _mount = value; }
        }
        
		private uint _buylimit;
        
		/// <summary>
		/// Unsigned limit at tag 9.
		/// </summary>
		[ProtoMember(9, IsRequired = true, Name = @"buylimit", DataFormat = DataFormat.TwosComplement)]
        public uint buylimit
        {
            get { return _buylimit; }
            set { _buylimit = value; }
        }
        
		private int _kindid;
        
		/// <summary>
		/// Signed int at tag 10, unlike the unsigned ids around it, so negative values cost ten
		/// bytes on the wire.
		/// </summary>
		[ProtoMember(10, IsRequired = true, Name = @"kindid", DataFormat = DataFormat.TwosComplement)]
        public int kindid
        {
            get { return _kindid; }
            set { _kindid = value; }
        }
        
		private uint _fatherID;
        
		[ProtoMember(11, IsRequired = true, Name = @"fatherID", DataFormat = DataFormat.TwosComplement)]
        public uint fatherID
        {
            get { return _fatherID; }
            set { _fatherID = value; }
        }

        private uint _position;
        
		/// <summary>
		/// Tag 16, declared out of numeric order; on the wire it follows the optional string tags
		/// 12 to 15.
		/// </summary>
		[ProtoMember(16, IsRequired = true, Name = @"position", DataFormat = DataFormat.TwosComplement)]
        public uint position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// Starts as the same "" that [DefaultValue] names. protobuf-net leaves out an optional
        /// member equal to its DefaultValue, so a reader that finds no tag 12 keeps this initial
        /// value.
        /// </summary>
        private string _deadtime = "";
        
		[ProtoMember(12, IsRequired = false, Name = @"deadtime", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deadtime
        {
            get { return _deadtime; }
            set { _deadtime = value; }
        }
        
		/// <summary>
		/// Same default pattern as deadtime, at tag 13.
		/// </summary>
		private string _name = "";

		[DefaultValue("")]
        [ProtoMember(13, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
		/// <summary>
		/// Optional text at tag 14, defaulting the same way as deadtime.
		/// </summary>
		private string _descripte = "";
        
		[DefaultValue("")]
        [ProtoMember(14, IsRequired = false, Name = @"descripte", DataFormat = DataFormat.Default)]
        public string descripte
        {
            get { return _descripte; }
            set { _descripte = value; }
        }
        
		/// <summary>
		/// Optional at tag 15 here, whereas GMTool_GiftBag makes iconurl required at tag 4.
		/// </summary>
		private string _iconurl = "";

		[DefaultValue("")]
        [ProtoMember(15, IsRequired = false, Name = @"iconurl", DataFormat = DataFormat.Default)]
        public string iconurl
        {
            get { return _iconurl; }
            set { _iconurl = value; }
        }

        /// <summary>
        /// Optional with default 0. A value of 0 is left off the wire and reads back as 0 through
        /// this initialiser, so a reader cannot tell an explicit 0 from an absent field.
        /// </summary>
        private int _hotlimit = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(19, IsRequired = false, Name = @"hotlimit", DataFormat = DataFormat.TwosComplement)]
        public int hotlimit
        {
            get { return _hotlimit; }
            set { _hotlimit = value; }
        }

        /// <summary>
        /// Optional string at tag 20, with the same default-and-omit behaviour as the other
        /// optional strings.
        /// </summary>
        private string _luafile = "";
        
        [DefaultValue("")]
        [ProtoMember(20, IsRequired = false, Name = @"luafile", DataFormat = DataFormat.Default)]
        public string luafile
        {
            get { return _luafile; }
            set { _luafile = value; }
        }

        private uint _connect;

        /// <summary>
        /// Required at tag 21, the highest tag in this class.
        /// </summary>
        [ProtoMember(21, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
		{
           get {
               return _connect;
           }
           set {
               _connect = value;
           }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Same unknown-field store as in GMTool_GiftBag.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Removal request that carries only id (tag 1) and connect (tag 2). Both are required, and the
    /// declaration order being the reverse of the tag order has no effect on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_RemoveGiftBag")]
    public class GMTool_RemoveGiftBag : IExtensible
    {
		
		private uint _connect;

        [ProtoMember(2, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }
        
		private uint _id;
        
		/// <summary>
		/// Unsigned id at tag 1, matching the uint type of GMTool_GiftBagShop.id.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Generic request. connect is required, while int_param, str_param, str_param2 and int_param2
    /// are optional and carry no fixed meaning within this class.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_OperateRequest")]
    public class GMTool_OperateRequest : IExtensible
    {
        
		private uint _connect;

        [ProtoMember(1, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }

        /// <summary>
        /// Optional with default 0. A zero is not written, and a missing tag 2 reads back as 0.
        /// </summary>
        private int _int_param = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"int_param", DataFormat = DataFormat.TwosComplement)]
        public int int_param
        {
            get { return _int_param; }
            set { _int_param = value; }
        }
        
		/// <summary>
		/// Optional with default "". An equal value is omitted and an absent tag 3 leaves this
		/// initial value.
		/// </summary>
		private string _str_param = "";

		[DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"str_param", DataFormat = DataFormat.Default)]
        public string str_param
        {
            get { return _str_param; }
            set { _str_param = value; }
        }
        
		/// <summary>
		/// Same default handling as str_param, at tag 4.
		/// </summary>
		private string _str_param2 = "";
        
		[DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"str_param2", DataFormat = DataFormat.Default)]
        public string str_param2
        {
            get { return _str_param2; }
            set { _str_param2 = value; }
        }

        /// <summary>
        /// Tag 5 and declared last; it defaults to 0 like int_param.
        /// </summary>
        private int _int_param2 = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"int_param2", DataFormat = DataFormat.TwosComplement)]
        public int int_param2
        {
            get { return _int_param2; }
            set { _int_param2 = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Activity timing record with every field required. Id is at tag 11 and stringtime at tag 12,
    /// after the text fields at tags 8 to 10.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_ActivityTimeData")]
    public class GMTool_ActivityTimeData : IExtensible
    {
        
		private uint _connect;

        [ProtoMember(1, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }

        /// <summary>
        /// Signed id at tag 11, whereas GMTool_AddActivity carries its activity id at tag 2.
        /// </summary>
        private int _Id;
        
        [ProtoMember(11, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

		/// <summary>
		/// Plain int rather than bool, so any int value is accepted; only its varint is written.
		/// </summary>
		private int _isopen;
        
		[ProtoMember(2, IsRequired = true, Name = @"isopen", DataFormat = DataFormat.TwosComplement)]
        public int isopen
        {
            get { return _isopen; }
            set { _isopen = value; }
        }
        
		/// <summary>
		/// Signed int at tag 3. Nothing in the class ties starttime to endtime or checks their
		/// order.
		/// </summary>
		private int _starttime;
        
		[ProtoMember(3, IsRequired = true, Name = @"starttime", DataFormat = DataFormat.TwosComplement)]
        public int starttime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }
        
		/// <summary>
		/// Same encoding as starttime, at tag 4.
		/// </summary>
		private int _endtime;
        
		[ProtoMember(4, IsRequired = true, Name = @"endtime", DataFormat = DataFormat.TwosComplement)]
        public int endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        
		/// <summary>
		/// Another int-typed flag like isopen.
		/// </summary>
		private int _isever;
        
		[ProtoMember(5, IsRequired = true, Name = @"isever", DataFormat = DataFormat.TwosComplement)]
        public int isever
        {
            get { return _isever; }
            set { _isever = value; }
        }
        
		private int _level;
        
		[ProtoMember(6, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        
		/// <summary>
		/// Required signed int at tag 7.
		/// </summary>
		private int _times;
        
		[ProtoMember(7, IsRequired = true, Name = @"times", DataFormat = DataFormat.TwosComplement)]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }

        /// <summary>
        /// Required string with no initialiser, so a new instance starts with null, as do rules,
        /// name and stringtime.
        /// </summary>
        private string _describe;
        
		[ProtoMember(8, IsRequired = true, Name = @"describe", DataFormat = DataFormat.Default)]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }

        private string _rules;
        
		[ProtoMember(9, IsRequired = true, Name = @"rules", DataFormat = DataFormat.Default)]
        public string rules
        {
            get { return _rules; }
            set { _rules = value; }
        }
        
		private string _name;
        
		[ProtoMember(10, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Text form of a time carried alongside the int starttime and endtime. The class does not
        /// derive either one from the other.
        /// </summary>
        private string _stringtime;
        
		[ProtoMember(12, IsRequired = true, Name = @"stringtime", DataFormat = DataFormat.Default)]
        public string stringtime
        {
            get { return _stringtime; }
            set { _stringtime = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Broadcast text with a repeated int channels list at tag 3, optional repeatCount and
    /// interval, and required connect.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_SystemWord")]
    public class GMTool_SystemWord : IExtensible
    {
        
		private string _word;
		
		[ProtoMember(1, IsRequired = true, Name = @"word", DataFormat = DataFormat.Default)]
        public string word
        {
            get { return _word; }
            set { _word = value; }
        }
        
		/// <summary>
		/// Readonly and never null. The list is repeated and not packed, so each channel is its own
		/// key and varint: channels {1, 2} encode as 0x18 0x01 0x18 0x02.
		/// </summary>
		private readonly List<int> _channels = new List<int>();

		[ProtoMember(3, Name = @"channels", DataFormat = DataFormat.TwosComplement)]
        public List<int> channels
        {
            get { return _channels; }
        }

        /// <summary>
        /// Optional with default 0, so a zero repeatCount is not written and an absent tag 2 reads
        /// as 0.
        /// </summary>
        private int _repeatCount = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"repeatCount", DataFormat = DataFormat.TwosComplement)]
        public int repeatCount
        {
            get { return _repeatCount; }
            set { _repeatCount = value; }
        }

        private uint _connect;

        [ProtoMember(4, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get {
                return _connect;
            }
            set
            {
                _connect = value;
            }
        }

        /// <summary>
        /// Optional at tag 5 with default 0, handled like repeatCount.
        /// </summary>
        private int _interval = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"interval", DataFormat = DataFormat.TwosComplement)]
        public int interval
        {
            get {
                return _interval; 
            }
            set {
                _interval = value; 
            }

        }

        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Bag snapshot: count (tag 1), a repeated GMTool_BagsItem list (tag 2) and connect (tag 3).
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_BagsData")]
    public class GMTool_BagsData : IExtensible
    {
        
		/// <summary>
		/// Set independently of item. Nothing here keeps it equal to item.Count, so the two can
		/// disagree.
		/// </summary>
		private int _count;
		
		[ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        
		private uint _connect;
        
		[ProtoMember(3, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }
        
		/// <summary>
		/// Readonly list that deserialisation appends into. Each GMTool_BagsItem is written as a
		/// length-delimited entry under tag 2.
		/// </summary>
		private readonly List<PBMessage.GMTool_BagsItem> _item = new List<PBMessage.GMTool_BagsItem>();

		[ProtoMember(2, Name = @"item", DataFormat = DataFormat.Default)]
        public List<PBMessage.GMTool_BagsItem> item
        {
            get { return _item; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One bag entry: objectid, packid, an unsigned count and gridid, all required. It has no
    /// connect and is reached through GMTool_BagsData.item.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_BagsItem")]
    public class GMTool_BagsItem : IExtensible
    {
        
		private int _objectid;
		
		[ProtoMember(1, IsRequired = true, Name = @"objectid", DataFormat = DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        
		private int _packid;
        
		[ProtoMember(2, IsRequired = true, Name = @"packid", DataFormat = DataFormat.TwosComplement)]
        public int packid
        {
            get { return _packid; }
            set { _packid = value; }
        }
        
		/// <summary>
		/// uint here, while the container's count is an int.
		/// </summary>
		private uint _count;
        
		[ProtoMember(3, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Signed grid index at tag 4.
        /// </summary>
        private int _gridid;
        
		[ProtoMember(4, IsRequired = true, Name = @"gridid", DataFormat = DataFormat.TwosComplement)]
        public int gridid
        {
            get { return _gridid; }
            set { _gridid = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same shape as GMTool_BagsData, but connect is at tag 2 and item at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_SkillsData")]
    public class GMTool_SkillsData : IExtensible
    {
        
		/// <summary>
		/// Like GMTool_BagsData.count, not tied to item.Count by any code here.
		/// </summary>
		private int _count;
		
		[ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        
		private uint _connect;
        
		[ProtoMember(2, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }

        /// <summary>
        /// Readonly list of GMTool_SkillItem, filled by appending on deserialisation.
        /// </summary>
        private readonly List<PBMessage.GMTool_SkillItem> _item = new List<PBMessage.GMTool_SkillItem>();

        [ProtoMember(3, Name = @"item", DataFormat = DataFormat.Default)]
        public List<PBMessage.GMTool_SkillItem> item
        {
            get { return _item; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One skill entry with a required skill_id and skill_level. It has no connect and is nested in
    /// GMTool_SkillsData.item.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_SkillItem")]
    public class GMTool_SkillItem : IExtensible
    {
        
		private int _skill_id;
		
		[ProtoMember(1, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        
		private int _skill_level;
        
		/// <summary>
		/// Signed int, so a negative level would encode as a ten-byte varint.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"skill_level", DataFormat = DataFormat.TwosComplement)]
        public int skill_level
        {
            get { return _skill_level; }
            set { _skill_level = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Task snapshot laid out exactly like GMTool_SkillsData: count at 1, connect at 2 and item at
    /// 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_TasksData")]
    public class GMTool_TasksData : IExtensible
    {
        
		/// <summary>
		/// Independent of item.Count, as in the other ...Data containers.
		/// </summary>
		private int _count;
		
		[ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        
		private uint _connect;
        
		[ProtoMember(2, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }

        /// <summary>
        /// Readonly list of GMTool_TaskItem that deserialisation appends into.
        /// </summary>
        private readonly List<PBMessage.GMTool_TaskItem> _item = new List<PBMessage.GMTool_TaskItem>();

        [ProtoMember(3, Name = @"item", DataFormat = DataFormat.Default)]
        public List<PBMessage.GMTool_TaskItem> item
        {
            get { return _item; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One task entry with a required task_id and task_state. It has no connect.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_TaskItem")]
    public class GMTool_TaskItem : IExtensible
    {
        
		private int _task_id;
		
		[ProtoMember(1, IsRequired = true, Name = @"task_id", DataFormat = DataFormat.TwosComplement)]
        public int task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }
        
		private int _task_state;
        
		/// <summary>
		/// Plain int. The class gives no named values for task states.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"task_state", DataFormat = DataFormat.TwosComplement)]
        public int task_state
        {
            get { return _task_state; }
            set { _task_state = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Object removal message: required connect and operation_result, plus optional roleid (default
    /// 0) and gmid (default "").
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_RemoveObject")]
    public class GMTool_RemoveObject : IExtensible
    {
        
		private uint _connect;
		
		[ProtoMember(1, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }
        
		/// <summary>
		/// Required signed int. The class attaches no meaning to particular values.
		/// </summary>
		private int _operation_result;
        
		[ProtoMember(2, IsRequired = true, Name = @"operation_result", DataFormat = DataFormat.TwosComplement)]
        public int operation_result
        {
            get { return _operation_result; }
            set { _operation_result = value; }
        }

        /// <summary>
        /// Optional with default 0. A zero roleid is not written and reads back as 0.
        /// </summary>
        private int _roleid = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        /// <summary>
        /// A string here, while GMTool_BackObjectMail declares a ulong gmid. They are separate
        /// fields of separate messages and do not convert into each other.
        /// </summary>
        private string _gmid = "";
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"gmid", DataFormat = DataFormat.Default)]
        public string gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request to add an activity by activityid over a starttime/endtime window. All four fields
    /// are required.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_AddActivity")]
    public class GMTool_AddActivity : IExtensible
    {
        
		private uint _connect;
		
		[ProtoMember(1, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }
        
		private int _activityid;
        
		[ProtoMember(2, IsRequired = true, Name = @"activityid", DataFormat = DataFormat.TwosComplement)]
        public int activityid
        {
            get { return _activityid; }
            set { _activityid = value; }
        }
        
		/// <summary>
		/// Signed int at tag 3. Nothing here checks that it precedes endtime.
		/// </summary>
		private int _starttime;
        
		[ProtoMember(3, IsRequired = true, Name = @"starttime", DataFormat = DataFormat.TwosComplement)]
        public int starttime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }
        
		private int _endtime;
        
		[ProtoMember(4, IsRequired = true, Name = @"endtime", DataFormat = DataFormat.TwosComplement)]
        public int endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Mail message with four required strings, a ulong gmid and connect.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTool_BackObjectMail")]
    public class GMTool_BackObjectMail : IExtensible
    {
        
		/// <summary>
		/// Required string with no initialiser, so it starts as null until set; the same holds for
		/// receivername, subject and word.
		/// </summary>
		private string _sendername;
		
		[ProtoMember(1, IsRequired = true, Name = @"sendername", DataFormat = DataFormat.Default)]
        public string sendername
        {
            get { return _sendername; }
            set { _sendername = value; }
        }
        
		private string _receivername;
        
		[ProtoMember(2, IsRequired = true, Name = @"receivername", DataFormat = DataFormat.Default)]
        public string receivername
        {
            get { return _receivername; }
            set { _receivername = value; }
        }
        
		private string _subject;
        
		[ProtoMember(3, IsRequired = true, Name = @"subject", DataFormat = DataFormat.Default)]
        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        
		private string _word;
        
		[ProtoMember(4, IsRequired = true, Name = @"word", DataFormat = DataFormat.Default)]
        public string word
        {
            get { return _word; }
            set { _word = value; }
        }
        
		/// <summary>
		/// ulong with TwosComplement is a plain varint of one to ten bytes: 1 takes one byte and
		/// ulong.MaxValue takes ten.
		/// </summary>
		private ulong _gmid;
        
		[ProtoMember(5, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
        public ulong gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        
		/// <summary>
		/// Required at tag 6, after the five mail fields.
		/// </summary>
		private uint _connect;
        
		[ProtoMember(6, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
        public uint connect
        {
            get { return _connect; }
            set { _connect = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
