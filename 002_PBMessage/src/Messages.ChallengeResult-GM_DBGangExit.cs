// Message classes by name from ChallengeResult to GM_DBGangExit (one of five such files).
// Members, field numbers and types are those of the serializer's Read*/Write* methods for each class.
namespace PBMessage
{
    /// <summary>
    /// One uint at tag 1. A result of 150 serializes as 08 96 01: key (1 &lt;&lt; 3) | 0, then the
    /// varint 150 in two bytes. protobuf-net leaves a zero value off the wire, so a result of 0
    /// gives an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChallengeResult")]
    public class ChallengeResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public uint result { get; set; }
        /// <summary>
        /// Store for fields whose numbers match no member. protobuf-net fills it while reading and
        /// writes it back when serializing, so such fields survive a read-and-resend.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Called by protobuf-net. With createIfMissing true the store is made on first use. With
        /// false it returns null for a message that never met an unknown field, and nothing extra
        /// is written.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Five int fields at tags 1 to 5, all varints. An int is written in two's complement, so -1
    /// takes ten bytes while a small positive value takes one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DB_SevenSurprise")]
    public class DB_SevenSurprise : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"hadreceive")]
        public int hadreceive { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"canreceive")]
        public int canreceive { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"loginday")]
        public int loginday { get; set; }
        /// <summary>
        /// Tag 5 varint has key 0x28, so a value of 1000 is written as 28 E8 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"lastgettime")]
        public int lastgettime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A uint at tag 1 and a uint at tag 2, keys 0x08 and 0x10. Unsigned varints need at most five
    /// bytes each.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GiftBagItem")]
    public class GiftBagItem : global::ProtoBuf.IExtensible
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
    /// A repeated GM_3v3ResultSingle at tag 1 and an int at tag 2. Each list entry is its own
    /// length-prefixed record under key 0x0A.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_3v3BattleResult")]
    public class GM_3v3BattleResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Get-only and created with the object, so it is never null. protobuf-net adds decoded
        /// entries to it, and reading into an instance that already has entries appends to them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"resultsingle")]
        public global::System.Collections.Generic.List<GM_3v3ResultSingle> resultsingle { get; } = new global::System.Collections.Generic.List<GM_3v3ResultSingle>();
        [global::ProtoBuf.ProtoMember(2, Name = @"winteamtype")]
        public int winteamtype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One nested GM_SinglePlayer at tag 1. The property has the same name as its type, which C#
    /// permits.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_3V3PlayerJoin")]
    public class GM_3V3PlayerJoin : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until set or read; a null value is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"GM_SinglePlayer")]
        public GM_SinglePlayer GM_SinglePlayer { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single uint at tag 1. An empty body decodes as roleID 0, since zero is never written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_3V3PlayerLeave")]
    public class GM_3V3PlayerLeave : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven members at tags 1 to 7: uints, one string and an int score. score is the only signed
    /// number here, so a negative score takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_3v3RankSingle")]
    public class GM_3v3RankSingle : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"place")]
        public uint place { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roleid")]
        public uint roleid { get; set; }
        /// <summary>
        /// Written as UTF-8 with a length prefix under key 0x1A; a null name is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"profession")]
        public uint profession { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"score")]
        public int score { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"kill")]
        public uint kill { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"die")]
        public uint die { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int at tag 1. GM_3v3StartResult uses a uint at the same tag; for non-negative values the
    /// bytes are the same either way.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_3v3ReliveReturn")]
    public class GM_3v3ReliveReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ten fields at tags 1 to 10; these are the entries of GM_3v3BattleResult.resultsingle. Tag 10
    /// still fits one key byte: (10 &lt;&lt; 3) | 0 is 0x50.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_3v3ResultSingle")]
    public class GM_3v3ResultSingle : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"teamtype")]
        public int teamtype { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"profession")]
        public int profession { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"kill")]
        public int kill { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"die")]
        public int die { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"assist")]
        public int assist { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"score")]
        public int score { get; set; }
        /// <summary>
        /// An int here, but a uint in GM_3V3PlayerLeave and GM_3v3RankSingle. For values below 2^31
        /// both types produce identical bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"roleID")]
        public int roleID { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"extrascore")]
        public int extrascore { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single uint at tag 1, key 0x08.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_3v3Start")]
    public class GM_3v3Start : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roomid")]
        public uint roomid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single uint at tag 1. Reading it with GM_3v3ReliveReturn gives the same value as long as
    /// it stays below 2^31.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_3v3StartResult")]
    public class GM_3v3StartResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public uint result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Strings at tags 1, 2 and 4, and a nested GM_AccountLog at tag 3 under key 0x1A. The nested
    /// log is written with its length first, followed by its own fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AccountCreate")]
    public class GM_AccountCreate : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_AccountName")]
        public string m_AccountName { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Password")]
        public string m_Password { get; set; }
        /// <summary>
        /// Same GM_AccountLog contract as GM_AccountRequest.accountLogInfo, but at tag 3 here and
        /// tag 4 there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"accountLogInfo")]
        public GM_AccountLog accountLogInfo { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_activatekey")]
        public string m_activatekey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int and an int at tags 1 and 2, then m_AccountName and m_Password at tags 3 and 4. In
    /// GM_AccountCreate those names sit at tags 1 and 2, so the two contracts cannot be read as
    /// each other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AccountCreateReturn")]
    public class GM_AccountCreateReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Result")]
        public int m_Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_AccountID")]
        public int m_AccountID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_AccountName")]
        public string m_AccountName { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_Password")]
        public string m_Password { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single string at tag 1, key 0x0A, with its UTF-8 length first.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AccountExistRequest")]
    public class GM_AccountExistRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_AccountName")]
        public string m_AccountName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1; a zero result gives an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AccountExistRequestReturn")]
    public class GM_AccountExistRequestReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Result")]
        public int m_Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nine fields: ints at tags 1 and 4, strings at the rest. It appears only as a nested,
    /// length-prefixed record inside GM_AccountCreate and GM_AccountRequest.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AccountLog")]
    public class GM_AccountLog : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"platformID")]
        public int platformID { get; set; }
        /// <summary>
        /// A string, while platformID at tag 1 is an int; the two cannot be swapped without
        /// breaking the reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"ditchID")]
        public string ditchID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"version")]
        public string version { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"accountID")]
        public int accountID { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"macAddress")]
        public string macAddress { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"deviceUUID")]
        public string deviceUUID { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"idfa")]
        public string idfa { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"deviceType")]
        public string deviceType { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"networkType")]
        public string networkType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Strings at tags 1 and 2, an int at tag 3 and the nested GM_AccountLog at tag 4 under key
    /// 0x22.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AccountRequest")]
    public class GM_AccountRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_AccountName")]
        public string m_AccountName { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Password")]
        public string m_Password { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"platform")]
        public int platform { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"accountLogInfo")]
        public GM_AccountLog accountLogInfo { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six members; m_RandStr at tag 3 is the only string. Any int left at 0 is not sent, and the
    /// reader sees 0 for it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AccountReturn")]
    public class GM_AccountReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Result")]
        public int m_Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_AccountID")]
        public int m_AccountID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_RandStr")]
        public string m_RandStr { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_lastloginServerID")]
        public int m_lastloginServerID { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_lastloginServerID2")]
        public int m_lastloginServerID2 { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"m_lastloginServerState")]
        public int m_lastloginServerState { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four ints at tags 1 to 4; these are the entries of GM_Activeness_Request.item.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Activeness_Item")]
    public class GM_Activeness_Item : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"index")]
        public int index { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"curCount")]
        public int curCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"needCount")]
        public int needCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"value")]
        public int value { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2, keys 0x08 and 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Activeness_OpenBox")]
    public class GM_Activeness_OpenBox : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"isOk")]
        public int isOk { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"restCount")]
        public int restCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Members start at tag 2. A tag 1 field in incoming data matches none of them and is kept in
    /// the extension store.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Activeness_Request")]
    public class GM_Activeness_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each GM_Activeness_Item is written as its own record under key 0x12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"item")]
        public global::System.Collections.Generic.List<GM_Activeness_Item> item { get; } = new global::System.Collections.Generic.List<GM_Activeness_Item>();
        [global::ProtoBuf.ProtoMember(3, Name = @"openBoxCount")]
        public int openBoxCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1; these are the entries of GM_ActivePrizesReturn.PrizeList.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ActivePrize")]
    public class GM_ActivePrize : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"prizeId")]
        public int prizeId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, then the prize list at tag 3, whose entries each have key 0x1A.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ActivePrizesReturn")]
    public class GM_ActivePrizesReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"signFlag")]
        public int signFlag { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"getNum")]
        public int getNum { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"PrizeList")]
        public global::System.Collections.Generic.List<GM_ActivePrize> PrizeList { get; } = new global::System.Collections.Generic.List<GM_ActivePrize>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Thirteen members mixing ints, strings and a repeated GM_TimeLimit at tag 12; these are the
    /// entries of GM_ActivityDataList.data. Every tag stays below 16, so each key takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ActivityData")]
    public class GM_ActivityData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"activityid")]
        public int activityid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"isactivity")]
        public int isactivity { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"activity_type")]
        public int activity_type { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"rules")]
        public string rules { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"describe")]
        public string describe { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"times")]
        public int times { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"jointimes")]
        public int jointimes { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"strtime")]
        public string strtime { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"isEver")]
        public int isEver { get; set; }
        /// <summary>
        /// Get-only list; entries decode into it in the order they arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name = @"timelist")]
        public global::System.Collections.Generic.List<GM_TimeLimit> timelist { get; } = new global::System.Collections.Generic.List<GM_TimeLimit>();
        [global::ProtoBuf.ProtoMember(13, Name = @"buttontype")]
        public int buttontype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// count at tag 1 is a separate field. Nothing in this class ties it to data.Count, so the
    /// sender sets the two on its own.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ActivityDataList")]
    public class GM_ActivityDataList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"data")]
        public global::System.Collections.Generic.List<GM_ActivityData> data { get; } = new global::System.Collections.Generic.List<GM_ActivityData>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AcutionQueryKindsResult")]
    public class GM_AcutionQueryKindsResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"pagesize")]
        public int pagesize { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"pagecount")]
        public int pagecount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, page at tag 1 and order at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AcutionQueryPage")]
    public class GM_AcutionQueryPage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"page")]
        public int page { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"order")]
        public int order { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// page, result, then GM_AuctionItem records at tag 3. The contract name matters only for
    /// schema generation, since the wire carries tag numbers, not names.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AcutionQueryPageResult")]
    public class GM_AcutionQueryPageResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"page")]
        public int page { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"items")]
        public global::System.Collections.Generic.List<GM_AuctionItem> items { get; } = new global::System.Collections.Generic.List<GM_AuctionItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A string at tag 1, then five ints at tags 2 to 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ADDCDKEY")]
    public class GM_ADDCDKEY : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"cdkey")]
        public string cdkey { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"timestart")]
        public int timestart { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"timeend")]
        public int timeend { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"objectid")]
        public int objectid { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"areaid")]
        public int areaid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ints at tags 1, 2, 3 and 5 and a string at tag 4, key 0x22.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ADDFriendPack")]
    public class GM_ADDFriendPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"add_f_playerid")]
        public int add_f_playerid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"add_f_friendid")]
        public int add_f_friendid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"add_f_flag")]
        public int add_f_flag { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"add_f_name")]
        public string add_f_name { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"add_f_level")]
        public int add_f_level { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AddFriendRequest")]
    public class GM_AddFriendRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"friendid")]
        public int friendid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"way")]
        public int way { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long at tag 1, a repeated int at tag 2 and a bool at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AdditionAfresh")]
    public class GM_AdditionAfresh : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        /// <summary>
        /// Written unpacked, since IsPacked is not set. Slots 1, 2 and 3 become 10 01 10 02 10 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"slots")]
        public global::System.Collections.Generic.List<int> slots { get; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// A varint 0 or 1; false is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"vip")]
        public bool vip { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int, a long, a nested GM_ExAdditionInfo at tag 3 under key 0x1A, and an int at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AdditionAfreshReturn")]
    public class GM_AdditionAfreshReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        /// <summary>
        /// A long varint: positive values up to 2^63 - 1 fit, and a negative one takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"addition")]
        public GM_ExAdditionInfo addition { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"grade")]
        public int grade { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints at tags 1 to 3 and a bool at tag 4, key 0x20.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AdditionSlot")]
    public class GM_AdditionSlot : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"slotproperty")]
        public int slotproperty { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"slotlevel")]
        public int slotlevel { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"propertyvalue")]
        public int propertyvalue { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"isfull")]
        public bool isfull { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// count at tag 1 and an unpacked repeated int at tag 2. As elsewhere, count and playerid.Count
    /// are independent fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AddPlayerList")]
    public class GM_AddPlayerList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"playerid")]
        public global::System.Collections.Generic.List<int> playerid { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// count at tag 1 and GM_BlessData records at tag 2, each under key 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllBlessInfo")]
    public class GM_AllBlessInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"blesses")]
        public global::System.Collections.Generic.List<GM_BlessData> blesses { get; } = new global::System.Collections.Generic.List<GM_BlessData>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// count at tag 1 and GM_EquipUpgradeItem records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllEquipUpgrade")]
    public class GM_AllEquipUpgrade : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"item")]
        public global::System.Collections.Generic.List<GM_EquipUpgradeItem> item { get; } = new global::System.Collections.Generic.List<GM_EquipUpgradeItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int roleId at tag 1 and GM_GangRole records at tag 2, the same layout as GM_AllGangRole,
    /// so bytes of one decode as the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllGangApply")]
    public class GM_AllGangApply : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roles")]
        public global::System.Collections.Generic.List<GM_GangRole> roles { get; } = new global::System.Collections.Generic.List<GM_GangRole>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long at tag 1 and GM_GangBadge records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllGangBadge")]
    public class GM_AllGangBadge : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"badges")]
        public global::System.Collections.Generic.List<GM_GangBadge> badges { get; } = new global::System.Collections.Generic.List<GM_GangBadge>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int roleId at tag 1 and GM_GangInfo records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllGangInfo")]
    public class GM_AllGangInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gang")]
        public global::System.Collections.Generic.List<GM_GangInfo> gang { get; } = new global::System.Collections.Generic.List<GM_GangInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// count at tag 1 and GM_GangInvite records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllGangInvite")]
    public class GM_AllGangInvite : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"invites")]
        public global::System.Collections.Generic.List<GM_GangInvite> invites { get; } = new global::System.Collections.Generic.List<GM_GangInvite>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long at tag 1 and GM_GangLog records at tag 2, the same shape as GM_AllGangBadge with a
    /// different record type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllGangLog")]
    public class GM_AllGangLog : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"logs")]
        public global::System.Collections.Generic.List<GM_GangLog> logs { get; } = new global::System.Collections.Generic.List<GM_GangLog>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as GM_AllGangApply: roleId at tag 1, GM_GangRole records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllGangRole")]
    public class GM_AllGangRole : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roles")]
        public global::System.Collections.Generic.List<GM_GangRole> roles { get; } = new global::System.Collections.Generic.List<GM_GangRole>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// count at tag 1 and GM_InviteData records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllInviteData")]
    public class GM_AllInviteData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"invites")]
        public global::System.Collections.Generic.List<GM_InviteData> invites { get; } = new global::System.Collections.Generic.List<GM_InviteData>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only a list. With no entries the message serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AllPresent")]
    public class GM_AllPresent : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"ranks")]
        public global::System.Collections.Generic.List<GM_GangPresentRank> ranks { get; } = new global::System.Collections.Generic.List<GM_GangPresentRank>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1, the same layout as GM_AngelVip.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AngelBless")]
    public class GM_AngelBless : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints at tags 1 to 3. The first two match GM_AngelVipReturn's layout.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AngelBlessReturn")]
    public class GM_AngelBlessReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"angel")]
        public int angel { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"blesstype")]
        public int blesstype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints and an unpacked repeated int at tag 4, whose elements each carry key 0x20.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AngelData")]
    public class GM_AngelData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"blessangel")]
        public int blessangel { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"blessdebris")]
        public int blessdebris { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"freebless")]
        public int freebless { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"blesslist")]
        public global::System.Collections.Generic.List<int> blesslist { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1, identical in layout to GM_AngelBless.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AngelVip")]
    public class GM_AngelVip : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2; GM_AngelBlessReturn has these plus a third.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AngelVipReturn")]
    public class GM_AngelVipReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"angel")]
        public int angel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int at tag 1, a long at tag 2 and an int at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionBuy")]
    public class GM_AuctionBuy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"saler")]
        public int saler { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"count")]
        public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long, two ints and a bool at tag 4; a false inpackage is not written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionBuyResult")]
    public class GM_AuctionBuyResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"inpackage")]
        public bool inpackage { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionExit")]
    public class GM_AuctionExit : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eleven members, a long at tag 1, then ints and one string at tag 4. These are the entries of
    /// GM_AcutionQueryPageResult.items.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionItem")]
    public class GM_AuctionItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"rolename")]
        public string rolename { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"kind")]
        public int kind { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"profession")]
        public int profession { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"usedlevel")]
        public int usedlevel { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"cost")]
        public int cost { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"indate")]
        public int indate { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"seal")]
        public int seal { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eleven members like GM_AuctionItem, but without the seller fields, so tags shift: kind is
    /// tag 3 here and tag 5 there. The two record types cannot be read as each other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionMineItem")]
    public class GM_AuctionMineItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"kind")]
        public int kind { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"profession")]
        public int profession { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"usedlevel")]
        public int usedlevel { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"cost")]
        public int cost { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"remain")]
        public int remain { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"indate")]
        public int indate { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"seal")]
        public int seal { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"duetime")]
        public int duetime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unpacked repeated ints at tags 1, 7 and 8, a string at tag 2 and four ints at tags 3 to 6.
    /// Each list element repeats its own key.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionQueryKinds")]
    public class GM_AuctionQueryKinds : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"kinds")]
        public global::System.Collections.Generic.List<int> kinds { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"key")]
        public string key { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"mincost")]
        public int mincost { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"maxcost")]
        public int maxcost { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"minlevel")]
        public int minlevel { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"maxlevel")]
        public int maxlevel { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"profession")]
        public global::System.Collections.Generic.List<int> profession { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name = @"color")]
        public global::System.Collections.Generic.List<int> color { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionQueryMine")]
    public class GM_AuctionQueryMine : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int at tag 1 and GM_AuctionMineItem records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionQueryMineResult")]
    public class GM_AuctionQueryMineResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"items")]
        public global::System.Collections.Generic.List<GM_AuctionMineItem> items { get; } = new global::System.Collections.Generic.List<GM_AuctionMineItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionSort")]
    public class GM_AuctionSort : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"sort")]
        public int sort { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2, the same layout as GM_AuctionStatisticsResult.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionSortResult")]
    public class GM_AuctionSortResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"sort")]
        public int sort { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionStatistics")]
    public class GM_AuctionStatistics : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_AuctionStatisticsResult")]
    public class GM_AuctionStatisticsResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two uints at tags 1 and 2 and an int at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BattleFBServerInfo")]
    public class GM_BattleFBServerInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"FBID")]
        public uint FBID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"FBServerID")]
        public uint FBServerID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 1, 2, 3 and 5; tag 4 has no member. A tag 4 field from the sender goes to the extension
    /// store and is written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BattlePVE_Request")]
    public class GM_BattlePVE_Request : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"PVESceneID")]
        public int PVESceneID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"hardlevel")]
        public int hardlevel { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleid")]
        public uint roleid { get; set; }
        /// <summary>
        /// Tag 5 varint, key 0x28.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"chapterid")]
        public int chapterid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessCancel")]
    public class GM_BlessCancel : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"pos")]
        public int pos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessCancelReturn")]
    public class GM_BlessCancelReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long at tag 1 and five ints at tags 2 to 6. It is used for GM_AllBlessInfo.blesses and as
    /// dstblessdata in both eat replies.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessData")]
    public class GM_BlessData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"blesstype")]
        public int blesstype { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"exp")]
        public int exp { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"islock")]
        public int islock { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"totalexp")]
        public int totalexp { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two longs at tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessEat")]
    public class GM_BlessEat : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"eatgmid")]
        public long eatgmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"foodgmid")]
        public long foodgmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int, an unpacked repeated int at tag 2 and a nested GM_BlessData at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessEatAllReturn")]
    public class GM_BlessEatAllReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"foodgrid")]
        public global::System.Collections.Generic.List<int> foodgrid { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"dstblessdata")]
        public GM_BlessData dstblessdata { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Keeps GM_BlessData at tag 3 like GM_BlessEatAllReturn but has no tag 2. The shared fields
    /// decode the same from either message, and a tag 2 field lands in the extension store.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessEatReturn")]
    public class GM_BlessEatReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"dstblessdata")]
        public GM_BlessData dstblessdata { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessPackageUnlock")]
    public class GM_BlessPackageUnlock : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gridnum")]
        public int gridnum { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long at tag 1 and an int at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessUse")]
    public class GM_BlessUse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"pos")]
        public int pos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BlessUseReturn")]
    public class GM_BlessUseReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eleven members at tags 1 to 6 and 8 to 12, with no tag 7. Mixes ints, uints, floats and a
    /// long.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Buff")]
    public class GM_Buff : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"buffId")]
        public int buffId { get; set; }
        /// <summary>
        /// A float at tag 2 is fixed32, key 0x15, always four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"existTime")]
        public float existTime { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"repeat_times")]
        public int repeat_times { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"roleType")]
        public uint roleType { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"skillid")]
        public uint skillid { get; set; }
        /// <summary>
        /// Key (8 &lt;&lt; 3) | 5 = 0x45, then four little-endian bytes, so 1.0f is written as 45
        /// 00 00 80 3F.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"posX")]
        public float posX { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"posZ")]
        public float posZ { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"vecX")]
        public float vecX { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"vecZ")]
        public float vecZ { get; set; }
        /// <summary>
        /// Tag 12 long varint, key 0x60.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name = @"time")]
        public long time { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A uint at tag 1 and GM_SingleBuy records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Buy")]
    public class GM_Buy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_roleID")]
        public uint m_roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_buy")]
        public global::System.Collections.Generic.List<GM_SingleBuy> m_buy { get; } = new global::System.Collections.Generic.List<GM_SingleBuy>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only a list of GM_SingleResult records at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BuyResult")]
    public class GM_BuyResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public global::System.Collections.Generic.List<GM_SingleResult> result { get; } = new global::System.Collections.Generic.List<GM_SingleResult>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_BuyTopFightTimeRet")]
    public class GM_BuyTopFightTimeRet : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int and GM_CDKEYRewardInfo records at tag 2. Each of those holds GM_CEKEYRewardObj
    /// records, so rewards nest two levels, each length-prefixed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_CDKeyResult")]
    public class GM_CDKeyResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"reward")]
        public global::System.Collections.Generic.List<GM_CDKEYRewardInfo> reward { get; } = new global::System.Collections.Generic.List<GM_CDKEYRewardInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints at tags 1 to 3 and GM_CEKEYRewardObj records at tag 4, key 0x22.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_CDKEYRewardInfo")]
    public class GM_CDKEYRewardInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gold")]
        public int gold { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"money")]
        public int money { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"exp")]
        public int exp { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"objs")]
        public global::System.Collections.Generic.List<GM_CEKEYRewardObj> objs { get; } = new global::System.Collections.Generic.List<GM_CEKEYRewardObj>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2; these are the entries of GM_CDKEYRewardInfo.objs.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_CEKEYRewardObj")]
    public class GM_CEKEYRewardObj : global::ProtoBuf.IExtensible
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
    /// Eighteen members: ints, unpacked repeated ints at tags 2 and 3, four GM_RewardInfo lists at
    /// tags 4 to 7, and eight strings at tags 11 to 18.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ChargeInfo")]
    public class GM_ChargeInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"firstchargedata")]
        public int firstchargedata { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"oncechargedata")]
        public global::System.Collections.Generic.List<int> oncechargedata { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"totalchargedata")]
        public global::System.Collections.Generic.List<int> totalchargedata { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"firstcharge")]
        public global::System.Collections.Generic.List<GM_RewardInfo> firstcharge { get; } = new global::System.Collections.Generic.List<GM_RewardInfo>();
        [global::ProtoBuf.ProtoMember(5, Name = @"oncecharge")]
        public global::System.Collections.Generic.List<GM_RewardInfo> oncecharge { get; } = new global::System.Collections.Generic.List<GM_RewardInfo>();
        [global::ProtoBuf.ProtoMember(6, Name = @"totalcharge")]
        public global::System.Collections.Generic.List<GM_RewardInfo> totalcharge { get; } = new global::System.Collections.Generic.List<GM_RewardInfo>();
        [global::ProtoBuf.ProtoMember(7, Name = @"dailycharge")]
        public global::System.Collections.Generic.List<GM_RewardInfo> dailycharge { get; } = new global::System.Collections.Generic.List<GM_RewardInfo>();
        [global::ProtoBuf.ProtoMember(8, Name = @"dailychargedata")]
        public int dailychargedata { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"dailychargecount")]
        public int dailychargecount { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"totalchargecount")]
        public int totalchargecount { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"firsttxt1")]
        public string firsttxt1 { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name = @"firsttxt2")]
        public string firsttxt2 { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name = @"dailytxt1")]
        public string dailytxt1 { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name = @"dailytxt2")]
        public string dailytxt2 { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name = @"oncetxt1")]
        public string oncetxt1 { get; set; }
        /// <summary>
        /// Tags from 16 up need a two-byte key. Here it is (16 &lt;&lt; 3) | 2 = 130, written as 82
        /// 01; tags 17 and 18 give 8A 01 and 92 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name = @"oncetxt2")]
        public string oncetxt2 { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name = @"totaltxt1")]
        public string totaltxt1 { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name = @"totaltxt2")]
        public string totaltxt2 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints at tags 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ClimbResult")]
    public class GM_ClimbResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"curfloor")]
        public int curfloor { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"nowpiece")]
        public int nowpiece { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_CommonChangeReturn")]
    public class GM_CommonChangeReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"change_type")]
        public int change_type { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"val")]
        public int val { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The four Common...ChangeNotify messages share an int at tag 1 but differ at tag 2. The float
    /// uses fixed32 (key 0x15), int and long use varint (0x10) and string uses length-delimited
    /// (0x12), so each must be read with its own class.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_CommonfloatChangeNotify")]
    public class GM_CommonfloatChangeNotify : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"property")]
        public int property { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"value")]
        public float value { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// int value at tag 2 as a varint; a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Commonint32ChangeNotify")]
    public class GM_Commonint32ChangeNotify : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"property")]
        public int property { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"value")]
        public int value { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// long value at tag 2. The key is the same as the int variant's, so values within int range
    /// produce the same bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_CommonLONG64ChangeNotify")]
    public class GM_CommonLONG64ChangeNotify : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"property")]
        public int property { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"value")]
        public long value { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// string value at tag 2, UTF-8 with its length first; null is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_CommonxstringChangeNotify")]
    public class GM_CommonxstringChangeNotify : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"property")]
        public int property { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"value")]
        public string value { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2; these are the entries of GM_ConsumList.consumHotKey.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Consum")]
    public class GM_Consum : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"consumid")]
        public int consumid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"pos")]
        public int pos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints and GM_Consum records at tag 3. count and consumHotKey.Count are independent
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ConsumList")]
    public class GM_ConsumList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"consumHotKey")]
        public global::System.Collections.Generic.List<GM_Consum> consumHotKey { get; } = new global::System.Collections.Generic.List<GM_Consum>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int at tag 1 and a string at tag 2, key 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_CreateGang")]
    public class GM_CreateGang : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// count at tag 1 and GM_DBAdditionItem records at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBAdditionInfo")]
    public class GM_DBAdditionInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"addition")]
        public global::System.Collections.Generic.List<GM_DBAdditionItem> addition { get; } = new global::System.Collections.Generic.List<GM_DBAdditionItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A long, two ints, then three flat property/level/value triples at tags 4 to 6, 7 to 9 and 10
    /// to 12. Each triple is written as plain ints, not as a nested message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBAdditionItem")]
    public class GM_DBAdditionItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"property1")]
        public int property1 { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"level1")]
        public int level1 { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"value1")]
        public int value1 { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"property2")]
        public int property2 { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"level2")]
        public int level2 { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"value2")]
        public int value2 { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"property3")]
        public int property3 { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"level3")]
        public int level3 { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name = @"value3")]
        public int value3 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleId, count and GM_DBGangSkill records at tag 3, key 0x1A.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBAllGangSkill")]
    public class GM_DBAllGangSkill : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"skills")]
        public global::System.Collections.Generic.List<GM_DBGangSkill> skills { get; } = new global::System.Collections.Generic.List<GM_DBGangSkill>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints at tags 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBGangActive")]
    public class GM_DBGangActive : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"luckNum")]
        public int luckNum { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"luckTime")]
        public int luckTime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints at tags 1 and 2, keys 0x08 and 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBGangExit")]
    public class GM_DBGangExit : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"exitTime")]
        public int exitTime { get; set; }
        /// <summary>
        /// Like every contract here, unknown fields go into this store, so a peer's newer tags
        /// survive a read and a resend.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
