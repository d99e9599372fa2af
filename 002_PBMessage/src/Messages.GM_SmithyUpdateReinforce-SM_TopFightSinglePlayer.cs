// Message classes by name from GM_SmithyUpdateReinforce to SM_TopFightSinglePlayer (one of five such files).
// Members, field numbers and types are those of the serializer's Read*/Write* methods for each class.
namespace PBMessage
{
    /// <summary>
    /// Declares protobuf-net message contracts. Each class is a plain property bag, and its
    /// ProtoMember numbers set the wire tag of every field. protobuf-net's Serializer reads those
    /// attributes to write set values in ascending field order, and to fill a fresh instance when
    /// reading. Classes nest: GM_SuccessInfoPack holds GM_SuccessInfo items, GM_TopFightRank holds
    /// GM_TopFightRankSingle rows, SM_TopFightResult holds SM_TopFightSinglePlayer entries and
    /// GMRoleCreate embeds GMLogServerInfo, so one Serialize call writes the whole tree as
    /// length-prefixed sub-messages. No class holds logic or shared state. Sender and receiver
    /// agree only on each member's field number and wire type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyUpdateReinforce")]
    public class GM_SmithyUpdateReinforce : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Level is a signed int written as a varint after tag byte 0x08. protobuf-net treats 0 as
        /// the default and leaves it off the wire, so a reader cannot tell a sent 0 from an absent
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Level")]
        public int Level { get; set; }
        /// <summary>
        /// The list has no setter and is created with the object, so it is never null. protobuf-net
        /// fills it by calling Add for each field-2 entry it reads, and each entry is a
        /// length-prefixed GM_Property sub-message behind tag byte 0x12. An empty list writes
        /// nothing. Merging a second payload into the same instance appends to the list rather than
        /// replacing it, so clear it before reusing an object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"reinforcepropertys")]
        public global::System.Collections.Generic.List<GM_Property> reinforcepropertys { get; } = new global::System.Collections.Generic.List<GM_Property>();
        /// <summary>
        /// Holds the raw bytes of any field number this class does not declare. It stays null until
        /// the serializer meets such a field or the extension hook is called with createIfMissing
        /// set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This explicit IExtensible implementation passes the field by reference to
        /// Extensible.GetExtensionObject, which creates the store on demand and keeps it in
        /// extensionObject. Because the implementation is explicit, callers reach it only through
        /// an IExtensible cast. Unknown fields captured here are written out again on the next
        /// Serialize, so code that decodes and re-encodes a message keeps fields from a peer with a
        /// larger schema. Every class below repeats this same pair of members.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries two scalars, a 64-bit GMID and an int StoneTypeID, both as varints. For example, a
    /// GMID of 300 costs three bytes in total: tag 0x08, then 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyUpdateSagecraft")]
    public class GM_SmithyUpdateSagecraft : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A long varint grows with magnitude up to ten bytes. A negative value always takes the
        /// full ten, because the sign bits are kept rather than zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"GMID")]
        public long GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"StoneTypeID")]
        public int StoneTypeID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a 64-bit gmid with a list of 64-bit values. GM_SmithyUpStarReturn also has a gmid but
    /// places it at field 2, not field 1, so values must be copied between the two classes by
    /// property, not by field number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyUpStar")]
    public class GM_SmithyUpStar : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        /// <summary>
        /// IsPacked is not set, so each element is written with its own tag. A list holding 5 and 7
        /// becomes 0x10 0x05 0x10 0x07 rather than one length-prefixed block. Element order on the
        /// wire follows list order, and duplicates are kept.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"equip")]
        public global::System.Collections.Generic.List<long> equip { get; } = new global::System.Collections.Generic.List<long>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines an int result code, the gmid, a nested GM_ExReinforceInfo and an int grade. No
    /// default is declared for result, so a result of 0 is never sent and a reader sees 0 whether
    /// the sender set 0 or set nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SmithyUpStarReturn")]
    public class GM_SmithyUpStarReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        /// <summary>
        /// Written as tag 0x1A, a length varint, then the GM_ExReinforceInfo bytes. When the
        /// property is null the field is skipped and a reader leaves it null, so code that reads it
        /// has to handle null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"reinforce")]
        public GM_ExReinforceInfo reinforce { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"grade")]
        public int grade { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single unsigned counter at field 1. A uint varint never takes the ten-byte path that
    /// a negative int does: 60 encodes as 0x08 0x3C, and the largest uint needs five bytes after
    /// the tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_StartCount")]
    public class GM_StartCount : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"sec")]
        public uint sec { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// matchEndTime and result are both plain ints at fields 1 and 2. matchEndTime is an int, not a
    /// long, so any value it carries must fit in 32 signed bits.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_StartMatch")]
    public class GM_StartMatch : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"matchEndTime")]
        public int matchEndTime { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Takes an int m_Place and a 64-bit m_GMID. GM_StripObjectResult numbers m_GMID as 1 rather
    /// than 2, so the two classes line up by property name only.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_StripObject")]
    public class GM_StripObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Place")]
        public int m_Place { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reports m_GMID, m_Result, m_PackID and m_Grid at fields 1 to 4. If every field is 0, the
    /// message serializes to zero bytes, and a reader still accepts it as a message with all four
    /// fields at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_StripObjectResult")]
    public class GM_StripObjectResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Result")]
        public int m_Result { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_Grid")]
        public int m_Grid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One record in GM_SuccessInfoPack's sucInfo list. It mixes a 64-bit successTime with four
    /// ints, and each field is independently optional on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SuccessInfo")]
    public class GM_SuccessInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"successId")]
        public int successId { get; set; }
        /// <summary>
        /// successTime is a long, while countDown at field 4 is an int. A value above int.MaxValue
        /// fits in this field but would not fit in countDown.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"successTime")]
        public long successTime { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"getReward")]
        public int getReward { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"countDown")]
        public int countDown { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"degree")]
        public int degree { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps an int roleId and any number of GM_SuccessInfo records. Each record is a separate
    /// field-2 entry, so wire order matches list order and a reader rebuilds the list in the same
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_SuccessInfoPack")]
    public class GM_SuccessInfoPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        /// <summary>
        /// If a stream interleaves field-2 entries with roleId entries, protobuf-net still appends
        /// every record to this one list. A repeated scalar such as roleId keeps only the last
        /// value read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"sucInfo")]
        public global::System.Collections.Generic.List<GM_SuccessInfo> sucInfo { get; } = new global::System.Collections.Generic.List<GM_SuccessInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same layout as GM_SuccessInfoPack, an int roleId at 1 and a message list at 2, but
    /// the list items are GM_TankBuffInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TankBuff")]
    public class GM_TankBuff : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        /// <summary>
        /// A reader always gets a non-null list here. It is empty when the sender wrote no field-2
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"buffInfo")]
        public global::System.Collections.Generic.List<GM_TankBuffInfo> buffInfo { get; } = new global::System.Collections.Generic.List<GM_TankBuffInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds three ints per item. With buffId 3, buffTime 10 and buffNum 1, the inner bytes are 08
    /// 03 10 0A 18 01. Inside GM_TankBuff that item is written as 12 06 followed by those six
    /// bytes, eight bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TankBuffInfo")]
    public class GM_TankBuffInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"buffId")]
        public int buffId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"buffTime")]
        public int buffTime { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"buffNum")]
        public int buffNum { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// taskid and position are separate ints at fields 1 and 2. GM_TaskOperationResult carries only
    /// an int result at field 1, and neither of these values appears there.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TaskOperation")]
    public class GM_TaskOperation : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"taskid")]
        public int taskid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"position")]
        public int position { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a lone int result. A result of 0 gives an empty payload, and reading an empty payload
    /// gives result 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TaskOperationResult")]
    public class GM_TaskOperationResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// starttime and endtime are independent ints. Nothing in the class relates one to the other,
    /// and either can be absent, in which case it reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TimeLimit")]
    public class GM_TimeLimit : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"starttime")]
        public int starttime { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"endtime")]
        public int endtime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries tiredvaluemax at field 1 and tiredvalue at field 2. The class does not compare the
    /// two. GM_UPDATE_TIREDVALUE carries only a tiredvalue, at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TiredValueInfo")]
    public class GM_TiredValueInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"tiredvaluemax")]
        public int tiredvaluemax { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"tiredvalue")]
        public int tiredvalue { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int roleId, a single int equipId and a repeated int titleId.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TitleInfoPack")]
    public class GM_TitleInfoPack : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"equipId")]
        public int equipId { get; set; }
        /// <summary>
        /// Each int is written as its own tag and varint pair under tag 0x18, so a list of 1, 2 and
        /// 3 costs six bytes. Duplicate ids are kept exactly as sent, because the list does not
        /// remove repeats.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"titleId")]
        public global::System.Collections.Generic.List<int> titleId { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds eight fields. serverID is a uint while profession is an int, and serverName is a UTF-8
    /// string written length-prefixed under tag 0x3A.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TopFightInfo")]
    public class GM_TopFightInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"topfightlevel")]
        public int topfightlevel { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"topfighttimes")]
        public int topfighttimes { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"topfightwin")]
        public int topfightwin { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"topfightloss")]
        public int topfightloss { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"serverID")]
        public uint serverID { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"profession")]
        public int profession { get; set; }
        /// <summary>
        /// A null serverName is omitted and reads back as null. Text is stored as given, and no
        /// length or content check is done here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"serverName")]
        public string serverName { get; set; }
        /// <summary>
        /// nextfirstWinTime is an int at field 8, with tag byte 0x40. A value of 0 is left off the
        /// wire like every other default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"nextfirstWinTime")]
        public int nextfirstWinTime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// fbid is an int here, while GM_UseSkill and SM_PVEJoinDataTran declare their fbid as uint.
    /// For values from 0 to int.MaxValue both types encode to the same varint bytes, so the classes
    /// agree on the wire in that range.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TopFightNotifyStart")]
    public class GM_TopFightNotifyStart : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"fbid")]
        public int fbid { get; set; }
        /// <summary>
        /// fbserverip is carried as a string. The class does no parsing or format check on it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"fbserverip")]
        public string fbserverip { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"newroleID")]
        public uint newroleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a list of GM_TopFightRankSingle rows at field 1 plus three uints at fields 2 to 4.
    /// protobuf-net writes fields in ascending number order, so all rows appear on the wire before
    /// myrank.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TopFightRank")]
    public class GM_TopFightRank : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"rankdata")]
        public global::System.Collections.Generic.List<GM_TopFightRankSingle> rankdata { get; } = new global::System.Collections.Generic.List<GM_TopFightRankSingle>();
        /// <summary>
        /// myrank, myrankpercent and myrankscore are uints, so a negative value cannot be stored in
        /// them. Each is omitted when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"myrank")]
        public uint myrank { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"myrankpercent")]
        public uint myrankpercent { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"myrankscore")]
        public uint myrankscore { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A ranking row with serverID, roleID, name, servername, score and proffession.
    /// SM_TopFightRankSingle reuses the names roleID and score at fields 1 and 2, whereas here they
    /// are fields 2 and 5. Reading one class's bytes as the other would therefore put serverID into
    /// roleID.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TopFightRankSingle")]
    public class GM_TopFightRankSingle : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"serverID")]
        public uint serverID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"servername")]
        public string servername { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"score")]
        public uint score { get; set; }
        /// <summary>
        /// proffession is a uint here, but an int in SM_TopFightSinglePlayer and, under the name
        /// profession, in GM_TopFightInfo. The encodings match only for non-negative values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"proffession")]
        public uint proffession { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds ten fields: two bools and eight ints. A bool is the varint 0 or 1, and false is the
    /// default, so when result and isfirstwin are both false neither field is written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TopFightResult")]
    public class GM_TopFightResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public bool result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"winrate")]
        public int winrate { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"gothoner")]
        public int gothoner { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"combotime")]
        public int combotime { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"beattacktime")]
        public int beattacktime { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"hurtvalue")]
        public int hurtvalue { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"battletime")]
        public int battletime { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"isfirstwin")]
        public bool isfirstwin { get; set; }
        /// <summary>
        /// object1id and object2id are at fields 9 and 10, with tag bytes 0x48 and 0x50. Every
        /// field number in these classes stays below 16, so every tag fits in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"object1id")]
        public int object1id { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"object2id")]
        public int object2id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds three ints plus a list of GM_EquipIds sub-messages. Nothing here relates spend,
    /// current and max to one another or to the list length.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_TotalDur")]
    public class GM_TotalDur : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"spend")]
        public int spend { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"current")]
        public int current { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"max")]
        public int max { get; set; }
        /// <summary>
        /// Each GM_EquipIds item is its own field-4 entry with tag byte 0x22, a length varint and
        /// the item bytes. The list is never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"equipIds")]
        public global::System.Collections.Generic.List<GM_EquipIds> equipIds { get; } = new global::System.Collections.Generic.List<GM_EquipIds>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int result code and a list of 64-bit equipdGmids. The list is written unpacked
    /// under tag 0x10, one tag per id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_tSingleResult")]
    public class GM_tSingleResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"equipdGmids")]
        public global::System.Collections.Generic.List<long> equipdGmids { get; } = new global::System.Collections.Generic.List<long>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// PackID and Count are at fields 1 and 2. In GM_UnlockGridReturn they move to fields 2 and 3
    /// to make room for Result at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UnlockGrid")]
    public class GM_UnlockGrid : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"PackID")]
        public int PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"Count")]
        public int Count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shows why field numbers matter. A GM_UnlockGrid with PackID 2 and Count 5 is the bytes 08 02
    /// 10 05. Read as this class, those bytes give Result 2, PackID 5 and Count 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UnlockGridReturn")]
    public class GM_UnlockGridReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"Result")]
        public int Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"PackID")]
        public int PackID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"Count")]
        public int Count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// enumID and isSpecialEffect are both ints. isSpecialEffect is not a bool, so any int value
    /// survives a round trip, not only 0 and 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UnlockSystem")]
    public class GM_UnlockSystem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"enumID")]
        public int enumID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"isSpecialEffect")]
        public int isSpecialEffect { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a repeated int enumID at field 1 and a separate int count at field 2. count is
    /// serialized on its own, so the class does not keep it equal to enumID.Count. For example,
    /// with three ids and count left at 0, the reader gets three ids and count 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UnlockSystemList")]
    public class GM_UnlockSystemList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"enumID")]
        public global::System.Collections.Generic.List<int> enumID { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// exp, expup and level are three ints at fields 1 to 3. A message with level 10 and both other
    /// fields at 0 is sent as just 0x18 0x0A.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATE_EXP")]
    public class GM_UPDATE_EXP : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"exp")]
        public int exp { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"expup")]
        public int expup { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"level")]
        public int level { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The two fields are numbered in the opposite pattern from GM_UPDATE_MP. Here hpnow is 1 and
    /// hp is 2, while there mp is 1 and mpnow is 2, so one reading routine keyed by field number
    /// cannot serve both classes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATE_HP")]
    public class GM_UPDATE_HP : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"hpnow")]
        public int hpnow { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"hp")]
        public int hp { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single-int message. When intellect is 0 the payload is empty, and an empty payload reads
    /// back as intellect 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATE_INTELLECT")]
    public class GM_UPDATE_INTELLECT : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"intellect")]
        public int intellect { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// mp is at field 1 and mpnow at field 2, both ints. Each is written only when it is non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATE_MP")]
    public class GM_UPDATE_MP : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"mp")]
        public int mp { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"mpnow")]
        public int mpnow { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another single-int message. A spirit value of 200 encodes as 0x08 0xC8 0x01, three bytes in
    /// all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATE_SPIRIT")]
    public class GM_UPDATE_SPIRIT : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"spirit")]
        public int spirit { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A stamina of -1 would be written as the tag plus ten varint bytes, because int fields here
    /// use plain two's-complement varints rather than zigzag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATE_STAMINA")]
    public class GM_UPDATE_STAMINA : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"stamina")]
        public int stamina { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single int at field 1. As with the other single-int classes, a value of 0 is not
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATE_STRENGTH")]
    public class GM_UPDATE_STRENGTH : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"strength")]
        public int strength { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only a tiredvalue, at field 1. tiredvaluemax appears only in GM_TiredValueInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATE_TIREDVALUE")]
    public class GM_UPDATE_TIREDVALUE : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"tiredvalue")]
        public int tiredvalue { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// fightval is a single int. Values up to 127 cost one varint byte after the tag, and 128 and
    /// above cost two or more: 128 becomes 0x80 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATEFightVal")]
    public class GM_UPDATEFightVal : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"fightval")]
        public int fightval { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// honor is a single int at field 1, encoded the same way as the other single-int classes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UPDATEHONOR")]
    public class GM_UPDATEHONOR : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"honor")]
        public int honor { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// objectID and smallRoleID are ints at fields 1 and 2. GM_UseAssignCardReturn sends back only
    /// an int result.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseAssignCard")]
    public class GM_UseAssignCard : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"objectID")]
        public int objectID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"smallRoleID")]
        public int smallRoleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"GM_UseAssignCardReturn")]
    public class GM_UseAssignCardReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// m_result, objid and keytype are three ints at fields 1 to 3. Each is omitted when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseCDkeyReturn")]
    public class GM_UseCDkeyReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_result")]
        public int m_result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objid")]
        public int objid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"keytype")]
        public int keytype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int m_result and a list of GM_Object sub-messages. A reader gets an empty, non-null
    /// objects list when the sender wrote none.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseGiftBagResult")]
    public class GM_UseGiftBagResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_result")]
        public int m_result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objects")]
        public global::System.Collections.Generic.List<GM_Object> objects { get; } = new global::System.Collections.Generic.List<GM_Object>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single int result. This class is not shaped like GM_UseNameChangeCard: there field 1
    /// is a string, here field 1 is an int.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseNameCardReturn")]
    public class GM_UseNameCardReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// newname is sent as UTF-8, so the length prefix counts bytes, not characters. Text outside
    /// ASCII makes the prefix larger than the character count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseNameChangeCard")]
    public class GM_UseNameChangeCard : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"newname")]
        public string newname { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds five ints: cardobjectid, object1, object2, targetobject and propertyidx. targetobject
    /// is field 4 here but field 1 in GM_UseObjComposeResult.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseObjCompose")]
    public class GM_UseObjCompose : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"cardobjectid")]
        public int cardobjectid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"object1")]
        public int object1 { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"object2")]
        public int object2 { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"targetobject")]
        public int targetobject { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"propertyidx")]
        public int propertyidx { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries targetobject at field 1 and rareobject at field 2, both ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseObjComposeResult")]
    public class GM_UseObjComposeResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"targetobject")]
        public int targetobject { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"rareobject")]
        public int rareobject { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds seven fields, with a string second_result at field 2 between the int fields. m_GMID at
    /// field 6 is the only 64-bit field. A null second_result is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseResult")]
    public class GM_UseResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Result")]
        public int m_Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"second_result")]
        public string second_result { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_RoleID")]
        public int m_RoleID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_Grid")]
        public int m_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"typeId")]
        public int typeId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its only field is a list of GM_UseRequest sub-messages. With an empty list the whole message
    /// serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseSealPropRequest")]
    public class GM_UseSealPropRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"PackageItem")]
        public global::System.Collections.Generic.List<GM_UseRequest> PackageItem { get; } = new global::System.Collections.Generic.List<GM_UseRequest>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// skillid is an int, timet a long, fbid a uint and roleid an int, at fields 1 to 4. Each field
    /// uses the varint form that matches its own type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseSkill")]
    public class GM_UseSkill : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"skillid")]
        public int skillid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"timet")]
        public long timet { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"fbid")]
        public uint fbid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"roleid")]
        public int roleid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// skillId is at field 1, as skillid is in GM_UseSkill, so both carry it under tag 0x08 even
    /// though the property names differ in case.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseSkillReturn")]
    public class GM_UseSkillReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"skillId")]
        public int skillId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"cd")]
        public int cd { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds five fields at numbers 1 to 5, with m_GMID as the only long. m_useDouble is an int,
    /// not a bool, so any int value is carried unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseTankRequest")]
    public class GM_UseTankRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_RoleId")]
        public int m_RoleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_PackId")]
        public int m_PackId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Grid")]
        public int m_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_useDouble")]
        public int m_useDouble { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// display and use_times are two ints at fields 1 and 2. Each reads back as 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseTimeReturn")]
    public class GM_UseTimeReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"display")]
        public int display { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"use_times")]
        public int use_times { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single string, version, at field 1. When version is null, nothing is written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_VerifyVersion")]
    public class GM_VerifyVersion : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"version")]
        public string version { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int result, a string serverversion and an int serverFlag. The class only carries
    /// these values and does no comparison between them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_VerifyVersionReturn")]
    public class GM_VerifyVersionReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"serverversion")]
        public string serverversion { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"serverFlag")]
        public int serverFlag { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an item's packid, grid and type as ints and its gmid as a long. GMRoleSimpleInfEx uses
    /// this class as the element type of its fashion list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMEquipInfo")]
    public class GMEquipInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"packid")]
        public int packid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"grid")]
        public int grid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"gmid")]
        public long gmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The first three field numbers match GMEquipObjectResult. GMEquipObjectResult bytes read as
    /// this class fill m_PackID, m_Grid and m_GMID and send fields 4 and 5 to the extension store.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMEquipObject")]
    public class GMEquipObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Grid")]
        public int m_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Adds m_ExchGMID as a long at field 4 and m_Result as an int at field 5 after the three
    /// fields it shares with GMEquipObject.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMEquipObjectResult")]
    public class GMEquipObjectResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Grid")]
        public int m_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_ExchGMID")]
        public long m_ExchGMID { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_Result")]
        public int m_Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds seven fields: two ints and five strings. GMRoleCreate embeds it at field 4. Every
    /// string is carried as given, with no check or formatting here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMLogServerInfo")]
    public class GMLogServerInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"platformid")]
        public int platformid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"ditchid")]
        public string ditchid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"version")]
        public string version { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"serverid")]
        public int serverid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"ipaddress")]
        public string ipaddress { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"macAddress")]
        public string macAddress { get; set; }
        /// <summary>
        /// deviceUUID is a plain string. It is not parsed into a Guid, so any text round-trips
        /// unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"deviceUUID")]
        public string deviceUUID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds two pack and grid pairs at fields 1 to 4, s_PackID and s_Grid then d_PackID and
    /// d_Grid, followed by m_Result at field 5. All five are ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMMoveObjectResult")]
    public class GMMoveObjectResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"s_PackID")]
        public int s_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"s_Grid")]
        public int s_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"d_PackID")]
        public int d_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"d_Grid")]
        public int d_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_Result")]
        public int m_Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// m_PackID, m_Grid, m_Count and m_GMID are at fields 1 to 4. GMPackSplitResult uses the same
    /// four numbers and types.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMPackSplit")]
    public class GMPackSplit : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Grid")]
        public int m_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Count")]
        public int m_Count { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Extends GMPackSplit's four fields with m_Result, m_NewGrid and m_NewGMID at fields 5 to 7.
    /// GMPackSplit bytes read as this class therefore give a valid object with those three fields
    /// at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMPackSplitResult")]
    public class GMPackSplitResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Grid")]
        public int m_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Count")]
        public int m_Count { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_Result")]
        public int m_Result { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"m_NewGrid")]
        public int m_NewGrid { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"m_NewGMID")]
        public long m_NewGMID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int m_PackID at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMPackTidy")]
    public class GMPackTidy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries m_PackID at field 1 and an int named m_Resutl at field 2. The contract Name matches
    /// the property name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMPackTidyResult")]
    public class GMPackTidyResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Resutl")]
        public int m_Resutl { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int m_AccountID, a string m_RoleName, an int m_RoleProfession and an embedded
    /// GMLogServerInfo. When m_info is null, field 4 is omitted and a reader sees null, not an
    /// empty GMLogServerInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMRoleCreate")]
    public class GMRoleCreate : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_AccountID")]
        public int m_AccountID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_RoleName")]
        public string m_RoleName { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_RoleProfession")]
        public int m_RoleProfession { get; set; }
        /// <summary>
        /// m_info is written as tag 0x22, a length varint and the nested bytes. Its own unknown
        /// fields are kept in its own extension store, not in this one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"m_info")]
        public GMLogServerInfo m_info { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds m_Account, m_Area and m_Count, then a GMRoleSimpleInf list at field 4. m_Count is
    /// serialized separately from the list and is not derived from it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMRoleList")]
    public class GMRoleList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Account")]
        public int m_Account { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Area")]
        public int m_Area { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Count")]
        public int m_Count { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_RoleSimpleInf")]
        public global::System.Collections.Generic.List<GMRoleSimpleInf> m_RoleSimpleInf { get; } = new global::System.Collections.Generic.List<GMRoleSimpleInf>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses different numbers from GMRoleList: m_Count is 2 rather than 3, the list is 3 rather
    /// than 4, and m_Area is 5 rather than 2. Bytes of one class read as the other would misplace
    /// those fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMRoleListEx")]
    public class GMRoleListEx : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Account")]
        public int m_Account { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Count")]
        public int m_Count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_RoleSimpleInf")]
        public global::System.Collections.Generic.List<GMRoleSimpleInfEx> m_RoleSimpleInf { get; } = new global::System.Collections.Generic.List<GMRoleSimpleInfEx>();
        /// <summary>
        /// communid is an int at field 4, placed between the list and m_Area.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"communid")]
        public int communid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_Area")]
        public int m_Area { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single int m_accountID at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMRoleListRequest")]
    public class GMRoleListRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_accountID")]
        public int m_accountID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds m_Roleid, m_Name, m_Profession and m_LV at fields 1 to 4. GMRoleSimpleInfEx shares
    /// these four.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMRoleSimpleInf")]
    public class GMRoleSimpleInf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Roleid")]
        public int m_Roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Name")]
        public string m_Name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Profession")]
        public int m_Profession { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_LV")]
        public int m_LV { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Adds a GMEquipInfo list at field 5 and mlastLoginOffTime at field 6. Ex bytes read as
    /// GMRoleSimpleInf keep fields 5 and 6 in that object's extension store, and the store writes
    /// them back on re-serialization.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMRoleSimpleInfEx")]
    public class GMRoleSimpleInfEx : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_Roleid")]
        public int m_Roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_Name")]
        public string m_Name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Profession")]
        public int m_Profession { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_LV")]
        public int m_LV { get; set; }
        /// <summary>
        /// Each GMEquipInfo item is its own field-5 entry under tag 0x2A. The list is never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"fashion")]
        public global::System.Collections.Generic.List<GMEquipInfo> fashion { get; } = new global::System.Collections.Generic.List<GMEquipInfo>();
        /// <summary>
        /// mlastLoginOffTime is an int, so it holds at most 32 signed bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"mlastLoginOffTime")]
        public int mlastLoginOffTime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a 64-bit gmid at field 1 and an int count at field 2. GMStoreObjectResult shifts them
    /// to fields 2 and 3 and puts result at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMStoreObject")]
    public class GMStoreObject : global::ProtoBuf.IExtensible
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
    /// result, gmid and count are at fields 1 to 3. A GMStoreObject read as this class would put
    /// its gmid into result.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMStoreObjectResult")]
    public class GMStoreObjectResult : global::ProtoBuf.IExtensible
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
    /// Holds a uint connect at field 1 and a nested GM_ADDCDKEY at field 2. connect sits at field 1
    /// in this class, CreateCDKey and GM_Shop, at field 2 in Operation_result, and at field 3 in
    /// CurrentData, GetOnline and Seal_Player_Request.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_CDKeyData")]
    public class GMTool_CDKeyData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"connect")]
        public uint connect { get; set; }
        /// <summary>
        /// When keydata is null, field 2 is skipped and a reader leaves the property null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"keydata")]
        public GM_ADDCDKEY keydata { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a uint connect followed by six ints. timestart and timeend are independent, and
    /// nothing in the class orders them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_CreateCDKey")]
    public class GMTool_CreateCDKey : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"connect")]
        public uint connect { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"timestart")]
        public int timestart { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"timeend")]
        public int timeend { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"objectid")]
        public int objectid { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"amount")]
        public int amount { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"areaid")]
        public int areaid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Fields 1 to 3 match GMTool_GetOnline, but field 4 here is a uint RegisterCount, while
    /// GetOnline has a string at field 4. Reading one class's bytes as the other would find a
    /// length-delimited field where a varint is expected.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_CurrentData")]
    public class GMTool_CurrentData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"MaxOnline")]
        public uint MaxOnline { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"CurrentOnline")]
        public uint CurrentOnline { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"connect")]
        public uint connect { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"RegisterCount")]
        public uint RegisterCount { get; set; }
        /// <summary>
        /// HttpServerIp is at field 5 here but field 4 in GMTool_GetOnline.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"HttpServerIp")]
        public string HttpServerIp { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// MaxOnline, CurrentOnline and connect are uints at fields 1 to 3, and HttpServerIp is a
    /// string at field 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_GetOnline")]
    public class GMTool_GetOnline : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"MaxOnline")]
        public uint MaxOnline { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"CurrentOnline")]
        public uint CurrentOnline { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"connect")]
        public uint connect { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"HttpServerIp")]
        public string HttpServerIp { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a uint connect and a nested GM_Shop at field 2. A null data property is omitted on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_GM_Shop")]
    public class GMTool_GM_Shop : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"connect")]
        public uint connect { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"data")]
        public GM_Shop data { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// operation_result is an int at field 1, and connect a uint at field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_Operation_result")]
    public class GMTool_Operation_result : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"operation_result")]
        public int operation_result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"connect")]
        public uint connect { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single uint roleid at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_Request")]
    public class GMTool_Request : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public uint roleid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a string role_name, an int seal_end_time, a uint connect and an int action. Only
    /// role_name uses a length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GMTool_Seal_Player_Request")]
    public class GMTool_Seal_Player_Request : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"role_name")]
        public string role_name { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"seal_end_time")]
        public int seal_end_time { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"connect")]
        public uint connect { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"action")]
        public int action { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A list of ladderPlayer entries at field 1 plus ten uints at fields 2 to 11. The uints cannot
    /// hold negative values, and each one is skipped when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ladderList")]
    public class ladderList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each ladderPlayer is a separate field-1 entry under tag 0x0A. A reader rebuilds the list
        /// in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"players")]
        public global::System.Collections.Generic.List<ladderPlayer> players { get; } = new global::System.Collections.Generic.List<ladderPlayer>();
        [global::ProtoBuf.ProtoMember(2, Name = @"rewardtime")]
        public uint rewardtime { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"lastBuyTime")]
        public uint lastBuyTime { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"lastChallengeTime")]
        public uint lastChallengeTime { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"buyprise")]
        public uint buyprise { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"buytimes")]
        public uint buytimes { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"prisepresitige")]
        public uint prisepresitige { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"prisegold")]
        public uint prisegold { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"hasgetreward")]
        public uint hasgetreward { get; set; }
        /// <summary>
        /// fristpresitige and fristgold are at fields 10 and 11, with tag bytes 0x50 and 0x58.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name = @"fristpresitige")]
        public uint fristpresitige { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"fristgold")]
        public uint fristgold { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single uint targetRoleID at field 1. A value of 0 produces an empty payload.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SendtakeChallenge")]
    public class SendtakeChallenge : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"targetRoleID")]
        public uint targetRoleID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds six ints: roleid, buffid, type, repeat_times, end_time and stime. SM_DynamicPlayerBuff
    /// carries this class as the items of its buff list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_Buff")]
    public class SM_Buff : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"buffid")]
        public int buffid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"repeat_times")]
        public int repeat_times { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"end_time")]
        public int end_time { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"stime")]
        public int stime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int roleId, a long gmid and three ints including socre. SM_DBRepairData collects
    /// these rows in its repairs list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_DBRepair")]
    public class SM_DBRepair : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"typeid")]
        public int typeid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"durability")]
        public int durability { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"socre")]
        public int socre { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a roleId and a list of SM_DBRepair rows, each with its own roleId. The two are
    /// serialized separately, and nothing here makes them agree.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_DBRepairData")]
    public class SM_DBRepairData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"repairs")]
        public global::System.Collections.Generic.List<SM_DBRepair> repairs { get; } = new global::System.Collections.Generic.List<SM_DBRepair>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int roleid, a uint count and a list of SM_Buff entries. count is written on its own
    /// and is not taken from buff.Count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_DynamicPlayerBuff")]
    public class SM_DynamicPlayerBuff : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public uint count { get; set; }
        /// <summary>
        /// Each SM_Buff becomes its own field-3 entry under tag 0x1A. Merging two payloads into one
        /// instance appends both lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"buff")]
        public global::System.Collections.Generic.List<SM_Buff> buff { get; } = new global::System.Collections.Generic.List<SM_Buff>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds nine fields at numbers 1 to 9: m_GMID is a long and the rest are ints. Any field at 0
    /// is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_PackageGrid")]
    public class SM_PackageGrid : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_RoleID")]
        public int m_RoleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_GMID")]
        public long m_GMID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"m_TypeID")]
        public int m_TypeID { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_PackID")]
        public int m_PackID { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_Grid")]
        public int m_Grid { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"m_Count")]
        public int m_Count { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"m_Bind")]
        public int m_Bind { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"m_Seal")]
        public int m_Seal { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"m_Indate")]
        public int m_Indate { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an int count at field 1 and a list of SM_RewardTask items at field 2. As elsewhere,
    /// count is separate from the list length.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_PlayerAllRewardTask")]
    public class SM_PlayerAllRewardTask : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"task")]
        public global::System.Collections.Generic.List<SM_RewardTask> task { get; } = new global::System.Collections.Generic.List<SM_RewardTask>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a uint fbid and a list of GM_RoleInfoTran sub-messages. SM_requester reuses the same
    /// item type at its own field 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_PVEJoinDataTran")]
    public class SM_PVEJoinDataTran : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"fbid")]
        public uint fbid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roleInfoTran")]
        public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran { get; } = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds scalar and string fields plus two opaque byte arrays. A reader sees any field the
    /// sender left unset as 0 or null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_requester")]
    public class SM_requester : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"serverID")]
        public uint serverID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"requesttime")]
        public uint requesttime { get; set; }
        /// <summary>
        /// targetinfo is an opaque byte array. protobuf-net writes it length-prefixed without
        /// looking inside, so its format is set by whatever code fills it. A null array is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"targetinfo")]
        public byte[] targetinfo { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"roleInfoTran")]
        public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran { get; } = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
        [global::ProtoBuf.ProtoMember(5, Name = @"searchTime")]
        public uint searchTime { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"delta")]
        public uint delta { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"serverName")]
        public string serverName { get; set; }
        /// <summary>
        /// logbase is an opaque byte array handled like targetinfo, and it sits at field 8 with tag
        /// byte 0x42.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"logbase")]
        public byte[] logbase { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single list of SM_TopFightRankSingle rows at field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_TopFightRank")]
    public class SM_TopFightRank : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"rankdata")]
        public global::System.Collections.Generic.List<SM_TopFightRankSingle> rankdata { get; } = new global::System.Collections.Generic.List<SM_TopFightRankSingle>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same field number as SM_TopFightRank but a different row type,
    /// GM_TopFightRankSingle. The two classes' bytes are not interchangeable.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_TopFightRankFull")]
    public class SM_TopFightRankFull : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"rankdata")]
        public global::System.Collections.Generic.List<GM_TopFightRankSingle> rankdata { get; } = new global::System.Collections.Generic.List<GM_TopFightRankSingle>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleID and score are uints at fields 1 and 2. A row with both fields at 0 is written as a
    /// zero-length entry inside the parent list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_TopFightRankSingle")]
    public class SM_TopFightRankSingle : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"score")]
        public uint score { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleID is at field 1 and serverID at field 2, the reverse of GM_TopFightRankSingle, where
    /// serverID is 1 and roleID is 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_TopFightRequest")]
    public class SM_TopFightRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"serverID")]
        public uint serverID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a list of SM_TopFightSinglePlayer entries and a uint usetime. The list is written
    /// first because it has the lower field number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_TopFightResult")]
    public class SM_TopFightResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"players")]
        public global::System.Collections.Generic.List<SM_TopFightSinglePlayer> players { get; } = new global::System.Collections.Generic.List<SM_TopFightSinglePlayer>();
        [global::ProtoBuf.ProtoMember(2, Name = @"usetime")]
        public uint usetime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds twelve fields, with two byte-array blobs and two bools among uints, ints and a string.
    /// Each field is omitted at its default, so a sparse entry can be a few bytes long.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SM_TopFightSinglePlayer")]
    public class SM_TopFightSinglePlayer : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"pvplevel")]
        public uint pvplevel { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"oldrank")]
        public uint oldrank { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"pvptimes")]
        public uint pvptimes { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"result")]
        public bool result { get; set; }
        /// <summary>
        /// playerdata and playerlogdata at field 9 are opaque byte arrays. Each is carried
        /// length-prefixed and unchanged, and a null array is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"playerdata")]
        public byte[] playerdata { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"serverid")]
        public uint serverid { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"serverName")]
        public string serverName { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"playerlogdata")]
        public byte[] playerlogdata { get; set; }
        /// <summary>
        /// isdrop is a bool at field 10. It is written as 0x50 0x01 when true and omitted when
        /// false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name = @"isdrop")]
        public bool isdrop { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"level")]
        public int level { get; set; }
        /// <summary>
        /// proffession is an int at field 12, with tag byte 0x60. It is a uint in
        /// GM_TopFightRankSingle, so the two encodings agree only for values of zero or more.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name = @"proffession")]
        public int proffession { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
