/*
 * Defines protobuf-net message contracts under the GM_ prefix: elite FB progress; fashion equip,
 * unequip, property adjust, compose, decompose and sell requests with their result messages; FB
 * instance and player listings; FB kill and destroy messages; and a DBG window reply. Each class
 * only holds data, and protobuf-net reads the ProtoMember attributes to write each property as a
 * tagged field, so on the wire a field is known by its tag number, not by its declaration order or
 * property name. Several result messages repeat the location or id fields of their request beside
 * a result code. Every class keeps an extension object through IExtensible, so fields it does not
 * declare survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
    //精英副本系统数据
    [Serializable]
    [ProtoContract(Name = @"GM_EliteFBData")]
    public class GM_EliteFBData : IExtensible
    {
        /// <summary>
        /// Tags in this class are declared out of order, with tag 1 further down. protobuf-net
        /// matches fields by tag, so reordering these declarations is harmless. Renumbering a tag
        /// breaks compatibility with any peer that still uses the old number.
        /// </summary>
        private int _fbtypeid;
        [ProtoMember(2, IsRequired = true, Name = @"fbtypeid", DataFormat = DataFormat.TwosComplement)]
        public int fbtypeid
        {
            get { return _fbtypeid; }
            set { _fbtypeid = value; }
        }
        /// <summary>
        /// Optional fields pair an initializer with a matching DefaultValue. protobuf-net skips
        /// writing a value equal to the DefaultValue, and the reader keeps the initializer for a
        /// field that is absent. So a recordtime of 0 is left out of the bytes yet reads back as 0.
        /// If the initializer and the DefaultValue ever differed, a round trip would change the
        /// value.
        /// </summary>
        private int _recordtime = default(int);
        [DefaultValue(default(int))]//当前挑战时间
        [ProtoMember(5, IsRequired = false, Name = @"recordtime", DataFormat = DataFormat.TwosComplement)]
        public int recordtime
        {
            get { return _recordtime; }
            set { _recordtime = value; }
        }
        /// <summary>
        /// highest_recordtime travels as a separate field beside recordtime. Nothing here compares
        /// the two or updates one from the other, so whatever builds the message decides both
        /// values.
        /// </summary>
        private int _highest_recordtime = default(int);//最高记录时间
        [ProtoMember(6, IsRequired = false, Name = @"highest_recordtime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int highest_recordtime
        {
            get { return _highest_recordtime; }
            set { _highest_recordtime = value; }
        }
        /// <summary>
        /// The start value is "" rather than null and matches DefaultValue(""), so an empty name is
        /// not written and reads back as "" instead of null.
        /// </summary>
        private string _highest_record_rolename = "";//最高记录时间的玩家名字
        [ProtoMember(7, IsRequired = false, Name = @"highest_record_rolename", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string highest_record_rolename
        {
            get { return _highest_record_rolename; }
            set { _highest_record_rolename = value; }
        }
        /// <summary>
        /// There is no explicit initializer, but an int field starts at 0, which equals
        /// DefaultValue(default(int)), so the skip-on-default rule described for recordtime applies
        /// the same way.
        /// </summary>
        private int _todaylefttimes;
        [ProtoMember(1, IsRequired = false, Name = @"todaylefttimes", DataFormat = DataFormat.TwosComplement)]//今日剩余挑战次数
        [DefaultValue(default(int))]
        public int todaylefttimes
        {
            get { return _todaylefttimes; }
            set { _todaylefttimes = value; }
        }
        /// <summary>
        /// isunlock is IsRequired, so protobuf-net writes it even when it is 0. A zero is sent
        /// explicitly here, unlike the optional fields, where a zero is simply left out.
        /// </summary>
        private int _isunlock;
        [ProtoMember(8, IsRequired = true, Name = @"isunlock", DataFormat = DataFormat.TwosComplement)]//是否开放
        public int isunlock
        {
            get { return _isunlock; }
            set { _isunlock = value; }
        }
        /// <summary>
        /// currentlevel follows the optional zero rule. A 0 is omitted and reads back as 0, so a
        /// level of 0 and a level that was never set look the same to the reader.
        /// </summary>
        private int _currentlevel = default(int);//当前挑战关卡
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"currentlevel", DataFormat = DataFormat.TwosComplement)]
        public int currentlevel
        {
            get { return _currentlevel; }
            set { _currentlevel = value; }
        }
        /// <summary>
        /// Tags used in this class are 1, 2 and 5 to 10. Tags 3 and 4 are unused, and any new field
        /// needs a number not already taken here.
        /// </summary>
        private int _kind;
        [ProtoMember(10, IsRequired = true, Name = @"kind", DataFormat = DataFormat.TwosComplement)]//兽灵挑战类型0代表困难，1代表极限
        public int kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        /// <summary>
        /// The extension object starts null. Extensible.GetExtensionObject creates it only when
        /// called with createIfMissing true, which protobuf-net does when it meets a tag the class
        /// does not declare. Those unknown fields are stored there and written back on
        /// reserialization. Every class below repeats this same pair of members.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //装备时装
    [Serializable]
    [ProtoContract(Name = @"GM_EquipFashion")]
    public class GM_EquipFashion : IExtensible
    {
        /// <summary>
        /// grid is the only field of the equip request. Because it is required, a grid of 0 is
        /// still put on the wire.
        /// </summary>
        private int _grid;
        [ProtoMember(1, IsRequired = true, Name = @"grid", DataFormat = DataFormat.TwosComplement)]
        public int grid
        {
            get { return _grid; }
            set { _grid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //装备时装返回结果
    [Serializable]
    [ProtoContract(Name = @"GM_EquipFashionResult")]
    public class GM_EquipFashionResult : IExtensible
    {
        /// <summary>
        /// result is required, while grid and place are optional with a default of 0. A result that
        /// carries 0 in either slot is therefore identical on the wire to one that left the slot
        /// out, so a reader cannot use 0 to mean unset.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _grid = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"grid", DataFormat = DataFormat.TwosComplement)]//时装背包的格子索引
        public int grid
        {
            get { return _grid; }
            set { _grid = value; }
        }
        /// <summary>
        /// Here grid is tag 2 and place is tag 3. The unequip result below uses the opposite order
        /// (place 2, grid 3), so code shared between the two result classes must go by property,
        /// not by tag.
        /// </summary>
        private int _place = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"place", DataFormat = DataFormat.TwosComplement)]
        public int place
        {
            get { return _place; }
            set { _place = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //脱下时装
    [Serializable]
    [ProtoContract(Name = @"GM_UnEquipFashion")]
    public class GM_UnEquipFashion : IExtensible
    {
        /// <summary>
        /// The unequip request carries only place, while its result carries both place and grid.
        /// </summary>
        private int _place;
        [ProtoMember(1, IsRequired = true, Name = @"place", DataFormat = DataFormat.TwosComplement)]//身上的位置索引（该值服装占用的索引均未1）
        public int place
        {
            get { return _place; }
            set { _place = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //脱下时装返回结果
    [Serializable]
    [ProtoContract(Name = @"GM_UnEquipFashionReslut")]
    public class GM_UnEquipFashionReslut : IExtensible
    {
        /// <summary>
        /// This mirrors GM_EquipFashionResult, but with tags 2 and 3 swapped between place and
        /// grid. Both optional fields follow the same rule that a 0 is omitted.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _place = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"place", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int place
        {
            get { return _place; }
            set { _place = value; }
        }
        private int _grid = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"grid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int grid
        {
            get { return _grid; }
            set { _grid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装替换属性
    [Serializable]
    [ProtoContract(Name = @"GM_FashionAdjust")]
    public class GM_FashionAdjust : IExtensible
    {
        /// <summary>
        /// The adjust request addresses two items, each by a pack id plus a grid index. It then
        /// describes one property as four ints under tags 5 to 8. All eight fields are required, so
        /// all of them are written even when 0.
        /// </summary>
        private int _adjustpackid;
        [ProtoMember(1, IsRequired = true, Name = @"adjustpackid", DataFormat = DataFormat.TwosComplement)]
        public int adjustpackid
        {
            get { return _adjustpackid; }
            set { _adjustpackid = value; }
        }
        private int _adjustgrid;
        [ProtoMember(2, IsRequired = true, Name = @"adjustgrid", DataFormat = DataFormat.TwosComplement)]
        public int adjustgrid
        {
            get { return _adjustgrid; }
            set { _adjustgrid = value; }
        }

        /// <summary>
        /// The fashion item is located by fashionpackid and fashiongrid in the same way that
        /// adjustpackid and adjustgrid locate the other item.
        /// </summary>
        private int _fashionpackid;
        [ProtoMember(3, IsRequired = true, Name = @"fashionpackid", DataFormat = DataFormat.TwosComplement)]
        public int fashionpackid
        {
            get { return _fashionpackid; }
            set { _fashionpackid = value; }
        }
        private int _fashiongrid;
        [ProtoMember(4, IsRequired = true, Name = @"fashiongrid", DataFormat = DataFormat.TwosComplement)]
        public int fashiongrid
        {
            get { return _fashiongrid; }
            set { _fashiongrid = value; }
        }

        /// <summary>
        /// These four property fields have the same names as those in GM_FashionProperty but use
        /// tags 5 to 8 instead of 1 to 4. Reading the bytes of one class as the other would put
        /// adjustpackid into propertytype, so values have to be copied property by property.
        /// </summary>
        private int _propertytype;
        [ProtoMember(5, IsRequired = true, Name = @"propertytype", DataFormat = DataFormat.TwosComplement)]
        public int propertytype
        {
            get { return _propertytype; }
            set { _propertytype = value; }
        }
        private int _propertyid;
        [ProtoMember(6, IsRequired = true, Name = @"propertyid", DataFormat = DataFormat.TwosComplement)]
        public int propertyid
        {
            get { return _propertyid; }
            set { _propertyid = value; }
        }
        private int _valuetype;
        [ProtoMember(7, IsRequired = true, Name = @"valuetype", DataFormat = DataFormat.TwosComplement)]
        public int valuetype
        {
            get { return _valuetype; }
            set { _valuetype = value; }
        }
        private int _propertyvalue;
        [ProtoMember(8, IsRequired = true, Name = @"propertyvalue", DataFormat = DataFormat.TwosComplement)]
        public int propertyvalue
        {
            get { return _propertyvalue; }
            set { _propertyvalue = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装替换属性结果返回
    [Serializable]
    [ProtoContract(Name = @"GM_FashionAdjustResult")]
    public class GM_FashionAdjustResult : IExtensible
    {
        /// <summary>
        /// The result repeats the four location fields of the request, each moved up one tag
        /// because result takes tag 1. For example, adjustpackid is tag 1 in the request but tag 2
        /// here. The property fields are not repeated.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private int _adjustpackid;
        [ProtoMember(2, IsRequired = true, Name = @"adjustpackid", DataFormat = DataFormat.TwosComplement)]
        public int adjustpackid
        {
            get { return _adjustpackid; }
            set { _adjustpackid = value; }
        }
        private int _adjustgrid;
        [ProtoMember(3, IsRequired = true, Name = @"adjustgrid", DataFormat = DataFormat.TwosComplement)]
        public int adjustgrid
        {
            get { return _adjustgrid; }
            set { _adjustgrid = value; }
        }
        private int _fashionpackid;
        [ProtoMember(4, IsRequired = true, Name = @"fashionpackid", DataFormat = DataFormat.TwosComplement)]
        public int fashionpackid
        {
            get { return _fashionpackid; }
            set { _fashionpackid = value; }
        }
        private int _fashiongrid;
        [ProtoMember(5, IsRequired = true, Name = @"fashiongrid", DataFormat = DataFormat.TwosComplement)]
        public int fashiongrid
        {
            get { return _fashiongrid; }
            set { _fashiongrid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装属性
    [Serializable]
    [ProtoContract(Name = @"GM_FashionProperty")]
    public class GM_FashionProperty : IExtensible
    {
        /// <summary>
        /// Holds one property as type, id, value type and value, all required ints, in the same
        /// order as the last four fields of GM_FashionAdjust.
        /// </summary>
        private int _propertytype;
        [ProtoMember(1, IsRequired = true, Name = @"propertytype", DataFormat = DataFormat.TwosComplement)]
        public int propertytype
        {
            get { return _propertytype; }
            set { _propertytype = value; }
        }
        private int _propertyid;
        [ProtoMember(2, IsRequired = true, Name = @"propertyid", DataFormat = DataFormat.TwosComplement)]
        public int propertyid
        {
            get { return _propertyid; }
            set { _propertyid = value; }
        }
        private int _valuetype;
        [ProtoMember(3, IsRequired = true, Name = @"valuetype", DataFormat = DataFormat.TwosComplement)]
        public int valuetype
        {
            get { return _valuetype; }
            set { _valuetype = value; }
        }
        private int _propertyvalue;
        [ProtoMember(4, IsRequired = true, Name = @"propertyvalue", DataFormat = DataFormat.TwosComplement)]
        public int propertyvalue
        {
            get { return _propertyvalue; }
            set { _propertyvalue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装合成
    [Serializable]
    [ProtoContract(Name = @"GM_FashionCompose")]
    public class GM_FashionCompose : IExtensible
    {
        /// <summary>
        /// Compose, decompose and sell address items by a long gmid rather than by pack and grid.
        /// TwosComplement writes these as varints, so small positive ids take a few bytes while any
        /// negative id takes ten.
        /// </summary>
        private long _agmid;
        [ProtoMember(1, IsRequired = true, Name = @"agmid", DataFormat = DataFormat.TwosComplement)]
        public long agmid
        {
            get { return _agmid; }
            set { _agmid = value; }
        }
        /// <summary>
        /// Both input ids are required. The outcome comes back separately in
        /// GM_FashionComposeResult, which carries neither id.
        /// </summary>
        private long _bgmid;
        [ProtoMember(2, IsRequired = true, Name = @"bgmid", DataFormat = DataFormat.TwosComplement)]
        public long bgmid
        {
            get { return _bgmid; }
            set { _bgmid = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装合成返回结果
    [Serializable]
    [ProtoContract(Name = @"GM_FashionComposeResult")]
    public class GM_FashionComposeResult : IExtensible
    {
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// newfashiontype is optional with a default of 0, so a result that leaves it unset and one
        /// that sets it to 0 are identical on the wire.
        /// </summary>
        private int _newfashiontype = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"newfashiontype", DataFormat = DataFormat.TwosComplement)]
        public int newfashiontype
        {
            get { return _newfashiontype; }
            set { _newfashiontype = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装分解
    [Serializable]
    [ProtoContract(Name = @"GM_FashionDecompose")]
    public class GM_FashionDecompose : IExtensible
    {
        /// <summary>
        /// Decompose takes one gmid. The matching return repeats it beside a result code and a list
        /// of products.
        /// </summary>
        private long _gmid;
        [ProtoMember(1, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装分解返回结果
    [Serializable]
    [ProtoContract(Name = @"GM_FashionDecomposeReturn")]
    public class GM_FashionDecomposeReturn : IExtensible
    {
        /// <summary>
        /// Result is capitalized here, in both the property and its schema name, unlike the
        /// lower-case result of the other result messages. On the wire it is identified by tag 1
        /// just like theirs.
        /// </summary>
        private int _Result;
        [ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private long _gmid;
        [ProtoMember(2, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        /// <summary>
        /// products is a get-only list created once per instance. protobuf-net adds each decoded
        /// element to it, so it starts empty, is never null, and is filled with Add rather than
        /// assigned. Without IsPacked, each int is written under its own tag 4, so three products
        /// cost three tag bytes plus their three varints. Tag 3 is unused in this class.
        /// </summary>
        private readonly List<int> _products = new List<int>();
        [ProtoMember(4, Name = @"products", DataFormat = DataFormat.TwosComplement)]
        public List<int> products
        {
            get { return _products; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装卖出
    [Serializable]
    [ProtoContract(Name = @"GM_FashionSell")]
    public class GM_FashionSell : IExtensible
    {
        /// <summary>
        /// Sell addresses one item by gmid. The return repeats that gmid beside a required result
        /// code.
        /// </summary>
        private long _gmid;
        [ProtoMember(1, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //时装卖出返回结果
    [Serializable]
    [ProtoContract(Name = @"GM_FashionSellReturn")]
    public class GM_FashionSellReturn : IExtensible
    {
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// gmid is required in the return, so it is written even when it is 0.
        /// </summary>
        private long _gmid;
        [ProtoMember(2, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// GM_FBSingleInfo describes one FB instance: its template id, its instance id, its battle type
    /// and the count of entered players, all required. playerCount (tag 3) is declared after
    /// battletype (tag 4). Only the tag numbers matter on the wire, so the order of declarations
    /// can change freely but the numbers cannot.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"GM_FBSingleInfo")]
    public class GM_FBSingleInfo : IExtensible
    {
        private int _fbTypeID;
        [ProtoMember(1, IsRequired = true, Name = @"fbTypeID", DataFormat = DataFormat.TwosComplement)]//FB模板ID
        public int fbTypeID
        {
            get { return _fbTypeID; }
            set { _fbTypeID = value; }
        }
        private int _fbID;
        [ProtoMember(2, IsRequired = true, Name = @"fbID", DataFormat = DataFormat.TwosComplement)]//FB实例ID
        public int fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private int _battletype;
        [ProtoMember(4, IsRequired = true, Name = @"battletype", DataFormat = DataFormat.TwosComplement)]//战场类型  // 0 - pve，1 - pk，2 - 塔防  (高版本战场已经归为比武战场，没有特定哪一种)
        public int battletype
        {
            get { return _battletype; }
            set { _battletype = value; }
        }
        private int _playerCount;
        [ProtoMember(3, IsRequired = true, Name = @"playerCount", DataFormat = DataFormat.TwosComplement)]//已进入的玩家数
        public int playerCount
        {
            get { return _playerCount; }
            set { _playerCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// GM_FBListReturn wraps a list of GM_FBSingleInfo. Each entry is written as an embedded,
    /// length-delimited message under tag 1. An empty list writes nothing, so an empty reply
    /// deserializes to an object whose list is empty but not null.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"GM_FBListReturn")]
    public class GM_FBListReturn : IExtensible
    {
        private readonly List<GM_FBSingleInfo> _FBServerList = new List<GM_FBSingleInfo>();
        [ProtoMember(1, Name = @"FBServerList", DataFormat = DataFormat.Default)]
        public List<GM_FBSingleInfo> FBServerList
        {
            get { return _FBServerList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //FB玩家列表数据结构
    [Serializable]
    [ProtoContract(Name = @"GM_FBPlayerListSingle")]
    public class GM_FBPlayerListSingle : IExtensible
    {
        /// <summary>
        /// All seven fields of a player entry are required, so every entry carries its id, name,
        /// profession, and its current and maximum hp and mp even when these are 0.
        /// </summary>
        private int _roleID;
        [ProtoMember(1, IsRequired = true, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]//玩家ID
        public int roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        /// <summary>
        /// _name has no initializer, so a new entry holds null until it is set, unlike the "" start
        /// value used for highest_record_rolename above.
        /// </summary>
        private string _name;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]//玩家名
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _proff;
        [ProtoMember(3, IsRequired = true, Name = @"proff", DataFormat = DataFormat.TwosComplement)]//玩家所选职业
        public int proff
        {
            get { return _proff; }
            set { _proff = value; }
        }
        private int _hpnow;
        [ProtoMember(4, IsRequired = true, Name = @"hpnow", DataFormat = DataFormat.TwosComplement)]//玩家当前hp值
        public int hpnow
        {
            get { return _hpnow; }
            set { _hpnow = value; }
        }
        private int _hpfull;
        [ProtoMember(5, IsRequired = true, Name = @"hpfull", DataFormat = DataFormat.TwosComplement)]//玩家当前hp上限
        public int hpfull
        {
            get { return _hpfull; }
            set { _hpfull = value; }
        }
        private int _mpnow;
        [ProtoMember(6, IsRequired = true, Name = @"mpnow", DataFormat = DataFormat.TwosComplement)]//玩家当前mp值
        public int mpnow
        {
            get { return _mpnow; }
            set { _mpnow = value; }
        }
        private int _mpfull;
        [ProtoMember(7, IsRequired = true, Name = @"mpfull", DataFormat = DataFormat.TwosComplement)]//玩家当前mp上限
        public int mpfull
        {
            get { return _mpfull; }
            set { _mpfull = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //FB玩家列表请求结构
    [Serializable]
    [ProtoContract(Name = @"GM_FBPlayerListRequest")]
    public class GM_FBPlayerListRequest : IExtensible
    {
        /// <summary>
        /// Asks for the player list of one instance by fbID. The reply, GM_FBPlayerListReturn, does
        /// not repeat the fbID.
        /// </summary>
        private int _fbID;
        [ProtoMember(1, IsRequired = true, Name = @"fbID", DataFormat = DataFormat.TwosComplement)]
        public int fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //FB玩家列表返回结构
    [Serializable]
    [ProtoContract(Name = @"GM_FBPlayerListReturn")]
    public class GM_FBPlayerListReturn : IExtensible
    {
        /// <summary>
        /// This list follows the same rules as FBServerList: it is get-only and never null, and
        /// protobuf-net fills it by adding each decoded GM_FBPlayerListSingle.
        /// </summary>
        private readonly List<GM_FBPlayerListSingle>
            _FBPlayerList = new List<GM_FBPlayerListSingle>();
        [ProtoMember(1, Name = @"FBPlayerList", DataFormat = DataFormat.Default)]//FB中的玩家列表
        public List<GM_FBPlayerListSingle> FBPlayerList
        {
            get { return _FBPlayerList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //Kill FB请求结构
    [Serializable]
    [ProtoContract(Name = @"GM_KillFBRequest")]
    public class GM_KillFBRequest : IExtensible
    {
        /// <summary>
        /// The kill request and the destroy return each carry only the instance fbID, and that id
        /// is the only shared field between them.
        /// </summary>
        private int _fbID;
        [ProtoMember(1, IsRequired = true, Name = @"fbID", DataFormat = DataFormat.TwosComplement)]//FB实例ID
        public int fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //Destory FB返回结果
    [Serializable]
    [ProtoContract(Name = @"GM_DestroyFBReturn")]
    public class GM_DestroyFBReturn : IExtensible
    {
        private int _fbID;
        [ProtoMember(1, IsRequired = true, Name = @"fbID", DataFormat = DataFormat.TwosComplement)]//FB实例ID
        public int fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    //DBG Win返回结果
    [Serializable]
    [ProtoContract(Name = @"GM_DBGWinReturn")]
    public class GM_DBGWinReturn : IExtensible
    {
        /// <summary>
        /// isopen is the only bool in the file. DataFormat.Default writes it as a varint 0 or 1,
        /// and because it is optional with a default of false, a false value is omitted entirely.
        /// </summary>
        private bool _isopen = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(2, IsRequired = false, Name = @"isopen", DataFormat = DataFormat.Default)]
        public bool isopen
        {
            get { return _isopen; }
            set { _isopen = value; }
        }
        /// <summary>
        /// The uint fields start at uint.MinValue, which is 0, and declare DefaultValue(0L). That
        /// long zero equals the start value, so a width of 0 is left out and reads back as 0, the
        /// same rule that applies to the int fields.
        /// </summary>
        private uint _width = uint.MinValue;
        [ProtoMember(3, IsRequired = false, Name = @"width", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint width
        {
            get { return _width; }
            set { _width = value; }
        }
        private uint _hight = uint.MinValue;
        [ProtoMember(4, IsRequired = false, Name = @"hight", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint hight
        {
            get { return _hight; }
            set { _hight = value; }
        }
        /// <summary>
        /// fbtypeid and fbid are uint here, while the same ids in GM_FBSingleInfo and
        /// GM_EliteFBData are int. An unchecked cast between them wraps values above int.MaxValue,
        /// so 3000000000 becomes -1294967296.
        /// </summary>
        private uint _fbtypeid = uint.MinValue;
        [ProtoMember(5, IsRequired = false, Name = @"fbtypeid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint fbtypeid
        {
            get { return _fbtypeid; }
            set { _fbtypeid = value; }
        }
        private uint _fbid = uint.MinValue;
        [ProtoMember(6, IsRequired = false, Name = @"fbid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint fbid
        {
            get { return _fbid; }
            set { _fbid = value; }
        }
        /// <summary>
        /// dbgWinPackage uses tag 1 even though it is declared last. It is a get-only list of
        /// strings, each written as its own length-delimited entry under tag 1, and it is never
        /// null after construction.
        /// </summary>
        private readonly List<string> _dbgWinPackage = new List<string>();
        [ProtoMember(1, Name = @"dbgWinPackage", DataFormat = DataFormat.Default)]
        public List<string> dbgWinPackage
        {
            get { return _dbgWinPackage; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
