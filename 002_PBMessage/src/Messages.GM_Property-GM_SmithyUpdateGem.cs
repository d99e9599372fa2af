// Message classes by name from GM_Property to GM_SmithyUpdateGem (one of five such files).
// Members, field numbers and types are those of the serializer's Read*/Write* methods for each class.
namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_Property")]
    public class GM_Property : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are int, so a negative value goes on the wire as a ten-byte varint under
        /// protobuf's int32 rules. Under protobuf-net's default settings a 0 is not written at all,
        /// so a reader sees 0 whether the sender set it to 0 or left it out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"property")]
        public int property { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"value")]
        public int value { get; set; }
        /// <summary>
        /// Holds fields whose numbers this class does not map. protobuf-net fills it while reading
        /// and writes it back while serializing, so unknown fields from a peer survive a
        /// read-then-write pass instead of being dropped. It stays null until the library asks for
        /// it to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that passes the backing field by ref to
        /// Extensible.GetExtensionObject. The library allocates the store only when createIfMissing
        /// is true and otherwise may return null. Every class below repeats this same
        /// field-and-method pair, so the notes here apply to all of them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mixes three uint scalars and an int-free layout with three repeated fields: fbTypeID,
    /// filename and a list of GM_RoleInfoTran sub-messages, each of which carries raw byte blobs.
    /// Field numbers run 1 to 7 with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PVEDataTran")]
    public class GM_PVEDataTran : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// playerCount is sent apart from roleInfoTran.Count, and nothing in this class ties the
        /// two together. Code that builds this message has to keep them consistent itself, and
        /// readers should iterate the list by its own Count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"playerCount")]
        public uint playerCount { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"fbID")]
        public uint fbID { get; set; }
        /// <summary>
        /// Get-only and created with the object, so the list is never null. protobuf-net fills it
        /// by calling Add, and reading into an instance that already has items appends to them
        /// rather than replacing them. The member is not marked IsPacked, so each uint goes out
        /// with its own tag; three ids cost three tag bytes plus their varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"fbTypeID")]
        public global::System.Collections.Generic.List<uint> fbTypeID { get; } = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Each string is a separate length-delimited entry for field 4, written in list order. An
        /// empty list writes nothing, so a reader cannot tell an empty list from one that was never
        /// sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"filename")]
        public global::System.Collections.Generic.List<string> filename { get; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(5, Name = @"fbLevel")]
        public uint fbLevel { get; set; }
        /// <summary>
        /// Each element is a nested length-delimited block with tag byte 0x32. With three roles
        /// that tag appears three times, in list order, and reading rebuilds the list in that same
        /// order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"roleInfoTran")]
        public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran { get; } = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
        /// <summary>
        /// battletype sits after the repeated fields in number order. protobuf-net writes fields by
        /// number, not by declaration order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"battletype")]
        public uint battletype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares fbID and the roleInfoTran list with GM_PVEDataTran, but at different numbers. Here
    /// fbID is 1 and roleInfoTran is 3; there they are 2 and 6. The two types therefore cannot read
    /// each other's bytes, even though their C# members look alike.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_PVPDataTran")]
    public class GM_PVPDataTran : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"fbID")]
        public uint fbID { get; set; }
        /// <summary>
        /// camps is int while the other scalars in these two transfer types are uint. A negative
        /// value is representable here and costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"camps")]
        public int camps { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleInfoTran")]
        public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran { get; } = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three scalar fields numbered 1 to 3: ownerid as int, gmid as a 64-bit long and type as int.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_QueryExDressable")]
    public class GM_QueryExDressable : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"ownerid")]
        public int ownerid { get; set; }
        /// <summary>
        /// long keeps the full 64-bit range. Copying gmid into any of the int fields used in this
        /// file would lose the upper bits; for example, 2^31 would wrap to a negative number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"type")]
        public int type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single-field message. When targetid is 0 the serialized body is zero bytes long under
    /// protobuf-net's default omission of zero values, and it reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_QueryOtherPlayer")]
    public class GM_QueryOtherPlayer : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"targetid")]
        public int targetid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single int result. As with every one-field type here, a result of 0 produces an
    /// empty payload.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_QunPiRelive")]
    public class GM_QunPiRelive : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six fields with an m_ prefix. The same type is used both as GM_RankListReturn.m_SelfInfo and
    /// as each entry of GM_RankListReturn.m_RankInfo, so a change to its numbering affects both
    /// places at once.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RankInfo")]
    public class GM_RankInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_roleID")]
        public int m_roleID { get; set; }
        /// <summary>
        /// A null string is not written. On reading, m_roleName then stays null, so consumers must
        /// treat null and absent alike.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"m_roleName")]
        public string m_roleName { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Profession")]
        public int m_Profession { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_level")]
        public int m_level { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_value")]
        public int m_value { get; set; }
        /// <summary>
        /// m_place is an ordinary int. Nothing here checks it against the entry's position in a
        /// list or keeps it unique.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"m_place")]
        public int m_place { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines one optional GM_RankInfo at field 2 with a repeated list of the same type at field
    /// 3. m_RankType shares its name and int type with GM_RequestRank, but there it is number 2,
    /// here number 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RankListReturn")]
    public class GM_RankListReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_RankType")]
        public int m_RankType { get; set; }
        /// <summary>
        /// A settable sub-message reference, unlike the get-only lists. It stays null when field 2
        /// is absent, so check it before reading its members. If field 2 appears more than once,
        /// protobuf merges the copies into one object, with later scalars winning.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"m_SelfInfo")]
        public GM_RankInfo m_SelfInfo { get; set; }
        /// <summary>
        /// Wire order is list order. Nothing in this class sorts by m_place, so the reader receives
        /// entries in whatever order the sender added them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"m_RankInfo")]
        public global::System.Collections.Generic.List<GM_RankInfo> m_RankInfo { get; } = new global::System.Collections.Generic.List<GM_RankInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries uint roleID at field 1 and a string name at field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RefuseJoinReturn")]
    public class GM_RefuseJoinReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// uint here, while several messages in this file carry role ids as int, such as
        /// GM_RoleDelete_Request.roleID. Copying between them needs an explicit cast, and a value
        /// above int.MaxValue would become negative after an unchecked cast.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same roleID at the same number 1 as GM_RefuseJoinReturn but no name. Bytes of a
    /// GM_RefuseJoinReturn read as this type keep roleID, and field 2 ends up in the extension
    /// object.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RefuseJoinTeam")]
    public class GM_RefuseJoinTeam : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries int roleId, long gangGmid and int flag. The contract name repeats the lower-case
    /// spelling of the class name, and that contract name is what protobuf-net's schema output
    /// uses.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_refuseRequest")]
    public class GM_refuseRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gangGmid")]
        public long gangGmid { get; set; }
        /// <summary>
        /// The meaning of flag values is not defined in this class. A flag of 0 cannot be told
        /// apart from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"flag")]
        public int flag { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two 64-bit ids, tickid at 1 and equipid at 2. GM_ReinforceTicketReturn carries both again at
    /// numbers 2 and 3, after an int result at 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReinforceTicket")]
    public class GM_ReinforceTicket : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Worked encoding: a tickid of 300 is written as tag byte 0x08 followed by varint bytes
        /// 0xAC 0x02, three bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"tickid")]
        public long tickid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"equipid")]
        public long equipid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Five fields: an int result first, the two ids of GM_ReinforceTicket moved to 2 and 3, then
    /// star and reinforce as ints. Because the numbers shift, a GM_ReinforceTicket payload cannot
    /// be read as this type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReinforceTicketReturn")]
    public class GM_ReinforceTicketReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"tickid")]
        public long tickid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"equipid")]
        public long equipid { get; set; }
        /// <summary>
        /// star and reinforce are plain ints with no range check here. Any bounds are enforced only
        /// where the message is consumed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"star")]
        public int star { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"reinforce")]
        public int reinforce { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries two id-and-info pairs in alternating order: the long targmid at 2 precedes the
    /// GM_ExReinforceInfo target at 3, and srcgmid at 4 precedes source at 5, all after an int
    /// result at 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReinforceTranfserReturn")]
    public class GM_ReinforceTranfserReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"targmid")]
        public long targmid { get; set; }
        /// <summary>
        /// Null unless field 3 arrived. targmid is carried separately, so a reader may see an id
        /// with no info object, and must check for null before using target.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"target")]
        public GM_ExReinforceInfo target { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"srcgmid")]
        public long srcgmid { get; set; }
        /// <summary>
        /// Same rule as target: source is null when field 5 is absent, and srcgmid may still be set
        /// without it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"source")]
        public GM_ExReinforceInfo source { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single long field targmid at number 1. A value of 0 serializes to an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReinforceTransfer")]
    public class GM_ReinforceTransfer : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"targmid")]
        public long targmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int result at field 1. The class puts no meaning on particular values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReliveReturn")]
    public class GM_ReliveReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Numbering starts at 2 and no member maps field 1. A field 1 arriving from a peer is kept in
    /// the extension object and written back out if this instance is serialized again.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Request3v3Rank")]
    public class GM_Request3v3Rank : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both window fields are int, so nothing stops negative values on the wire. Any range
        /// check has to happen where the message is read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"rankliststart")]
        public int rankliststart { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"ranklistcount")]
        public int ranklistcount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single uint whichone at field 1. Because it is unsigned, a negative choice cannot be
    /// expressed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestFlopCard")]
    public class GM_RequestFlopCard : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"whichone")]
        public uint whichone { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single uint fbID. It has the same name and type as the fbID in the two transfer messages
    /// above, but each message numbers it on its own.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestFullInfo")]
    public class GM_RequestFullInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"fbID")]
        public uint fbID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three int fields: type, whichone and objectid. whichone is int here but uint in
    /// GM_RequestFlopCard, so values shared between them need a cast.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestGetReward")]
    public class GM_RequestGetReward : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"whichone")]
        public int whichone { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"objectid")]
        public int objectid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four uint fields with an m_ prefix. GM_ReturnList also puts a uint m_kindID at field 1,
    /// while GM_SingleBuy and GM_Shop use an int kindid.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestList")]
    public class GM_RequestList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_roleid")]
        public uint m_roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_kindID")]
        public uint m_kindID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_start")]
        public uint m_start { get; set; }
        /// <summary>
        /// m_start and m_listcount are unsigned, so negative values cannot be sent. A count of 0 is
        /// omitted from the stream and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"m_listcount")]
        public uint m_listcount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int type at field 1. GM_ReturnLover_Buy carries a type too, but at number 2 after its
    /// result.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestLover_Buy")]
    public class GM_RequestLover_Buy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries two ints, m_RoleID and m_RankType. m_RankType reappears at number 1 in
    /// GM_RankListReturn.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestRank")]
    public class GM_RequestRank : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_RoleID")]
        public int m_RoleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_RankType")]
        public int m_RankType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single long GMID at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestReinforceInfo")]
    public class GM_RequestReinforceInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Adds an int Level at field 2 to the GMID of GM_RequestReinforceInfo, which keeps the same
    /// number 1. A request payload therefore parses as this type with Level 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestReinforceInfoReturn")]
    public class GM_RequestReinforceInfoReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"Level")]
        public int Level { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int RoleID at field 1. A 0 id serializes to an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestSmithy")]
    public class GM_RequestSmithy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"RoleID")]
        public int RoleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only member is a list of GM_SmithyInformation at field 1. An empty list produces a
    /// zero-byte message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestSmithyReturn")]
    public class GM_RequestSmithyReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"smithyinfo")]
        public global::System.Collections.Generic.List<GM_SmithyInformation> smithyinfo { get; } = new global::System.Collections.Generic.List<GM_SmithyInformation>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a uint type and a bool newhouse, at fields 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestStart3V3")]
    public class GM_RequestStart3V3 : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public uint type { get; set; }
        /// <summary>
        /// A bool is a varint 0 or 1. false is the default and is not written, so only true reaches
        /// the wire, as two bytes: tag 0x10 and value 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"newhouse")]
        public bool newhouse { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a string cdkey, an int areaid and an int roleid at fields 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestUseCDKey")]
    public class GM_RequestUseCDKey : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written as length-prefixed UTF-8, so the byte count can exceed the character count for
        /// non-ASCII text. A null cdkey is omitted entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"cdkey")]
        public string cdkey { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"areaid")]
        public int areaid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleid")]
        public int roleid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a long gmid and an int count at fields 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RestoreObject")]
    public class GM_RestoreObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Places an int result at 1 and shifts gmid and count to 2 and 3. The two restore messages
    /// therefore do not share a layout, even though they share member names.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RestoreObjectResult")]
    public class GM_RestoreObjectResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"count")]
        public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int result at field 1. 0 and absent read the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RetryReturn")]
    public class GM_RetryReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a uint rankcount at 1 and a list of GM_3v3RankSingle at 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Return3V3Info")]
    public class GM_Return3V3Info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nothing in this class ties rankcount to rankinfo.Count. Loop over the list by its own
        /// Count, not by this value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"rankcount")]
        public uint rankcount { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"rankinfo")]
        public global::System.Collections.Generic.List<GM_3v3RankSingle> rankinfo { get; } = new global::System.Collections.Generic.List<GM_3v3RankSingle>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int result followed by a repeated GM_PlayerReady list. Each element is its own
    /// length-delimited entry for field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReturnGangFightJoin")]
    public class GM_ReturnGangFightJoin : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"playerList")]
        public global::System.Collections.Generic.List<GM_PlayerReady> playerList { get; } = new global::System.Collections.Generic.List<GM_PlayerReady>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a uint m_kindID and a list of GM_Shop entries. Each entry is encoded whole,
    /// including its own nested fashion and suititems lists, so one item can add many bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReturnList")]
    public class GM_ReturnList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_kindID")]
        public uint m_kindID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_shop")]
        public global::System.Collections.Generic.List<GM_Shop> m_shop { get; } = new global::System.Collections.Generic.List<GM_Shop>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an int result, an int type and a repeated int list data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReturnLover_Buy")]
    public class GM_ReturnLover_Buy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        /// <summary>
        /// Not packed, so each element costs a tag byte plus its varint. For example, data [1, 2,
        /// 300] is written as 0x18 0x01 0x18 0x02 0x18 0xAC 0x02, seven bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"data")]
        public global::System.Collections.Generic.List<int> data { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven fields with Score as the only signed one. The others are uint counters or positions.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReturnSelfInfo")]
    public class GM_ReturnSelfInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"Place")]
        public uint Place { get; set; }
        /// <summary>
        /// Score is int while every neighbour is uint. A negative score is representable, but it
        /// costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"Score")]
        public int Score { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"kill")]
        public uint kill { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"die")]
        public uint die { get; set; }
        /// <summary>
        /// The per-match and total counters are independent fields. Nothing here checks that
        /// totalkill is at least kill or that totaldie is at least die.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"totalkill")]
        public uint totalkill { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"totaldie")]
        public uint totaldie { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"onlinepeople")]
        public uint onlinepeople { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single result at field 1, declared uint where most result fields in this file are int.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ReturnStart3V3")]
    public class GM_ReturnStart3V3 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Because this is uint, a negative code cannot be represented. Code that compares it with
        /// int results elsewhere needs an explicit cast.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public uint result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eight fields with the objs list at number 4 placed between scalars. protobuf-net still
    /// writes the fields in number order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RewardInfo")]
    public class GM_RewardInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gold")]
        public int gold { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"money")]
        public int money { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"exp")]
        public int exp { get; set; }
        /// <summary>
        /// Each GM_RewardObj is a nested block holding objid and count. An empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"objs")]
        public global::System.Collections.Generic.List<GM_RewardObj> objs { get; } = new global::System.Collections.Generic.List<GM_RewardObj>();
        [global::ProtoBuf.ProtoMember(5, Name = @"chargecount")]
        public int chargecount { get; set; }
        /// <summary>
        /// percentgold and percentmoney are plain ints. Nothing in this class fixes a scale or a
        /// range for them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"percentgold")]
        public int percentgold { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"percentmoney")]
        public int percentmoney { get; set; }
        /// <summary>
        /// giftbag_objid is a single int alongside the objs list. It is not one of the list's
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"giftbag_objid")]
        public int giftbag_objid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two int fields, objid and count. This is the element type of GM_RewardInfo.objs.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RewardObj")]
    public class GM_RewardObj : global::ProtoBuf.IExtensible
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
    /// Carries an int roleid, an int count and a list of GM_RewardTaskPack. count travels apart
    /// from tasks.Count and is not checked against it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RewardTaskAllPack")]
    public class GM_RewardTaskAllPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"tasks")]
        public global::System.Collections.Generic.List<GM_RewardTaskPack> tasks { get; } = new global::System.Collections.Generic.List<GM_RewardTaskPack>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints: objectid, num and getnum. This is the innermost element of the
    /// GM_RewardTaskAllPack, GM_RewardTaskPack, GM_RewardTaskObject chain.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RewardTaskObject")]
    public class GM_RewardTaskObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"objectid")]
        public int objectid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"num")]
        public int num { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"getnum")]
        public int getnum { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Numbering skips 4, jumping from reward at 3 to flag at 5. A field 4 from a peer lands in the
    /// extension object and survives re-serialization.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RewardTaskPack")]
    public class GM_RewardTaskPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"taskid")]
        public int taskid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"star")]
        public int star { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"reward")]
        public int reward { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"flag")]
        public int flag { get; set; }
        /// <summary>
        /// time is an int with no unit set in this class. Its scale is decided entirely by the
        /// sender.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"time")]
        public int time { get; set; }
        /// <summary>
        /// Each element is a nested GM_RewardTaskObject block. Inside a GM_RewardTaskAllPack this
        /// makes three levels of length-delimited nesting.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"objects")]
        public global::System.Collections.Generic.List<GM_RewardTaskObject> objects { get; } = new global::System.Collections.Generic.List<GM_RewardTaskObject>();
        [global::ProtoBuf.ProtoMember(8, Name = @"position")]
        public int position { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two int fields, accountid and roleID. A 0 in either is omitted from the stream.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RoleDelete_Request")]
    public class GM_RoleDelete_Request : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"accountid")]
        public int accountid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roleID")]
        public int roleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int result at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RoleDelete_Return")]
    public class GM_RoleDelete_Return : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Starts with one byte array at 1 and two lists of byte arrays at 2 and 3, then adds seven
    /// scalar or list fields. protobuf-net copies the arrays without parsing them, so their inner
    /// format is set entirely by whatever produced them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RoleInfoTran")]
    public class GM_RoleInfoTran : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written as a length prefix followed by the raw bytes. A null array is not written at
        /// all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"fullinfoData")]
        public byte[] fullinfoData { get; set; }
        /// <summary>
        /// Each blob is its own field-2 entry, and list order is kept on reading.
        /// Position-dependent data survives the round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"skillinfoData")]
        public global::System.Collections.Generic.List<byte[]> skillinfoData { get; } = new global::System.Collections.Generic.List<byte[]>();
        /// <summary>
        /// Same encoding as skillinfoData but at field 3. The two lists are kept apart only by
        /// their numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"buffinfoData")]
        public global::System.Collections.Generic.List<byte[]> buffinfoData { get; } = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(4, Name = @"equipId")]
        public int equipId { get; set; }
        /// <summary>
        /// Repeated int, not packed, so each entry carries its own tag byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"fashionInfo")]
        public global::System.Collections.Generic.List<int> fashionInfo { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name = @"gangName")]
        public string gangName { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"titleId")]
        public int titleId { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"viplv")]
        public int viplv { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"petTypeID")]
        public int petTypeID { get; set; }
        /// <summary>
        /// firstBattle is an int, not a bool, so values other than 0 and 1 pass through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name = @"firstBattle")]
        public int firstBattle { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only member is a repeated GM_LeaveBattle list at field 1. An empty list gives a
    /// zero-byte message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RoleLeave")]
    public class GM_RoleLeave : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"leaveInfo")]
        public global::System.Collections.Generic.List<GM_LeaveBattle> leaveInfo { get; } = new global::System.Collections.Generic.List<GM_LeaveBattle>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, type and scoreval. A negative scoreval is representable and costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ScoreChange")]
    public class GM_ScoreChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"scoreval")]
        public int scoreval { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int roleId followed by a repeated GM_EquipInfo list named durability.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SecondDurabilityReturn")]
    public class GM_SecondDurabilityReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"durability")]
        public global::System.Collections.Generic.List<GM_EquipInfo> durability { get; } = new global::System.Collections.Generic.List<GM_EquipInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three uint scalars and a uint list, ownblueprint. The list is not packed, so every id
    /// carries its own tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SecProInfo")]
    public class GM_SecProInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"secproID")]
        public uint secproID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"secLevel")]
        public uint secLevel { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"secExp")]
        public uint secExp { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"ownblueprint")]
        public global::System.Collections.Generic.List<uint> ownblueprint { get; } = new global::System.Collections.Generic.List<uint>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an int equipId, a long gmid and an int flag. The numbers and wire types match
    /// GM_Singles exactly, so the bytes cannot tell the two apart, and the receiver must know which
    /// type to expect from outside the message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Select")]
    public class GM_Select : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"equipId")]
        public int equipId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"flag")]
        public int flag { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eleven fields mixing ints, a uint vip, three strings and a byte array. Only fields 1 to 11
    /// are mapped, so every tag fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SendAudio")]
    public class GM_SendAudio : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"areaId")]
        public int areaId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"audioInfo")]
        public string audioInfo { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"channel")]
        public int channel { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"receName")]
        public string receName { get; set; }
        /// <summary>
        /// vip is uint, while the other numeric fields here are int. A negative value cannot be
        /// carried.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"vip")]
        public uint vip { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"sendname")]
        public string sendname { get; set; }
        /// <summary>
        /// audioLength and audioSecond are ints stored apart from audioconnect. Nothing here checks
        /// them against audioconnect.Length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"audioLength")]
        public int audioLength { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"audioGmid")]
        public int audioGmid { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"audioSecond")]
        public int audioSecond { get; set; }
        /// <summary>
        /// Copied as a raw length-prefixed block. For example, a 300-byte array costs tag 0x5A plus
        /// the two length bytes 0xAC 0x02 before the data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name = @"audioconnect")]
        public byte[] audioconnect { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an int m_Result, a string userData and a repeated GM_SevenObject list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SevenInfo")]
    public class GM_SevenInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Result")]
        public int m_Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"userData")]
        public string userData { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"objects")]
        public global::System.Collections.Generic.List<GM_SevenObject> objects { get; } = new global::System.Collections.Generic.List<GM_SevenObject>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints: days, objectId and objectNum. This is the element type of GM_SevenInfo.objects.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SevenObject")]
    public class GM_SevenObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"days")]
        public int days { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objectId")]
        public int objectId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"objectNum")]
        public int objectNum { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The largest contract here, with 28 fields. Fields 16 and above need a two-byte tag; for
    /// example, position at 16 is tagged 0x80 0x01, so keeping frequently sent values below 16
    /// saves a byte each.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Shop")]
    public class GM_Shop : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"id")]
        public uint id { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"itemtypeid")]
        public uint itemtypeid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"proffessionid")]
        public int proffessionid { get; set; }
        /// <summary>
        /// prise, hotprise and scoreprise are uint, so prices cannot go negative. A price of 0 is
        /// omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"prise")]
        public uint prise { get; set; }
        /// <summary>
        /// ishot, isusescore and isreduce are bools, so false is never written. A reader sees false
        /// both when it was sent and when it was left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"ishot")]
        public bool ishot { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"isusescore")]
        public bool isusescore { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"hotprise")]
        public uint hotprise { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"mount")]
        public int mount { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"buylimit")]
        public uint buylimit { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"kindid")]
        public int kindid { get; set; }
        /// <summary>
        /// uint here but int in GM_ShopKindInfo.fatherID. Comparing the two needs an explicit cast.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name = @"fatherID")]
        public uint fatherID { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name = @"deadtime")]
        public int deadtime { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name = @"descripte")]
        public string descripte { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name = @"iconurl")]
        public string iconurl { get; set; }
        /// <summary>
        /// Worked tag: position at 16 with value 5 encodes as 0x80 0x01 0x05, three bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name = @"position")]
        public uint position { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name = @"globalmount")]
        public int globalmount { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name = @"isreduce")]
        public bool isreduce { get; set; }
        /// <summary>
        /// Nested GM_FashionPrise entries, each tagged 0x9A 0x01 because 19 is above 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name = @"fashion")]
        public global::System.Collections.Generic.List<GM_FashionPrise> fashion { get; } = new global::System.Collections.Generic.List<GM_FashionPrise>();
        [global::ProtoBuf.ProtoMember(20, Name = @"isdown")]
        public int isdown { get; set; }
        [global::ProtoBuf.ProtoMember(21, Name = @"hotlimit")]
        public int hotlimit { get; set; }
        [global::ProtoBuf.ProtoMember(22, Name = @"cornericon")]
        public string cornericon { get; set; }
        [global::ProtoBuf.ProtoMember(23, Name = @"scoreprise")]
        public uint scoreprise { get; set; }
        /// <summary>
        /// Repeated int at field 24, not packed. Each element pays a two-byte tag plus its varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, Name = @"suititems")]
        public global::System.Collections.Generic.List<int> suititems { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(25, Name = @"type")]
        public int type { get; set; }
        /// <summary>
        /// isbinding is an int, not a bool like the other is-fields of this class, so values beyond
        /// 0 and 1 pass through.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, Name = @"isbinding")]
        public int isbinding { get; set; }
        [global::ProtoBuf.ProtoMember(27, Name = @"lefttime")]
        public int lefttime { get; set; }
        [global::ProtoBuf.ProtoMember(28, Name = @"roundtime")]
        public int roundtime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a uint id, a string name, an int fatherID and a uint count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ShopKindInfo")]
    public class GM_ShopKindInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"id")]
        public uint id { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        /// <summary>
        /// int here, where GM_Shop.fatherID is uint. The two must be converted before comparison.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"fatherID")]
        public int fatherID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"count")]
        public uint count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only member is a repeated GM_ShopKindInfo list at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ShopKindReturn")]
    public class GM_ShopKindReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"shopKindinfo")]
        public global::System.Collections.Generic.List<GM_ShopKindInfo> shopKindinfo { get; } = new global::System.Collections.Generic.List<GM_ShopKindInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a uint scoreval, a uint objectid and a string time. Because time is a string,
    /// protobuf-net does no date parsing, and its format is set by the sender.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ShopScoreRecord")]
    public class GM_ShopScoreRecord : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"scoreval")]
        public uint scoreval { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objectid")]
        public uint objectid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"time")]
        public string time { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Puts the list at 1 and count at 2, the reverse of GM_RewardTaskAllPack and GM_SkillList,
    /// where count comes first. count is not checked against the list's Count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ShopScoreRecords")]
    public class GM_ShopScoreRecords : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"shoprecoreds")]
        public global::System.Collections.Generic.List<GM_ShopScoreRecord> shoprecoreds { get; } = new global::System.Collections.Generic.List<GM_ShopScoreRecord>();
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public uint count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single uint type at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ShopScoreRecordType")]
    public class GM_ShopScoreRecordType : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public uint type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single uint enumID at field 1. An id of 0 gives an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SigleSystemUnlockRequest")]
    public class GM_SigleSystemUnlockRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"enumID")]
        public uint enumID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single bool state at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SigleSystemUnlockReturn")]
    public class GM_SigleSystemUnlockReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// false is not written, so a return with state false serializes to zero bytes, identical
        /// to a default instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"state")]
        public bool state { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int currentDegree at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SignResult")]
    public class GM_SignResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"currentDegree")]
        public int currentDegree { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries five fields: uint exchangeobject, id, mount and day, and an int kindid.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SingleBuy")]
    public class GM_SingleBuy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"exchangeobject")]
        public uint exchangeobject { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"id")]
        public uint id { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"mount")]
        public uint mount { get; set; }
        /// <summary>
        /// kindid is int here, as in GM_Shop, but m_kindID is uint in GM_RequestList and
        /// GM_ReturnList. Passing values between them needs a cast.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"kindid")]
        public int kindid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"day")]
        public uint day { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an int roleId and a repeated GM_Singles list at field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SingleList")]
    public class GM_SingleList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"singles")]
        public global::System.Collections.Generic.List<GM_Singles> singles { get; } = new global::System.Collections.Generic.List<GM_Singles>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven fields ending with a uint roleID at 7. teamtype is uint here, but it is int in
    /// GM_SingleTeam.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SinglePlayer")]
    public class GM_SinglePlayer : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"teamtype")]
        public uint teamtype { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"profession")]
        public uint profession { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"level")]
        public uint level { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"kill")]
        public uint kill { get; set; }
        /// <summary>
        /// ismaster is a bool, so only true is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"ismaster")]
        public bool ismaster { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"roleID")]
        public uint roleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two uint fields, m_result and id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SingleResult")]
    public class GM_SingleResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_result")]
        public uint m_result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"id")]
        public uint id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an int isEmpty and a repeated GM_Durability list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SingleReturn")]
    public class GM_SingleReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// isEmpty is an int rather than a bool, and it is stored apart from durabilitys. The class
        /// does not check that a nonzero value comes with an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"isEmpty")]
        public int isEmpty { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"durabilitys")]
        public global::System.Collections.Generic.List<GM_Durability> durabilitys { get; } = new global::System.Collections.Generic.List<GM_Durability>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an int equipId, a long gmid and an int durability. It shares field numbers and wire
    /// types with GM_Select, and is the element type of GM_SingleList.singles.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Singles")]
    public class GM_Singles : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"equipId")]
        public int equipId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"durability")]
        public int durability { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, teamtype and score. teamtype is int here but uint in GM_SinglePlayer.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SingleTeam")]
    public class GM_SingleTeam : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"teamtype")]
        public int teamtype { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"score")]
        public int score { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four ints: skillid, level, lastfire and addlv. This is the element type of
    /// GM_SkillList.skillinfos.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Skill")]
    public class GM_Skill : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"skillid")]
        public int skillid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"lastfire")]
        public int lastfire { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"addlv")]
        public int addlv { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int result followed by skillid and pos. GM_SkillSetHokey puts skillid at 1, so the two
    /// layouts are not interchangeable.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SkillHotKeyResult")]
    public class GM_SkillHotKeyResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"skillid")]
        public int skillid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"pos")]
        public int pos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four ints. fbID is int here, while the other fbID fields in this file are uint.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SkillLevelChanged")]
    public class GM_SkillLevelChanged : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public int roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"fbID")]
        public int fbID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"skillid")]
        public int skillid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"skilllevel")]
        public int skilllevel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an int roleid, an int count and a repeated GM_Skill list. count is sent apart from
    /// skillinfos.Count and is not checked against it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SkillList")]
    public class GM_SkillList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"skillinfos")]
        public global::System.Collections.Generic.List<GM_Skill> skillinfos { get; } = new global::System.Collections.Generic.List<GM_Skill>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int result at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SkillResetResult")]
    public class GM_SkillResetResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, skillid and keypos. A keypos of 0 is omitted and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SkillSetHokey")]
    public class GM_SkillSetHokey : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"skillid")]
        public int skillid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"keypos")]
        public int keypos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ints, skillid and curlv, at fields 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SkillUpgrade")]
    public class GM_SkillUpgrade : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"skillid")]
        public int skillid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"curlv")]
        public int curlv { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Places result at 1, so skillid moves to 2 and skilllv to 3. The request's skillid at 1 would
    /// land in result if its bytes were read as this type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SkillUpgradeResult")]
    public class GM_SkillUpgradeResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"skillid")]
        public int skillid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"skilllv")]
        public int skilllv { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a long GMID and an int SlotID. The return type repeats both, one number higher.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyAddition")]
    public class GM_SmithyAddition : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"SlotID")]
        public int SlotID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyAdditionReturn")]
    public class GM_SmithyAdditionReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>Result codes the game compares against; 0 is success.</summary>
        public enum EResult { EResult_Ok = 0 }
        /// <summary>
        /// Stored as int rather than as the nested EResult enum. Compare it with
        /// (int)EResult.EResult_Ok, and note that codes other than 0 pass through unchanged, since
        /// the enum names only success.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Result")]
        public int Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"SlotID")]
        public int SlotID { get; set; }
        /// <summary>
        /// Null unless field 4 arrived, so check it before use. If the field repeats, protobuf
        /// merges the copies into one object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"addition")]
        public GM_ExAdditionInfo addition { get; set; }
        /// <summary>
        /// grade appears as an int in four smithy return types, always as their last field, but at
        /// different numbers: 5 here and in GM_SmithyAdditionReturn, 6 in GM_SmithyGemSetReturn,
        /// and 4 in GM_SmithyReInforceReturn and GM_SmithySagecraftReturn.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"grade")]
        public int grade { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single long GMID at field 1. A 0 id gives an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyDelete")]
    public class GM_SmithyDelete : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a long GMID and two ints, PackID and Grid.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyForge")]
    public class GM_SmithyForge : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"PackID")]
        public int PackID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"Grid")]
        public int Grid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Keeps GM_SmithyForge's numbers 1 to 3 and adds Result at 4. A GM_SmithyForge payload parsed
    /// as this type therefore reads Result as 0, which equals EResult_Ok.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyForgeReturn")]
    public class GM_SmithyForgeReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>Result codes the game compares against; 0 is success.</summary>
        public enum EResult { EResult_Ok = 0 }
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"PackID")]
        public int PackID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"Grid")]
        public int Grid { get; set; }
        /// <summary>
        /// Result comes last here, while the other smithy returns put it first. It is an int, so
        /// compare it with (int)EResult.EResult_Ok.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"Result")]
        public int Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a long GMID and an int HoleID.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyGemHole")]
    public class GM_SmithyGemHole : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"HoleID")]
        public int HoleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Places Result first, then GMID and HoleID at 2 and 3, then a GM_ExGemInfo at 4. The
    /// request's bytes would put GMID into Result if read as this type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyGemHoleReturn")]
    public class GM_SmithyGemHoleReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>Result codes the game compares against; 0 is success.</summary>
        public enum EResult { EResult_Ok = 0 }
        [global::ProtoBuf.ProtoMember(1, Name = @"Result")]
        public int Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"HoleID")]
        public int HoleID { get; set; }
        /// <summary>
        /// Null when field 4 is absent, so callers must check it before reading gem data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"geminfo")]
        public GM_ExGemInfo geminfo { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a long GMID and two ints, HoleID and GemTypeID.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyGemSet")]
    public class GM_SmithyGemSet : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"HoleID")]
        public int HoleID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"GemTypeID")]
        public int GemTypeID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six fields: Result, the three request values shifted to 2 to 4, a GM_ExGemInfo at 5 and
    /// grade at 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyGemSetReturn")]
    public class GM_SmithyGemSetReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>Result codes the game compares against; 0 is success.</summary>
        public enum EResult { EResult_Ok = 0 }
        [global::ProtoBuf.ProtoMember(1, Name = @"Result")]
        public int Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"HoleID")]
        public int HoleID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"GemTypeID")]
        public int GemTypeID { get; set; }
        /// <summary>
        /// A separate sub-message from the scalar GemTypeID. Either can be present without the
        /// other, and geminfo is null when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"geminfo")]
        public GM_ExGemInfo geminfo { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"grade")]
        public int grade { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eight fields gather one id's state: two levels, a sagecraftstone int, two GM_Property lists,
    /// an addition list and a gemholes list. It is the element type of
    /// GM_RequestSmithyReturn.smithyinfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyInformation")]
    public class GM_SmithyInformation : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"reinforcelevel")]
        public int reinforcelevel { get; set; }
        /// <summary>
        /// Each GM_Property is its own nested block. Its inner numbers 1 and 2 live inside that
        /// block and do not clash with this class's own fields 1 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"reinforcepropertys")]
        public global::System.Collections.Generic.List<GM_Property> reinforcepropertys { get; } = new global::System.Collections.Generic.List<GM_Property>();
        [global::ProtoBuf.ProtoMember(4, Name = @"sagecraftstone")]
        public int sagecraftstone { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"forgelevel")]
        public int forgelevel { get; set; }
        /// <summary>
        /// Same element type as reinforcepropertys but at field 6. Only the number keeps the two
        /// lists apart on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"forgepropertys")]
        public global::System.Collections.Generic.List<GM_Property> forgepropertys { get; } = new global::System.Collections.Generic.List<GM_Property>();
        /// <summary>
        /// Same element type as GM_SmithyUpdateAddition.addition, but at number 7 here and 2 there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"addition")]
        public global::System.Collections.Generic.List<GM_AdditionSlot> addition { get; } = new global::System.Collections.Generic.List<GM_AdditionSlot>();
        /// <summary>
        /// Same element type as GM_SmithyUpdateGem.gemholes, but at number 8 here and 2 there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"gemholes")]
        public global::System.Collections.Generic.List<GM_GemHole> gemholes { get; } = new global::System.Collections.Generic.List<GM_GemHole>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single long gmid at field 1, spelled in lower case, unlike the GMID members of the other
    /// smithy requests.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyReInforce")]
    public class GM_SmithyReInforce : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an int result, the long gmid, a GM_ExReinforceInfo and an int grade. reinforce is
    /// null when field 3 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyReInforceReturn")]
    public class GM_SmithyReInforceReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"reinforce")]
        public GM_ExReinforceInfo reinforce { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"grade")]
        public int grade { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two longs, GMID at 1 and AssitGMID at 2. A 0 in either is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithySagecraft")]
    public class GM_SmithySagecraft : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"AssitGMID")]
        public long AssitGMID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A lower-case result at 1, GMID at 2, a GM_ExSagecraftInfo at 3 and grade at 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithySagecraftReturn")]
    public class GM_SmithySagecraftReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>Result codes the game compares against; 0 is success.</summary>
        public enum EResult { EResult_Ok = 0 }
        /// <summary>
        /// Stored as int despite the nested EResult enum. Compare with (int)EResult.EResult_Ok.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"GMID")]
        public long GMID { get; set; }
        /// <summary>
        /// Null when field 3 was not sent, so check it before reading its members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"sagecrafe")]
        public GM_ExSagecraftInfo sagecrafe { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"grade")]
        public int grade { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a long GMID and a repeated GM_AdditionSlot list at 2. The list starts empty and only
    /// grows as entries are read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyUpdateAddition")]
    public class GM_SmithyUpdateAddition : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"addition")]
        public global::System.Collections.Generic.List<GM_AdditionSlot> addition { get; } = new global::System.Collections.Generic.List<GM_AdditionSlot>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a long GMID, an int ForgeLevel and a GM_Property list under the member name
    /// reinforcepropertys at field 3. GM_SmithyInformation numbers its two GM_Property lists 3 and
    /// 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyUpdateForge")]
    public class GM_SmithyUpdateForge : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"ForgeLevel")]
        public int ForgeLevel { get; set; }
        /// <summary>
        /// Appends on reading, like every get-only list here. Reusing an instance for a second read
        /// will mix entries from both messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"reinforcepropertys")]
        public global::System.Collections.Generic.List<GM_Property> reinforcepropertys { get; } = new global::System.Collections.Generic.List<GM_Property>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a long GMID and a repeated GM_GemHole list at 2. An empty list leaves only the GMID
    /// on the wire, and nothing at all when GMID is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyUpdateGem")]
    public class GM_SmithyUpdateGem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gemholes")]
        public global::System.Collections.Generic.List<GM_GemHole> gemholes { get; } = new global::System.Collections.Generic.List<GM_GemHole>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
