// Message classes by name from GM_GeneralResult to GM_ProfessionChangeReturn (one of five such files).
// Members, field numbers and types are those of the serializer's Read*/Write* methods for each class.
namespace PBMessage
{
    /// <summary>
    /// The message holds one int under number 1. On the wire that is key byte 0x08 followed by a
    /// varint, so result 3 becomes the two bytes 08 03. A result of 0 reads back as 0 whether or
    /// not the sender wrote it, so zero cannot be told apart from "not sent".
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GeneralResult")]
    public class GM_GeneralResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only the number 1 identifies this value in the bytes, not the property name or the Name
        /// string. Renaming the property leaves the encoding unchanged. Renumbering it means a peer
        /// still using 1 no longer fills the property and instead keeps the value as extension
        /// data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        /// <summary>
        /// Holds fields that arrive under numbers this class does not declare. It stays null until
        /// GetExtensionObject is called with createIfMissing true, so a message made only of known
        /// fields never allocates it. Each instance has its own copy, so unknown data read into one
        /// message is never shared with another.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so only code holding the object as
        /// IExtensible can call it. protobuf-net calls it while reading, to store unknown fields,
        /// and while writing, to send them again. A message read from a peer that knows more fields
        /// therefore keeps those fields when it is serialized back out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This message packs eleven chat values under numbers 1 to 11 with no gaps. The three strings
    /// (name, word, receName) are length-delimited. For example, word "hi" under number 5 is
    /// written as key 0x2A ((5&lt;&lt;3)|2), length 02, then the two UTF-8 bytes. A string left
    /// null is not written, and reading a message without it leaves it null, so readers must handle
    /// null as well as empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GetChatInfo")]
    public class GM_GetChatInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// roleId is a signed int, so a negative value is written as a ten-byte varint. A value of
        /// -1 therefore costs ten bytes on the wire, while any value from 0 to 127 costs one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"channel")]
        public int channel { get; set; }
        /// <summary>
        /// The length prefix of a string counts UTF-8 bytes, not characters. A name made of
        /// non-ASCII characters therefore has a longer prefix than its Length property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"vip")]
        public int vip { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"word")]
        public string word { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"receName")]
        public string receName { get; set; }
        /// <summary>
        /// repeatTimes and intervalTime are uint, so they can never be negative. Values up to 127
        /// take one varint byte, and 300 takes two (AC 02), because each byte carries seven bits of
        /// the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"repeatTimes")]
        public uint repeatTimes { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"intervalTime")]
        public uint intervalTime { get; set; }
        /// <summary>
        /// receroleid and recevip use numbers 9 and 10, which are separate from roleId (1) and vip
        /// (4). The sender's and receiver's values are independent fields, and setting one pair
        /// never touches the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"receroleid")]
        public int receroleid { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"recevip")]
        public int recevip { get; set; }
        /// <summary>
        /// Number 11 still fits in a one-byte key: (11&lt;&lt;3)|0 = 0x58. Every number up to 15
        /// keeps a one-byte key, and numbers from 16 up need two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name = @"kind")]
        public int kind { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message sends one string under number 1. A four-letter ASCII name serializes to six
    /// bytes: key 0x0A, length 04, then the four characters. When name is null, nothing is written
    /// and the message is empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GetPlayerID")]
    public class GM_GetPlayerID : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"name")]
        public string name { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// prizeResult is a string, while currentDegree and getNum are ints. Protobuf readers accept
    /// fields in any order, so code on either side should not rely on the order in which the three
    /// values appear in the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GetPrize")]
    public class GM_GetPrize : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"prizeResult")]
        public string prizeResult { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"currentDegree")]
        public int currentDegree { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"getNum")]
        public int getNum { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message pairs an int status with a nested roledata value. The nested value is written as
    /// a length-delimited block under number 2 only when it is non-null. If a message arrives
    /// without field 2, roledata stays null, so callers must check it before reading its members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GetResult")]
    public class GM_GetResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_result")]
        public int m_result { get; set; }
        /// <summary>
        /// The nested value's bytes go inside this message's bytes, prefixed by their length. A
        /// larger roledata therefore also enlarges the outer message by the same amount plus the
        /// length prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"roledata")]
        public GM_Friend roledata { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// result is a signed int and leftTimes is unsigned. A count of zero remaining and a missing
    /// leftTimes field look the same to the reader.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GetReward_Result")]
    public class GM_GetReward_Result : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"leftTimes")]
        public uint leftTimes { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// curfloor is number 2 here but number 1 in GM_MagicTowerInfo. The two messages do not share a
    /// layout, so values must be copied between them property by property, not by reusing bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GetThings")]
    public class GM_GetThings : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"curfloor")]
        public int curfloor { get; set; }
        /// <summary>
        /// objectgot is uint while curfloor is int. The two values can hold different ranges even
        /// though both are varints on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"objectgot")]
        public uint objectgot { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message mixes player and activity scalars with a repeated baginfos list under number 8.
    /// Each list element is written as its own field-8 block. The order of the list is kept from
    /// writer to reader.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GiftBag")]
    public class GM_GiftBag : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"playerid")]
        public int playerid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"activityid")]
        public int activityid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"count")]
        public int count { get; set; }
        /// <summary>
        /// activitytime is carried as a string, not a number. Any format it uses is agreed between
        /// the two peers and is not checked here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"activitytime")]
        public string activitytime { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"activitydescrible")]
        public string activitydescrible { get; set; }
        /// <summary>
        /// onlinetime and downtime are plain ints with numbers 6 and 7. A negative value would be
        /// encoded as a ten-byte varint like any other negative int here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"onlinetime")]
        public int onlinetime { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"downtime")]
        public int downtime { get; set; }
        /// <summary>
        /// The list has only a getter and is created when the object is built, so it is never null.
        /// Deserialization adds each incoming GM_GiftBagInfo to this existing list. Reading into an
        /// instance that already holds items appends to them rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"baginfos")]
        public global::System.Collections.Generic.List<GM_GiftBagInfo> baginfos { get; } = new global::System.Collections.Generic.List<GM_GiftBagInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The repeated giftbag_item comes first at number 1, and the scalar type_id comes at number 2.
    /// Field order in the class does not affect reading, because each value is matched by its
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GiftBagData")]
    public class GM_GiftBagData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Like every get-only list here, this collection is filled by appending during reads. An
        /// empty list writes no bytes at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"giftbag_item")]
        public global::System.Collections.Generic.List<GM_GiftBagItem> giftbag_item { get; } = new global::System.Collections.Generic.List<GM_GiftBagItem>();
        [global::ProtoBuf.ProtoMember(2, Name = @"type_id")]
        public int type_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds ten fields. giftbagid and num are long, so they can hold values beyond int
    /// range. For example, 2^35 needs 36 bits and so six varint bytes. The other numeric fields are
    /// int, except bagname, which is a string.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GiftBagInfo")]
    public class GM_GiftBagInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gold")]
        public int gold { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"money")]
        public int money { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"exp")]
        public int exp { get; set; }
        /// <summary>
        /// giftbagid is long, while the gmid-style ids in other messages here are also long. Any
        /// value inside int range encodes to the same bytes as an int would, because int32 and
        /// int64 share the varint format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"giftbagid")]
        public long giftbagid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"flag")]
        public int flag { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"bagname")]
        public string bagname { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"num")]
        public long num { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"time")]
        public int time { get; set; }
        /// <summary>
        /// Each element is written as key 0x52 ((10&lt;&lt;3)|2), a length, and a GM_GiftBagObj
        /// body. Two entries {objid 1, count 2} each become 52 04 08 01 10 02, which is six bytes
        /// per element and twelve in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name = @"objs")]
        public global::System.Collections.Generic.List<GM_GiftBagObj> objs { get; } = new global::System.Collections.Generic.List<GM_GiftBagObj>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both values here are uint. GM_GiftBagObj uses int/int and GM_Object uses int/uint. On the
    /// wire all of these are varints, so any value from 0 to int.MaxValue encodes identically in
    /// each of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GiftBagItem")]
    public class GM_GiftBagItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"objectid")]
        public uint objectid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public uint count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both fields are signed ints. A negative count is possible in this type, unlike in
    /// GM_GiftBagItem, whose count is uint.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GiftBagObj")]
    public class GM_GiftBagObj : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"objid")]
        public int objid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message carries objectid and count as uint, with type_id and profession as int, under
    /// numbers 1 to 4. It is the element type of GM_GiftBags.record.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GiftBagRecord")]
    public class GM_GiftBagRecord : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"objectid")]
        public uint objectid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type_id")]
        public int type_id { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"count")]
        public uint count { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"profession")]
        public int profession { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// count, the record list and version are independent fields. Nothing here keeps count equal to
    /// record.Count, so code that reads both must decide which one it trusts.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GiftBags")]
    public class GM_GiftBags : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public uint count { get; set; }
        /// <summary>
        /// The @ prefix lets the contextual keyword record be used as an identifier. The wire and
        /// schema name stay "record" through the Name argument.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"record")]
        public global::System.Collections.Generic.List<GM_GiftBagRecord> @record { get; } = new global::System.Collections.Generic.List<GM_GiftBagRecord>();
        /// <summary>
        /// version sits after the list at number 3. Because fields are matched by number, it can
        /// still be read correctly whatever its position in the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"version")]
        public uint version { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message is a single int under number 1, so its bytes are 08 followed by the varint. It
    /// is the same shape as type_id in GM_GiftBagData, which also uses number 2 there.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GiftBagTypeId")]
    public class GM_GiftBagTypeId : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type_id")]
        public int type_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message is made only of a repeated list. An instance with an empty list serializes to
    /// zero bytes, and a zero-length payload deserializes to an instance whose list is empty but
    /// not null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GroupScoreChange")]
    public class GM_GroupScoreChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"teamscore")]
        public global::System.Collections.Generic.List<GM_SingleTeam> teamscore { get; } = new global::System.Collections.Generic.List<GM_SingleTeam>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// isskill is declared as int, not bool, so it can carry any integer. The reader decides how to
    /// interpret it, and a bool on the other side would still decode 0 and 1 to the same bits.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_HotKey")]
    public class GM_HotKey : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"skillid")]
        public int skillid { get; set; }
        /// <summary>
        /// The property is spelled postion and its Name matches. A schema generated from this class
        /// therefore uses that same spelling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"postion")]
        public int postion { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"isskill")]
        public int isskill { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message sends a role id, a separate count, and the hotskill list. count is its own field
    /// under number 2 and is not derived from hotskill.Count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_HotKeyList")]
    public class GM_HotKeyList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        /// <summary>
        /// The list's elements are written in order, one field-3 block each. A list of three hot
        /// keys yields three blocks whose keys all start with 0x1A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"hotskill")]
        public global::System.Collections.Generic.List<GM_HotKey> hotskill { get; } = new global::System.Collections.Generic.List<GM_HotKey>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message mixes uint values, a bool and a repeated list. hasstart is a varint 0 or 1, so
    /// true under number 4 is written as 20 01.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_HouseInfo")]
    public class GM_HouseInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public uint type { get; set; }
        /// <summary>
        /// Each GM_SinglePlayer in the list becomes its own length-delimited block under number 2.
        /// An empty list contributes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"singleplayer")]
        public global::System.Collections.Generic.List<GM_SinglePlayer> singleplayer { get; } = new global::System.Collections.Generic.List<GM_SinglePlayer>();
        [global::ProtoBuf.ProtoMember(3, Name = @"houseID")]
        public uint houseID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"hasstart")]
        public bool hasstart { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"battletime")]
        public uint battletime { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"battimescore")]
        public uint battimescore { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message pairs role, gang and operator identities. gangGmid is long, while roleId and
    /// operId are int. Each id has a matching string name at the next number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_InviteData")]
    public class GM_InviteData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roleName")]
        public string roleName { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"gangGmid")]
        public long gangGmid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"gangName")]
        public string gangName { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"operId")]
        public int operId { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"operName")]
        public string operName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// chapterid, fbid and hardlevel are all uint. None of them can be negative, and each value
    /// under 128 takes one byte after its key.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_JoinRoom")]
    public class GM_JoinRoom : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"chapterid")]
        public uint chapterid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"fbid")]
        public uint fbid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"hardlevel")]
        public uint hardlevel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message sends an int playerType and an int roleID. roleID here is signed, while the
    /// roleID in GM_LoginFBServer and GM_NotifyPlayerJoin is uint.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LeaveBattle")]
    public class GM_LeaveBattle : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"playerType")]
        public int playerType { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roleID")]
        public int roleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds two uint ids under numbers 1 and 2. For example, roleID 1 and FBID 2
    /// serialize to 08 01 10 02.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LoginFBServer")]
    public class GM_LoginFBServer : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"FBID")]
        public uint FBID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message carries two repeated uint lists and two uint scalars. The lists have no IsPacked
    /// setting, so each element is written with its own key. For example, cardinfo [5, 7] becomes
    /// 08 05 08 07.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LoginRewardInfo")]
    public class GM_LoginRewardInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"cardinfo")]
        public global::System.Collections.Generic.List<uint> cardinfo { get; } = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// packageinfo keeps element order, and duplicates are kept as separate entries. Reading
        /// appends to the list that already exists on the instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"packageinfo")]
        public global::System.Collections.Generic.List<uint> packageinfo { get; } = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(3, Name = @"cardtime")]
        public uint cardtime { get; set; }
        /// <summary>
        /// weeklogincount is a uint under number 4, so its key byte is 0x20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"weeklogincount")]
        public uint weeklogincount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds two ints, type and last, under numbers 1 and 2. Both are signed, so
    /// negative values are encoded in ten bytes each.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LoverBuyLast")]
    public class GM_LoverBuyLast : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"last")]
        public int last { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The request carries one int type under number 1. It has the same single-int layout as its
    /// paired return message, which carries result instead.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LoverRelive_Request")]
    public class GM_LoverRelive_Request : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The return carries one int result. Because the layout matches the request, the two messages
    /// are told apart by their context, not by their bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LoverRelive_Return")]
    public class GM_LoverRelive_Return : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This is the per-entry element of GM_LoverResultPack, with seven fields numbered 1 to 7.
    /// proffesion keeps the spelling of its Name, and gang is a string, not an id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LoverResult")]
    public class GM_LoverResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"proffesion")]
        public int proffesion { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"gang")]
        public string gang { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"killed")]
        public int killed { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"died")]
        public int died { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"id")]
        public int id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds count, a repeated result list, and objectid/objectcount. count is not tied
    /// to result.Count, and the list is created by the constructor, so it is never null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LoverResultPack")]
    public class GM_LoverResultPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"result")]
        public global::System.Collections.Generic.List<GM_LoverResult> result { get; } = new global::System.Collections.Generic.List<GM_LoverResult>();
        [global::ProtoBuf.ProtoMember(3, Name = @"objectid")]
        public int objectid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"objectcount")]
        public int objectcount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds curfloor at number 1 and nowpiece at number 2, both signed ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_MagicTowerInfo")]
    public class GM_MagicTowerInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"curfloor")]
        public int curfloor { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"nowpiece")]
        public int nowpiece { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The numbers used are 1, 3, 4, 5 and 6, and none is 2. A field 2 sent by a peer is therefore
    /// kept as extension data. A member later given number 2 would start reading whatever peers
    /// already send under that number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_MailItem")]
    public class GM_MailItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// gmid is a long under number 1. Values above int range take more varint bytes, but any
        /// value inside int range is encoded exactly as an int would be.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"typeId")]
        public int typeId { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"num")]
        public int num { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"indate")]
        public int indate { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"seal")]
        public int seal { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// round, weekstart and starttime are plain ints with numbers 1 to 3. No range checks exist
    /// here, and any value is passed through as is.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_MarchInfo")]
    public class GM_MarchInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"round")]
        public int round { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"weekstart")]
        public int weekstart { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"starttime")]
        public int starttime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one uint roleID. Its bytes are 08 and then the varint, so roleID 200
    /// becomes 08 C8 01.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_MasterChange")]
    public class GM_MasterChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleId and mineId are int, and pickaxeId is long under number 3. The three fields are
    /// encoded independently.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_MiningRequest")]
    public class GM_MiningRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"mineId")]
        public int mineId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"pickaxeId")]
        public long pickaxeId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds four ints: m_result, count, amount and typeid. A zero in any of them is
    /// indistinguishable from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_MultiUseReturn")]
    public class GM_MultiUseReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_result")]
        public int m_result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"amount")]
        public int amount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"typeid")]
        public int typeid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message mixes scalars, a nested GM_GangInfo under number 2 and a repeated roles list
    /// under number 9. baseInfo may be null after reading if field 2 is absent, while roles is
    /// always a non-null list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_MyGang")]
    public class GM_MyGang : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"baseInfo")]
        public GM_GangInfo baseInfo { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"pow")]
        public int pow { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"richies")]
        public int richies { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"hisRichies")]
        public int hisRichies { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"notice")]
        public string notice { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"exp")]
        public int exp { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"nextExp")]
        public int nextExp { get; set; }
        /// <summary>
        /// Each GM_GangRole element is written as a separate field-9 block with key 0x4A
        /// ((9&lt;&lt;3)|2).
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"roles")]
        public global::System.Collections.Generic.List<GM_GangRole> roles { get; } = new global::System.Collections.Generic.List<GM_GangRole>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one string newname. A null name writes nothing, so the receiver sees an
    /// empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NameChange")]
    public class GM_NameChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"newname")]
        public string newname { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message wraps one GM_PlayerReady. For example, {roleID 5, name "ab", ganggmid 7} has the
    /// body 08 05 12 02 61 62 18 07, which is 8 bytes. The outer message adds 0A 08 in front, for
    /// 10 bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NewReadyPlayer")]
    public class GM_NewReadyPlayer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// If newplayer is null, nothing is written. The reader then gets a GM_NewReadyPlayer whose
        /// newplayer is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"newplayer")]
        public GM_PlayerReady newplayer { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// skillid, skilllevel and pos are ints with numbers 1 to 3. They have the same shape as
    /// GM_HotKey apart from the names of the third field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NewSkillNotify")]
    public class GM_NewSkillNotify : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"skillid")]
        public int skillid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"skilllevel")]
        public int skilllevel { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"pos")]
        public int pos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only number declared is 2, so cost is written with key 0x10. A field 1 sent by a peer is
    /// kept as extension data and not assigned to any property.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Notify3v3ReliveCost")]
    public class GM_Notify3v3ReliveCost : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(2, Name = @"cost")]
        public int cost { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int objectID under number 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyAssign")]
    public class GM_NotifyAssign : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"objectID")]
        public int objectID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int timelast. Its meaning of zero cannot be separated from "not sent",
    /// because both read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyBattleEndTime")]
    public class GM_NotifyBattleEndTime : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"timelast")]
        public int timelast { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds two long ids, two int grades, and two nested GM_ExDressableData values at
    /// 5 and 6. Each nested value is written only when non-null, so either side may read back as
    /// null on its own.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyBetterEquip")]
    public class GM_NotifyBetterEquip : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"newgmid")]
        public long newgmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"newgrade")]
        public int newgrade { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"equipgmid")]
        public long equipgmid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"equipgrade")]
        public int equipgrade { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"newinfo")]
        public GM_ExDressableData newinfo { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"equipinfo")]
        public GM_ExDressableData equipinfo { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message uses numbers 1 to 3 with the same uint types as GM_NotifyBuff_Remove and adds
    /// bufftime at 4. Bytes from an Add read as a Remove would fill fbID, buffid and roleID and
    /// keep bufftime as extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyBuff_Add")]
    public class GM_NotifyBuff_Add : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"fbID")]
        public uint fbID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"buffid")]
        public uint buffid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"bufftime")]
        public uint bufftime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message is the three-field form of the Add layout. Its numbers and types for fbID,
    /// buffid and roleID match exactly.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyBuff_Remove")]
    public class GM_NotifyBuff_Remove : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"fbID")]
        public uint fbID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"buffid")]
        public uint buffid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleID")]
        public uint roleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int typeid. The class name keeps its Name spelling, which is the name
    /// used for the contract.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyClinetUseItem")]
    public class GM_NotifyClinetUseItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"typeid")]
        public int typeid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds type, value, roleid and CharacterType as signed ints. CharacterType is
    /// capitalized and its Name matches, so generated schemas use that casing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyHPMPChange")]
    public class GM_NotifyHPMPChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"value")]
        public int value { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"CharacterType")]
        public int CharacterType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int result under number 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyIllegalMsg")]
    public class GM_NotifyIllegalMsg : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds a uint role id, a uint team id, a string name, and uint level and
    /// chapterID. The name is length-delimited under key 0x1A, and the rest are varints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyPlayerJoin")]
    public class GM_NotifyPlayerJoin : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"teamID")]
        public uint teamID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"level")]
        public uint level { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"chapterID")]
        public uint chapterID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one uint roleID. It has the same layout as GM_MasterChange, and only the
    /// context tells the two apart.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyRoleReady")]
    public class GM_NotifyRoleReady : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds two int wave ids and a bool. isbigwavestartorend is encoded as 18 00 or 18
    /// 01 when written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NotifyWaveInfo")]
    public class GM_NotifyWaveInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"bigwaveid")]
        public int bigwaveid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"smallwaveid")]
        public int smallwaveid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"isbigwavestartorend")]
        public bool isbigwavestartorend { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// typeid is long here but int in the other NpcShop messages. A value inside int range encodes
    /// identically in both, so the difference only matters for larger ids.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShop_BuyObjectPack")]
    public class GM_NpcShop_BuyObjectPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"typeid")]
        public long typeid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objectnum")]
        public int objectnum { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"flag")]
        public int flag { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"subkind")]
        public int subkind { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"npcid")]
        public int npcid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds a single int typeid under number 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShop_FixOneObjectPack")]
    public class GM_NpcShop_FixOneObjectPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"typeid")]
        public int typeid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds four ints: goldnum, equipnum, state and moreGold. Any of them may be zero
    /// or absent with the same result.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShop_QuickSell_Result")]
    public class GM_NpcShop_QuickSell_Result : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"goldnum")]
        public int goldnum { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"equipnum")]
        public int equipnum { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"state")]
        public int state { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"moreGold")]
        public int moreGold { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This is the element type of GM_NpcShop_QuickSellPack.list. It holds a long gmid and an int
    /// num.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShop_QuickSellObject")]
    public class GM_NpcShop_QuickSellObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"num")]
        public int num { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds state and npcid plus a repeated list under number 3. An empty list writes
    /// nothing, and reading always gives a non-null list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShop_QuickSellPack")]
    public class GM_NpcShop_QuickSellPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"state")]
        public int state { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"npcid")]
        public int npcid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"list")]
        public global::System.Collections.Generic.List<GM_NpcShop_QuickSellObject> list { get; } = new global::System.Collections.Generic.List<GM_NpcShop_QuickSellObject>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds playerid, a separate count, and selllist. count is not derived from
    /// selllist.Count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShop_SellListAllPack")]
    public class GM_NpcShop_SellListAllPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"playerid")]
        public int playerid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"selllist")]
        public global::System.Collections.Generic.List<GM_NpcShop_SellListPack> selllist { get; } = new global::System.Collections.Generic.List<GM_NpcShop_SellListPack>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds seven scalar fields. currencyType, currencyNum, seal and bind use numbers
    /// 4 to 7, and these match the same names, numbers and types in GM_NpcShopReturn.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShop_SellListPack")]
    public class GM_NpcShop_SellListPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"typeid")]
        public int typeid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objectnum")]
        public int objectnum { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"currencyType")]
        public int currencyType { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"currencyNum")]
        public int currencyNum { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"seal")]
        public int seal { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"bind")]
        public int bind { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds six ints numbered 1 to 6: packid, typeid, grid, objectnum, subkind and
    /// npcid.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShop_SellObjectPack")]
    public class GM_NpcShop_SellObjectPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"packid")]
        public int packid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"typeid")]
        public int typeid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"grid")]
        public int grid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"objectnum")]
        public int objectnum { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"subkind")]
        public int subkind { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"npcid")]
        public int npcid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds seven ints describing one shop entry. It is the element type of
    /// GM_NpcShopObjectListPack.objectlist.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShopObjectList")]
    public class GM_NpcShopObjectList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"npcid")]
        public int npcid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objectid")]
        public int objectid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"shoptype")]
        public int shoptype { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"tag")]
        public int tag { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"position")]
        public int position { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"sellprice")]
        public int sellprice { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"currencytype")]
        public int currencytype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds playerid plus the repeated objectlist at number 2. Each entry is written
    /// as its own 0x12 block.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShopObjectListPack")]
    public class GM_NpcShopObjectListPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"playerid")]
        public int playerid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objectlist")]
        public global::System.Collections.Generic.List<GM_NpcShopObjectList> objectlist { get; } = new global::System.Collections.Generic.List<GM_NpcShopObjectList>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds npcid and shoptype. It uses the same numbers 1 and 3 mapping as... no:
    /// numbers 1 and 2, as two plain ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShopOLRequest")]
    public class GM_NpcShopOLRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"npcid")]
        public int npcid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"shoptype")]
        public int shoptype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds an int status, a string name and an int num, followed by the
    /// currency/seal/bind group at 4 to 7. That group's bytes are laid out the same as in
    /// GM_NpcShop_SellListPack.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NpcShopReturn")]
    public class GM_NpcShopReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_result")]
        public int m_result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"num")]
        public int num { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"currencyType")]
        public int currencyType { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"currencyNum")]
        public int currencyNum { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"seal")]
        public int seal { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"bind")]
        public int bind { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one long gmid under number 1. The paired return adds a result int at 1 and
    /// moves gmid to 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NPetFight")]
    public class GM_NPetFight : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// result is at 1 and gmid at 2. This is a different layout from GM_NPetFight, where gmid is at
    /// 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NPetFightReturn")]
    public class GM_NPetFightReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds a long gmid, an int level and a string name. It is the nested type used by
    /// the rename and level-up return messages and by GM_NPetInfoList.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NPetInfo")]
    public class GM_NPetInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds count plus the repeated pet list. count is independent of pet.Count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NPetInfoList")]
    public class GM_NPetInfoList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"pet")]
        public global::System.Collections.Generic.List<GM_NPetInfo> pet { get; } = new global::System.Collections.Generic.List<GM_NPetInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds a long gmid and a string name. A null name writes only the gmid.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NPetRename")]
    public class GM_NPetRename : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds an int result and a nested GM_NPetInfo. petinfo reads back as null when
    /// field 2 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NPetRenameReturn")]
    public class GM_NPetRenameReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"petinfo")]
        public GM_NPetInfo petinfo { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one long gmid. It has the same layout as GM_NPetFight.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NPetUpLevel")]
    public class GM_NPetUpLevel : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message has the same shape as GM_NPetRenameReturn: a result at 1 and a GM_NPetInfo at 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_NPetUpLevelReturn")]
    public class GM_NPetUpLevelReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"petinfo")]
        public GM_NPetInfo petinfo { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// objectid is a signed int and count is a uint. For example, {objectid 1, count 2} serializes
    /// to 08 01 10 02.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Object")]
    public class GM_Object : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"objectid")]
        public int objectid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public uint count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message is made only of a repeated uint list. Each id is written with its own 0x08 key,
    /// so three ids below 128 take six bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_OnlinePlayerReturn")]
    public class GM_OnlinePlayerReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public global::System.Collections.Generic.List<uint> roleid { get; } = new global::System.Collections.Generic.List<uint>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds an int activityid and a bool hasgift. false and absent read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_OtherActivity")]
    public class GM_OtherActivity : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"activityid")]
        public int activityid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"hasgift")]
        public bool hasgift { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int activityclass under number 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_OtherActivityClass")]
    public class GM_OtherActivityClass : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"activityclass")]
        public int activityclass { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds roleid, activityclass and a repeated activitys list of GM_OtherActivity.
    /// The list is never null after construction or reading.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_OtherActivityPack")]
    public class GM_OtherActivityPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"activityclass")]
        public int activityclass { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"activitys")]
        public global::System.Collections.Generic.List<GM_OtherActivity> activitys { get; } = new global::System.Collections.Generic.List<GM_OtherActivity>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds two ints, PackID and ValidCount, whose capitalized Names are kept as they
    /// are.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PackageGridNotify")]
    public class GM_PackageGridNotify : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"PackID")]
        public int PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"ValidCount")]
        public int ValidCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds roleId, unlockGrid and the repeated grid list. unlockGrid is not tied to
    /// grid.Count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PetBag")]
    public class GM_PetBag : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"unlockGrid")]
        public int unlockGrid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"grid")]
        public global::System.Collections.Generic.List<GM_PetGrid> grid { get; } = new global::System.Collections.Generic.List<GM_PetGrid>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds a pet bag slot: int roleId, long gmid, and ints typeId, gridId and count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PetGrid")]
    public class GM_PetGrid : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"typeId")]
        public int typeId { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"gridId")]
        public int gridId { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"count")]
        public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message uses the same field names as GM_PetGrid but in a different order: count is at 3
    /// and gridId at 4. The bytes of one cannot be read as the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PetGridOperate")]
    public class GM_PetGridOperate : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"gridId")]
        public int gridId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds an int roleId, a long gmid, and ints stage and nextHappy.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PetStageUp")]
    public class GM_PetStageUp : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"stage")]
        public int stage { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"nextHappy")]
        public int nextHappy { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds an int result, a repeated int pos list and a nested angel value. Each
    /// negative pos entry would take ten varint bytes. angel may read back as null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PickAllBlessReturn")]
    public class GM_PickAllBlessReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"pos")]
        public global::System.Collections.Generic.List<int> pos { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"angel")]
        public GM_AngelData angel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int pos. The single-pick request carries one position, while the
    /// all-pick return carries a list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PickBless")]
    public class GM_PickBless : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"pos")]
        public int pos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds an int result, an int pos and a nested angel. It has the single-position
    /// counterpart of the layout in GM_PickAllBlessReturn.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PickBlessReturn")]
    public class GM_PickBlessReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"pos")]
        public int pos { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"angel")]
        public GM_AngelData angel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds playerid, level, name and profession. It is the element type of
    /// GM_PlayerDataList.datalist.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PlayerData")]
    public class GM_PlayerData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"playerid")]
        public int playerid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"profession")]
        public int profession { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds count, the repeated datalist, and leftFriendCount at 3. count and
    /// leftFriendCount are plain ints and are not computed from the list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PlayerDataList")]
    public class GM_PlayerDataList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"datalist")]
        public global::System.Collections.Generic.List<GM_PlayerData> datalist { get; } = new global::System.Collections.Generic.List<GM_PlayerData>();
        [global::ProtoBuf.ProtoMember(3, Name = @"leftFriendCount")]
        public int leftFriendCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds playerid, count and the repeated friends list. Each element is a separate
    /// field-3 block.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PlayerFriendPack")]
    public class GM_PlayerFriendPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"playerid")]
        public int playerid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"friends")]
        public global::System.Collections.Generic.List<GM_Friend> friends { get; } = new global::System.Collections.Generic.List<GM_Friend>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds roleId and the repeated mails list under number 2. An empty mailbox writes
    /// only the roleId.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PlayerMailPack")]
    public class GM_PlayerMailPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"mails")]
        public global::System.Collections.Generic.List<GM_Mail> mails { get; } = new global::System.Collections.Generic.List<GM_Mail>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one uint quitplayer under number 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PlayerQuitReady")]
    public class GM_PlayerQuitReady : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"quitplayer")]
        public uint quitplayer { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds a uint roleID, a string name and a long ganggmid. It is nested inside
    /// GM_NewReadyPlayer under number 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PlayerReady")]
    public class GM_PlayerReady : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"ganggmid")]
        public long ganggmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The numbers used are 2 and 3, and none is 1. posx is written with key 0x10 and posy with
    /// 0x18. A field 1 from a peer is kept as extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PositionCalibration")]
    public class GM_PositionCalibration : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(2, Name = @"posx")]
        public int posx { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"posy")]
        public int posy { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds six ints, among them present/hisPresent and the gang level, exp and member
    /// cap. Each is independent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PresentResult")]
    public class GM_PresentResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"present")]
        public int present { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"hisPresent")]
        public int hisPresent { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"gangLv")]
        public int gangLv { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"gangExp")]
        public int gangExp { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"maxMember")]
        public int maxMember { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int prestige. A change to zero reads back the same as a message
    /// without the field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PrestigeChange")]
    public class GM_PrestigeChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"prestige")]
        public int prestige { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int professionID under number 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ProfessionChange")]
    public class GM_ProfessionChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"professionID")]
        public int professionID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The message holds one int result. It has the same layout as GM_LoverRelive_Return and
    /// GM_NotifyIllegalMsg.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ProfessionChangeReturn")]
    public class GM_ProfessionChangeReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
