/*
 * Defines the protobuf-net data contracts the program serializes to and parses from the protobuf
 * wire format. Each class is one message, and each public property is one field, identified by the
 * integer tag in its ProtoMember attribute rather than by its declaration order or property name.
 * Requests pair with replies (GM_Hole with GM_HoleReturn, GM_SetJewel with GM_SetJewelReturn, and
 * so on). GM_DynObjects and GM_AllEliteFB embed other contracts from this file as repeated fields.
 * No class holds logic: state sits in plain backing fields, and every class implements IExtensible
 * so that fields with tags it does not declare are kept across a parse-and-reserialize round trip.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using System.ComponentModel;


namespace PBMessage
{
    /// <summary>
    /// Request message carrying a GMID, a list of HoleID values and an is_useGold value. Tags 1 and
    /// 3 are marked required, so protobuf-net writes them even when they hold 0. Tag 2 is repeated,
    /// and an empty list writes nothing for it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_Hole")]
    public class GM_Hole : IExtensible
    {
        /// <summary>
        /// Encoded as a TwosComplement varint: GMID = 300 becomes the two bytes AC 02 after the tag
        /// byte, while any negative value takes the full ten varint bytes.
        /// </summary>
        private long _GMID;
        [ProtoMember(1, IsRequired = true, Name = @"GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GMID
        {
            get { return _GMID; }
            set { _GMID = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net fills it through the getter by
        /// appending. Deserializing into an instance that already holds items adds to them rather
        /// than replacing them. IsPacked is not set, so each int goes out as its own tag-2 entry.
        /// </summary>
        private readonly List<int> _HoleID = new List<int>();
        [ProtoMember(2, Name = @"HoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> HoleID
        {
            get { return _HoleID; }
        }

        /// <summary>
        /// Kept as an int rather than a bool; any int value is carried through unchanged, and
        /// nothing here limits it to 0 or 1.
        /// </summary>
        private int _is_useGold;
        [ProtoMember(3, IsRequired = true, Name = @"is_useGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_useGold
        {
            get { return _is_useGold; }
            set { _is_useGold = value; }
        }
        /// <summary>
        /// Starts null. Extensible.GetExtensionObject allocates it only when createIfMissing is
        /// true, so a message that never met an unknown tag carries no extra storage. The same
        /// field and explicit interface method repeat in every contract below.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Reply to GM_Hole. It echoes GMID, HoleID and is_useGold next to Result and the cost fields,
    /// but under different tag numbers: GMID is tag 1 in the request and tag 2 here. Fields
    /// therefore correspond by property name, not by tag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_HoleReturn")]
    public class GM_HoleReturn : IExtensible
    {
        private int _Result;
        [ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private long _GMID;
        [ProtoMember(2, IsRequired = true, Name = @"GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GMID
        {
            get { return _GMID; }
            set { _GMID = value; }
        }
        /// <summary>
        /// Same append-through-getter behaviour as GM_Hole.HoleID; a reused instance keeps its
        /// earlier entries unless the caller clears the list.
        /// </summary>
        private readonly List<int> _HoleID = new List<int>();
        [ProtoMember(3, Name = @"HoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> HoleID
        {
            get { return _HoleID; }
        }

        /// <summary>
        /// needGold, needObject, holertype and is_useGold are all required, so each is written on
        /// every send even when it holds 0.
        /// </summary>
        private int _needGold;
        [ProtoMember(4, IsRequired = true, Name = @"needGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int needGold
        {
            get { return _needGold; }
            set { _needGold = value; }
        }
        private int _needObject;
        [ProtoMember(5, IsRequired = true, Name = @"needObject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int needObject
        {
            get { return _needObject; }
            set { _needObject = value; }
        }
        private int _holertype;
        [ProtoMember(6, IsRequired = true, Name = @"holertype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int holertype
        {
            get { return _holertype; }
            set { _holertype = value; }
        }
        private int _is_useGold;
        [ProtoMember(7, IsRequired = true, Name = @"is_useGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_useGold
        {
            get { return _is_useGold; }
            set { _is_useGold = value; }
        }
        /// <summary>
        /// Optional embedded message. With DefaultValue(null), a null geminfo writes nothing for
        /// tag 8. A non-null one is written as a length-prefixed sub-message under tag 8, using the
        /// GM_ExGemInfo contract.
        /// </summary>
        private GM_ExGemInfo _geminfo;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"geminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GM_ExGemInfo geminfo
        {
            get { return _geminfo; }
            set { _geminfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Request that names a single HoleID and a single GemTypeID as scalars. GM_SetJewelReturn
    /// reuses the same property names as repeated lists, so code moving values between the two has
    /// to handle one value versus many.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SetJewel")]
    public class GM_SetJewel : IExtensible
    {
        private long _GMID;
        [ProtoMember(1, IsRequired = true, Name = @"GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GMID
        {
            get { return _GMID; }
            set { _GMID = value; }
        }
        private int _HoleID;
        [ProtoMember(2, IsRequired = true, Name = @"HoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HoleID
        {
            get { return _HoleID; }
            set { _HoleID = value; }
        }
        private int _GemTypeID;
        [ProtoMember(3, IsRequired = true, Name = @"GemTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GemTypeID
        {
            get { return _GemTypeID; }
            set { _GemTypeID = value; }
        }
        /// <summary>
        /// Optional with DefaultValue(0): when flag is 0, tag 4 is left out entirely. A reader that
        /// sees no tag 4 leaves the field at 0, so "sent as 0" and "not sent" look the same to the
        /// receiver.
        /// </summary>
        private int _flag = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Reply to GM_SetJewel. HoleID and GemTypeID are two independent repeated fields. Nothing in
    /// this class keeps their lengths equal or pairs entries by index; any pairing is up to the
    /// code that fills them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SetJewelReturn")]
    public class GM_SetJewelReturn : IExtensible
    {
        private int _Result;
        [ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private long _GMID;
        [ProtoMember(2, IsRequired = true, Name = @"GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GMID
        {
            get { return _GMID; }
            set { _GMID = value; }
        }
        private readonly List<int> _HoleID = new List<int>();
        [ProtoMember(3, Name = @"HoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> HoleID
        {
            get { return _HoleID; }
        }

        /// <summary>
        /// Each GemTypeID entry is written as a separate unpacked tag-4 varint, in list order, and
        /// read back by appending through the getter.
        /// </summary>
        private readonly List<int> _GemTypeID = new List<int>();
        [ProtoMember(4, Name = @"GemTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> GemTypeID
        {
            get { return _GemTypeID; }
        }

        /// <summary>
        /// Explicitly initialized to null to match its DefaultValue(null), so a freshly built reply
        /// omits tag 5 until a caller assigns a GM_ExGemInfo.
        /// </summary>
        private GM_ExGemInfo _geminfo = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"geminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GM_ExGemInfo geminfo
        {
            get { return _geminfo; }
            set { _geminfo = value; }
        }
        /// <summary>
        /// Optional like flag below: a grade of 0 is not written, and an absent tag 6 reads back as
        /// 0.
        /// </summary>
        private int _grade = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
        private int _flag = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Request message whose tags run 1, 2, 4, 5. No property uses tag 3, so a field 3 arriving
    /// from a peer has no member here and is held in the extension object instead.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ConvertJewel")]
    public class GM_ConvertJewel : IExtensible
    {
        private int _typeID_Before;
        [ProtoMember(1, IsRequired = true, Name = @"typeID_Before", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int typeID_Before
        {
            get { return _typeID_Before; }
            set { _typeID_Before = value; }
        }
        private int _typeID_Convertto;
        [ProtoMember(2, IsRequired = true, Name = @"typeID_Convertto", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int typeID_Convertto
        {
            get { return _typeID_Convertto; }
            set { _typeID_Convertto = value; }
        }

        /// <summary>
        /// An unsigned field with TwosComplement format encodes as a plain varint. num = 5 is the
        /// single byte 05, and values above int.MaxValue still encode, using up to five bytes.
        /// </summary>
        private uint _num;
        [ProtoMember(4, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }
        private int _is_useGold;
        [ProtoMember(5, IsRequired = true, Name = @"is_useGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_useGold
        {
            get { return _is_useGold; }
            set { _is_useGold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Reply carrying only a required result code, which is written even when it is 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ConvertJewelReturn")]
    public class GM_ConvertJewelReturn : IExtensible
    {
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Here num is a signed int, whereas GM_ConvertJewel.num is uint, so a negative num is accepted
    /// and encodes as ten varint bytes. isusegold, spelled differently from is_useGold elsewhere,
    /// is optional, and its 0 value is omitted on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_JewelCompose")]
    public class GM_JewelCompose : IExtensible
    {
        private int _GemTypeID;
        [ProtoMember(1, IsRequired = true, Name = @"GemTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GemTypeID
        {
            get { return _GemTypeID; }
            set { _GemTypeID = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private int _isusegold = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isusegold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isusegold
        {
            get { return _isusegold; }
            set { _isusegold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Properties are declared out of tag order, with result (tag 1) after tags 2 and 3.
    /// protobuf-net orders members by tag, so result is still written first. The three optional
    /// fields are omitted whenever they hold 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_JewelComposeReturn")]
    public class GM_JewelComposeReturn : IExtensible
    {
        /// <summary>
        /// With DefaultValue(0), a composedid of 0 leaves tag 2 out, so a receiver cannot tell 0
        /// from "not set".
        /// </summary>
        private int _composedid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"composedid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int composedid
        {
            get { return _composedid; }
            set { _composedid = value; }
        }
        private int _needgold = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"needgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int needgold
        {
            get { return _needgold; }
            set { _needgold = value; }
        }
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _flag = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Flat record with eighteen required fields on contiguous tags 1 to 18, declared in tag order.
    /// Fifteen are ints encoded as varints. The three strings, m_Name, m_Icon and m_Describe, use
    /// DataFormat.Default, which writes them as length-prefixed UTF-8.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_DynamicObject")]
    public class GM_DynamicObject : IExtensible
    {
        private int _m_TypeID;
        [ProtoMember(1, IsRequired = true, Name = @"m_TypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_TypeID
        {
            get { return _m_TypeID; }
            set { _m_TypeID = value; }
        }
        /// <summary>
        /// As a length-delimited field under tag 2, m_Name = "abc" goes out as tag byte 0x12,
        /// length byte 03, then the three UTF-8 bytes.
        /// </summary>
        private string _m_Name;
        [ProtoMember(2, IsRequired = true, Name = @"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Name
        {
            get { return _m_Name; }
            set { _m_Name = value; }
        }
        private int _m_UsedLevel;
        [ProtoMember(3, IsRequired = true, Name = @"m_UsedLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_UsedLevel
        {
            get { return _m_UsedLevel; }
            set { _m_UsedLevel = value; }
        }
        private int _m_ActObject;
        [ProtoMember(4, IsRequired = true, Name = @"m_ActObject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ActObject
        {
            get { return _m_ActObject; }
            set { _m_ActObject = value; }
        }
        private int _m_Kind;
        [ProtoMember(5, IsRequired = true, Name = @"m_Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Kind
        {
            get { return _m_Kind; }
            set { _m_Kind = value; }
        }
        private int _m_SubKind;
        [ProtoMember(6, IsRequired = true, Name = @"m_SubKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SubKind
        {
            get { return _m_SubKind; }
            set { _m_SubKind = value; }
        }
        private int _m_Color;
        [ProtoMember(7, IsRequired = true, Name = @"m_Color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Color
        {
            get { return _m_Color; }
            set { _m_Color = value; }
        }
        private int _m_Weight;
        [ProtoMember(8, IsRequired = true, Name = @"m_Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Weight
        {
            get { return _m_Weight; }
            set { _m_Weight = value; }
        }
        /// <summary>
        /// m_StackLimit and m_BagLimit are plain ints. No range or relation between them is checked
        /// in this class.
        /// </summary>
        private int _m_StackLimit;
        [ProtoMember(9, IsRequired = true, Name = @"m_StackLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_StackLimit
        {
            get { return _m_StackLimit; }
            set { _m_StackLimit = value; }
        }
        private int _m_BagLimit;
        [ProtoMember(10, IsRequired = true, Name = @"m_BagLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_BagLimit
        {
            get { return _m_BagLimit; }
            set { _m_BagLimit = value; }
        }
        private int _m_PickType;
        [ProtoMember(11, IsRequired = true, Name = @"m_PickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PickType
        {
            get { return _m_PickType; }
            set { _m_PickType = value; }
        }
        private int _m_GetType;
        [ProtoMember(12, IsRequired = true, Name = @"m_GetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_GetType
        {
            get { return _m_GetType; }
            set { _m_GetType = value; }
        }
        private int _m_BuyGold;
        [ProtoMember(13, IsRequired = true, Name = @"m_BuyGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_BuyGold
        {
            get { return _m_BuyGold; }
            set { _m_BuyGold = value; }
        }
        /// <summary>
        /// Required string under tag 14, encoded the same length-prefixed way as m_Name.
        /// </summary>
        private string _m_Icon;
        [ProtoMember(14, IsRequired = true, Name = @"m_Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Icon
        {
            get { return _m_Icon; }
            set { _m_Icon = value; }
        }
        private int _m_SellGold;
        [ProtoMember(15, IsRequired = true, Name = @"m_SellGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_SellGold
        {
            get { return _m_SellGold; }
            set { _m_SellGold = value; }
        }
        private int _m_ValidTime;
        [ProtoMember(16, IsRequired = true, Name = @"m_ValidTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ValidTime
        {
            get { return _m_ValidTime; }
            set { _m_ValidTime = value; }
        }
        private int _m_CanDecompose;
        [ProtoMember(17, IsRequired = true, Name = @"m_CanDecompose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_CanDecompose
        {
            get { return _m_CanDecompose; }
            set { _m_CanDecompose = value; }
        }
        /// <summary>
        /// Last field of the record. Like the other two strings, it is stored exactly as received,
        /// with no trimming or length limit applied here.
        /// </summary>
        private string _m_Describe;
        [ProtoMember(18, IsRequired = true, Name = @"m_Describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Describe
        {
            get { return _m_Describe; }
            set { _m_Describe = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Wraps a single required type_id so that one int can travel as a message of its own. It
    /// shares the field name and tag 1 with GM_EliteFBRewardObject.type_id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_DynamicObjectTypeId")]
    public class GM_DynamicObjectTypeId : IExtensible
    {
        private int _type_id;
        [ProtoMember(1, IsRequired = true, Name = @"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type_id
        {
            get { return _type_id; }
            set { _type_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"GM_DynObjects")]
    public class GM_DynObjects : IExtensible
    {
        private int _count;
        [ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private readonly List<GM_DynamicObject> _object = new List<GM_DynamicObject>();
        [ProtoMember(2, Name = @"object", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_DynamicObject> @object
        {
            get { return _object; }
        }

        /// <summary>
        /// Required unsigned version, written as a plain varint even when it is 0.
        /// </summary>
        private uint _version;
        [ProtoMember(3, IsRequired = true, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Same count-plus-list shape as GM_DynObjects, but with an unsigned count. count and
    /// datas.Count are independent values.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_AllEliteFB")]
    public class GM_AllEliteFB : IExtensible
    {
        private uint _count;
        [ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Each GM_EliteFB is embedded as a length-prefixed sub-message under tag 2. Reading
        /// appends to this readonly list through its getter.
        /// </summary>
        private readonly List<GM_EliteFB> _datas = new List<GM_EliteFB>();
        [ProtoMember(2, Name = @"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_EliteFB> datas
        {
            get { return _datas; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Per-entry record with four required ints (tags 1 to 4) and three optional ones (tags 5 to
    /// 7). The optional ones are omitted when they are 0 and read back as 0 when absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_EliteFB")]
    public class GM_EliteFB : IExtensible
    {
        private int _roleid;
        [ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int _fbtypeid;
        [ProtoMember(2, IsRequired = true, Name = @"fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fbtypeid
        {
            get { return _fbtypeid; }
            set { _fbtypeid = value; }
        }
        private int _times;
        [ProtoMember(3, IsRequired = true, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        /// <summary>
        /// A plain int with TwosComplement encoding, whose encoded size grows with magnitude. No
        /// unit or range is applied in this class.
        /// </summary>
        private int _lastpasstime;
        [ProtoMember(4, IsRequired = true, Name = @"lastpasstime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastpasstime
        {
            get { return _lastpasstime; }
            set { _lastpasstime = value; }
        }
        /// <summary>
        /// recordtime, todaytimes and kind all follow the DefaultValue(0) rule, so a sender that
        /// never sets them produces a shorter message.
        /// </summary>
        private int _recordtime = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"recordtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int recordtime
        {
            get { return _recordtime; }
            set { _recordtime = value; }
        }
        private int _todaytimes = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"todaytimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int todaytimes
        {
            get { return _todaytimes; }
            set { _todaytimes = value; }
        }
        private int _kind = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Another count-plus-list message, holding GM_EliteFBData entries. As in GM_AllEliteFB, count
    /// is not computed from fbdatas.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_EliteFBs")]
    public class GM_EliteFBs : IExtensible
    {
        private uint _count;
        [ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Entries are embedded as tag-2 sub-messages using the GM_EliteFBData contract and
        /// appended through the getter on read.
        /// </summary>
        private readonly List<GM_EliteFBData> _fbdatas = new List<GM_EliteFBData>();
        [ProtoMember(2, Name = @"fbdatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_EliteFBData> fbdatas
        {
            get { return _fbdatas; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Two required ints, type_id and position, both written on every send even when they are 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_EliteFBRewardObject")]
    public class GM_EliteFBRewardObject : IExtensible
    {
        private int _type_id;
        [ProtoMember(1, IsRequired = true, Name = @"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type_id
        {
            get { return _type_id; }
            set { _type_id = value; }
        }
        private int _position;
        [ProtoMember(2, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
