// Message classes by name from GM_DBGangSkill to GM_GemHole (one of five such files).
// Members, field numbers and types are those of the serializer's Read*/Write* methods for each class.
namespace PBMessage
{
    /// <summary>
    /// Three signed 32-bit integers travel under wire tags 1 to 3, each as a varint. A property
    /// left at 0 reads back as 0 whether or not its tag was written, so a decoded 0 does not show
    /// whether the sender set it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBGangSkill")]
    public class GM_DBGangSkill : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The int is written without a zigzag data format. A negative value such as -1 is
        /// sign-extended and takes ten bytes on the wire, while 1 takes a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"skillId")]
        public int skillId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"skillLv")]
        public int skillLv { get; set; }
        /// <summary>
        /// Stores any wire fields whose tag matches no ProtoMember in this class, so they survive a
        /// read followed by a write instead of being dropped. It stays null until the serializer
        /// requests it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit IExtensible implementation, reachable only through an IExtensible
        /// reference. The field is passed by ref so that Extensible.GetExtensionObject can assign
        /// the store on first use, which is why the field cannot be readonly.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a count at tag 1 with a repeated list of GM_DBGemItem at tag 2. Nothing in the class
    /// ties count to gem.Count; the two are written and read independently, so a sender has to set
    /// both.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBGemInfo")]
    public class GM_DBGemInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        /// <summary>
        /// The list is get-only and created with the object, so gem is never null. The serializer
        /// adds decoded items into this same list, so reading into an instance that already holds
        /// items appends to them rather than replacing them. Each item goes out as its own
        /// length-delimited tag-2 entry, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"gem")]
        public global::System.Collections.Generic.List<GM_DBGemItem> gem { get; } = new global::System.Collections.Generic.List<GM_DBGemItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One gem record: a 64-bit gmid, a type, the owning roleid and five hole values. The hole
    /// values are separate scalar fields at tags 4 to 8 rather than a list, so the number of slots
    /// is fixed by the class itself.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBGemItem")]
    public class GM_DBGemItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A long is encoded as a varint of up to ten bytes. For example, 4294967296 (2^32) needs
        /// 33 bits and therefore five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleid")]
        public int roleid { get; set; }
        /// <summary>
        /// Each key byte is the tag times 8 plus wire type 0. That gives hole1 the key 0x20 and
        /// hole5 the key 0x40, so hole5 = 5 is written as the two bytes 0x40 0x05. The five holes
        /// are independent; no member enforces an order among them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"hole1")]
        public int hole1 { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"hole2")]
        public int hole2 { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"hole3")]
        public int hole3 { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"hole4")]
        public int hole4 { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"hole5")]
        public int hole5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only declared member uses tag 2. A tag-1 value arriving on the wire binds to no property
    /// and is kept in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBGWinOpenClose")]
    public class GM_DBGWinOpenClose : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// fbid is a plain signed int. An instance with fbid 0 may serialize to no bytes at all,
        /// and it still decodes back to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"fbid")]
        public int fbid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same count-plus-list shape as GM_DBGemInfo, here carrying GM_DBReinforceItem records. count
    /// and reinforce.Count are carried independently.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBReinforceInfo")]
    public class GM_DBReinforceInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        /// <summary>
        /// Never null, because it is created with the object. Deserialization appends decoded items
        /// to whatever the list already holds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"reinforce")]
        public global::System.Collections.Generic.List<GM_DBReinforceItem> reinforce { get; } = new global::System.Collections.Generic.List<GM_DBReinforceItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares gmid, type and roleid at tags 1 to 3 with GM_DBGemItem and GM_DBSagecraftItem, so the
    /// three shapes differ only from tag 4 on. Bytes decoded with the wrong one of these classes
    /// fill the shared fields and read tag 4 into whatever that class declares there.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBReinforceItem")]
    public class GM_DBReinforceItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleid")]
        public int roleid { get; set; }
        /// <summary>
        /// This reinforce is a scalar int at tag 4. It is unrelated to the list of the same name in
        /// GM_DBReinforceInfo, since each class has its own members and tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"reinforce")]
        public int reinforce { get; set; }
        /// <summary>
        /// star and starvalue are separate ints at tags 5 and 6, and the class keeps no relation
        /// between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"star")]
        public int star { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"starvalue")]
        public int starvalue { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Count-plus-list container for GM_DBSagecraftItem, with the list at tag 2 and count at tag 1,
    /// following the same pattern as the gem and reinforce containers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBSagecraftInfo")]
    public class GM_DBSagecraftInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        /// <summary>
        /// Get-only and never null. Items are appended during deserialization, one length-delimited
        /// tag-2 entry each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"sagecraft")]
        public global::System.Collections.Generic.List<GM_DBSagecraftItem> sagecraft { get; } = new global::System.Collections.Generic.List<GM_DBSagecraftItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The smallest of the three item shapes. After the shared gmid, type and roleid it carries
    /// only stone at tag 4, the tag that GM_DBGemItem uses for hole1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DBSagecraftItem")]
    public class GM_DBSagecraftItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"stone")]
        public int stone { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request naming a slot by PackID and Grid at tags 1 and 2. GM_DecomposeReturn declares both
    /// at the same tags, so these bytes decoded as a return give the same PackID and Grid, Result 0
    /// and products null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Decompose")]
    public class GM_Decompose : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"PackID")]
        public int PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"Grid")]
        public int Grid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A Type and Count pair of varint ints at tags 1 and 2. The capitalised names are also the
    /// contract names.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DecomposeObject")]
    public class GM_DecomposeObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"Type")]
        public int Type { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"Count")]
        public int Count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Echoes PackID and Grid at the tags the request uses, then adds Result at tag 3 and a
    /// products string at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DecomposeReturn")]
    public class GM_DecomposeReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"PackID")]
        public int PackID { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"Grid")]
        public int Grid { get; set; }
        /// <summary>
        /// Result is a bare int. Unlike GM_EquipUpgradeReturn, this class declares no enum to
        /// compare it against.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"Result")]
        public int Result { get; set; }
        /// <summary>
        /// Written length-delimited as UTF-8, with key byte 0x22 (tag 4, wire type 2). It stays
        /// null when the tag is absent, so readers must handle null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"products")]
        public string products { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single deleteid int at tag 1. A zero id and an absent tag decode the same way.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DeleteId")]
    public class GM_DeleteId : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"deleteid")]
        public int deleteid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// packid and grid in lower case at tags 1 and 2. Binary encoding uses only tag numbers, so the
    /// letter case of the contract names affects nothing on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DesealEquip")]
    public class GM_DesealEquip : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"packid")]
        public int packid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"grid")]
        public int grid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Puts result first at tag 1, so packid and grid sit at tags 2 and 3 here but at 1 and 2 in
    /// GM_DesealEquip. Request and return bytes therefore do not line up field for field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DesealEquipReturn")]
    public class GM_DesealEquipReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"packid")]
        public int packid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"grid")]
        public int grid { get; set; }
        /// <summary>
        /// A nested message written length-delimited under key byte 0x22. It stays null when not
        /// sent, so readers must check it before reaching attritem.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"appendattr")]
        public GM_ExAppendAttr appendattr { get; set; }
        /// <summary>
        /// grade follows the nested attribute block at tag 5. It is a plain int varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"grade")]
        public int grade { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints, seal, bind and indate, at tags 1 to 3. GM_ExDressableData carries this class as
    /// baseinfo at tag 13.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_DressBase")]
    public class GM_DressBase : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"seal")]
        public int seal { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"bind")]
        public int bind { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"indate")]
        public int indate { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mixes an int equipId at tag 1 with a 64-bit gmid at tag 2, then currentDurability and
    /// repairSpend as ints at tags 3 and 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Durability")]
    public class GM_Durability : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"equipId")]
        public int equipId { get; set; }
        /// <summary>
        /// A long varint; a negative gmid would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"currentDurability")]
        public int currentDurability { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"repairSpend")]
        public int repairSpend { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single dsttype at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipCompose")]
    public class GM_EquipCompose : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"dsttype")]
        public int dsttype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags start at 2, so a tag-1 value is kept in the extension object. dsttype is tag 3 here but
    /// tag 1 in GM_EquipCompose, so the same value does not line up between request bytes and
    /// return bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipComposeReturn")]
    public class GM_EquipComposeReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(2, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"dsttype")]
        public int dsttype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A gmid and grade pair, used as the element type of GM_EquipGradeReturn.items.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipGradeItem")]
    public class GM_EquipGradeItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"grade")]
        public int grade { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only roleid at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipGradeRequest")]
    public class GM_EquipGradeRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// result at tag 1 followed by a repeated GM_EquipGradeItem list at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipGradeReturn")]
    public class GM_EquipGradeReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        /// <summary>
        /// Never null; decoded items are appended. An empty list writes nothing, and on reading it
        /// stays empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"items")]
        public global::System.Collections.Generic.List<GM_EquipGradeItem> items { get; } = new global::System.Collections.Generic.List<GM_EquipGradeItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two 64-bit ids at tags 1 and 2 and a usemoney int at tag 3. The class does not check that
    /// srcgmid and dstgmid differ.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipHerit")]
    public class GM_EquipHerit : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"srcgmid")]
        public long srcgmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"dstgmid")]
        public long dstgmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"usemoney")]
        public int usemoney { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Echoes both ids at tags 2 and 3 behind result, then two nested GM_EquipUpgradeItem snapshots
    /// at tags 4 and 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipHeritReturn")]
    public class GM_EquipHeritReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"srcgmid")]
        public long srcgmid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"dstgmid")]
        public long dstgmid { get; set; }
        /// <summary>
        /// srcinfo and dstinfo are separate nested messages. Each is null on its own when its tag
        /// is absent, so a reader must check both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"srcinfo")]
        public GM_EquipUpgradeItem srcinfo { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"dstinfo")]
        public GM_EquipUpgradeItem dstinfo { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An equipId and current int pair at tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipIds")]
    public class GM_EquipIds : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"equipId")]
        public int equipId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"current")]
        public int current { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares tags 1, 3, 4 and 5. A tag-2 field arriving on the wire is kept in the extension
    /// object. Durability keeps its capital letter in the contract name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipInfo")]
    public class GM_EquipInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"equipGmid")]
        public long equipGmid { get; set; }
        /// <summary>
        /// repairMoney sits at tag 3, with key byte 0x18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"repairMoney")]
        public int repairMoney { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"Durability")]
        public int Durability { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"equipId")]
        public int equipId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A repairSpend int plus a repeated int list of equipId values at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipList")]
    public class GM_EquipList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"repairSpend")]
        public int repairSpend { get; set; }
        /// <summary>
        /// Written unpacked, each element as its own tag-2 key and varint. For example, ids 1, 2
        /// and 3 take six bytes: 0x10 0x01 0x10 0x02 0x10 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"equipId")]
        public global::System.Collections.Generic.List<int> equipId { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleId, targetId, a 64-bit drawingGmid, and a repeated GM_EquipMaterial list at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipLvupMaterial")]
    public class GM_EquipLvupMaterial : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"targetId")]
        public int targetId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"drawingGmid")]
        public long drawingGmid { get; set; }
        /// <summary>
        /// Get-only and never null. Each material is a length-delimited tag-4 entry with key byte
        /// 0x22, appended on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"material")]
        public global::System.Collections.Generic.List<GM_EquipMaterial> material { get; } = new global::System.Collections.Generic.List<GM_EquipMaterial>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A typeId and num pair. It is the element type of GM_EquipLvupMaterial.material.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipMaterial")]
    public class GM_EquipMaterial : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"typeId")]
        public int typeId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"num")]
        public int num { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A ticket and count pair of ints. It is the element type of GM_EquipUpgradeReturn.tickets.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipTicketConsume")]
    public class GM_EquipTicketConsume : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"ticket")]
        public int ticket { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"count")]
        public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A gmid followed by two independent repeated lists, equip of longs at tag 2 and ticket of
    /// ints at tag 3. Nothing in the class relates their lengths.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipUpgrade")]
    public class GM_EquipUpgrade : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        /// <summary>
        /// Each long is written unpacked as its own tag-2 entry. A list of two ids below 128 costs
        /// four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"equip")]
        public global::System.Collections.Generic.List<long> equip { get; } = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(3, Name = @"ticket")]
        public global::System.Collections.Generic.List<int> ticket { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// gmid, type, level and curexp at tags 1 to 4. This class appears nested in
    /// GM_EquipHeritReturn, GM_EquipUpgradeReturn and GM_ExDressableData.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipUpgradeItem")]
    public class GM_EquipUpgradeItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"curexp")]
        public int curexp { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// result, gmid, a list of ticket consumptions, grade, and a nested item snapshot. The nested
    /// EResult enum is the only place in these classes that names a result code.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_EquipUpgradeReturn")]
    public class GM_EquipUpgradeReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>Result codes the game compares against; 0 is success.</summary>
        public enum EResult { EResult_Ok = 0 }
        /// <summary>
        /// Declared as int rather than EResult, so a comparison needs a cast, as in result ==
        /// (int)EResult.EResult_Ok. Any value other than 0 has no named member here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gmid")]
        public long gmid { get; set; }
        /// <summary>
        /// Never null. Each GM_EquipTicketConsume is appended as its own length-delimited tag-3
        /// entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"tickets")]
        public global::System.Collections.Generic.List<GM_EquipTicketConsume> tickets { get; } = new global::System.Collections.Generic.List<GM_EquipTicketConsume>();
        [global::ProtoBuf.ProtoMember(4, Name = @"grade")]
        public int grade { get; set; }
        /// <summary>
        /// A nested snapshot at tag 5. It stays null when the sender omits it, so readers must
        /// check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"iteminfo")]
        public GM_EquipUpgradeItem iteminfo { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A maxslot int plus a repeated GM_ExAdditionSlot list. The class does not bound slot.Count by
    /// maxslot.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExAdditionInfo")]
    public class GM_ExAdditionInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"maxslot")]
        public int maxslot { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"slot")]
        public global::System.Collections.Generic.List<GM_ExAdditionSlot> slot { get; } = new global::System.Collections.Generic.List<GM_ExAdditionSlot>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// property, level and value at tags 1 to 3, each a signed int varint.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExAdditionSlot")]
    public class GM_ExAdditionSlot : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"property")]
        public int property { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"level")]
        public int level { get; set; }
        /// <summary>
        /// The @ prefix is only a C# verbatim identifier. The contract name stays value, and the
        /// wire uses tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"value")]
        public int @value { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a repeated GM_ExAppendAttrItem list. It is used by GM_DesealEquipReturn at tag 4
    /// and by GM_ExDressableData at tag 9.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExAppendAttr")]
    public class GM_ExAppendAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null. An instance with an empty list serializes to zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"attritem")]
        public global::System.Collections.Generic.List<GM_ExAppendAttrItem> attritem { get; } = new global::System.Collections.Generic.List<GM_ExAppendAttrItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// appendtype, valuetype and value at tags 1 to 3. Both the type fields and value are plain
    /// signed ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExAppendAttrItem")]
    public class GM_ExAppendAttrItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"appendtype")]
        public int appendtype { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"valuetype")]
        public int valuetype { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"value")]
        public int @value { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a repeated buffid int list. When non-null but empty and nested in
    /// GM_ExDressableData, it is still written as key 0x52 followed by length 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExAppendBuff")]
    public class GM_ExAppendBuff : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written unpacked, one tag-1 key byte (0x08) per element followed by its varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"buffid")]
        public global::System.Collections.Generic.List<int> buffid { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An oldpos and newpos pair of ints at tags 1 and 2. Equal values are not rejected here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExchangeConsumeHotKey")]
    public class GM_ExchangeConsumeHotKey : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"oldpos")]
        public int oldpos { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"newpos")]
        public int newpos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a single int in its own message. Inside GM_ExDressableData a null desealtime therefore
    /// differs from one that is present with the value 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExDesealTime")]
    public class GM_ExDesealTime : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"desealtime")]
        public int desealtime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An aggregate record. The highest tag is 13, so every key fits in one byte, for example (13
    /// &lt;&lt; 3) | 2 = 106 for baseinfo. All eight nested members stay null unless their tag is
    /// on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExDressableData")]
    public class GM_ExDressableData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        /// <summary>
        /// ownerid is an int, while gmid at tag 3 is a long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"ownerid")]
        public int ownerid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"gmid")]
        public long gmid { get; set; }
        /// <summary>
        /// upgrade reuses GM_EquipUpgradeItem at tag 5 and is null when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"upgrade")]
        public GM_EquipUpgradeItem upgrade { get; set; }
        /// <summary>
        /// addition is a nested GM_ExAdditionInfo at tag 5, length-delimited with key byte 0x2A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"addition")]
        public GM_ExAdditionInfo addition { get; set; }
        /// <summary>
        /// This gem is a nested GM_ExGemInfo, not a list of GM_DBGemItem as in GM_DBGemInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"gem")]
        public GM_ExGemInfo gem { get; set; }
        /// <summary>
        /// The property is named safecrafe and typed GM_ExSagecraftInfo. Both the name and the tag
        /// 7 follow from the attribute.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"safecrafe")]
        public GM_ExSagecraftInfo safecrafe { get; set; }
        /// <summary>
        /// A nested GM_ExDesealTime wrapper at tag 8, null when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"desealtime")]
        public GM_ExDesealTime desealtime { get; set; }
        /// <summary>
        /// appendattr is the same GM_ExAppendAttr type used by GM_DesealEquipReturn, but at tag 9
        /// here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"appendattr")]
        public GM_ExAppendAttr appendattr { get; set; }
        /// <summary>
        /// appendbuff is a nested GM_ExAppendBuff at tag 10, key byte 0x52.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name = @"appendbuff")]
        public GM_ExAppendBuff appendbuff { get; set; }
        /// <summary>
        /// repair is a plain int at tag 11. It is not the GM_ExRepairInfo message type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name = @"repair")]
        public int repair { get; set; }
        /// <summary>
        /// grade is a scalar int at tag 12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name = @"grade")]
        public int grade { get; set; }
        /// <summary>
        /// baseinfo carries seal, bind and indate through a nested GM_DressBase at tag 13.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name = @"baseinfo")]
        public GM_DressBase baseinfo { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A maxhole int plus a repeated holeinfo int list. The class does not tie holeinfo.Count to
    /// maxhole.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExGemInfo")]
    public class GM_ExGemInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"maxhole")]
        public int maxhole { get; set; }
        /// <summary>
        /// Written unpacked, with key byte 0x10 per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"holeinfo")]
        public global::System.Collections.Generic.List<int> holeinfo { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// star, reinforce and starexp ints at tags 1 to 3, plus a repeated propertys list at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExReinforceInfo")]
    public class GM_ExReinforceInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"star")]
        public int star { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"reinforce")]
        public int reinforce { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"starexp")]
        public int starexp { get; set; }
        /// <summary>
        /// Never null. Decoded elements are appended in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"propertys")]
        public global::System.Collections.Generic.List<GM_ExProperty> propertys { get; } = new global::System.Collections.Generic.List<GM_ExProperty>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single durability int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExRepairInfo")]
    public class GM_ExRepairInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"durability")]
        public int durability { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single type int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ExSagecraftInfo")]
    public class GM_ExSagecraftInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// day and prise are unsigned ints and cannot be negative. The largest value, 4294967295, takes
    /// five varint bytes. exchangeobjectid at tag 3 is signed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FashionPrise")]
    public class GM_FashionPrise : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"day")]
        public uint day { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"prise")]
        public uint prise { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"exchangeobjectid")]
        public int exchangeobjectid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An unsigned fbID at tag 1 plus a repeated roleInfoTran list at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FBPlayerInfoChange")]
    public class GM_FBPlayerInfoChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"fbID")]
        public uint fbID { get; set; }
        /// <summary>
        /// Never null. Each element is a length-delimited tag-2 entry appended on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"roleInfoTran")]
        public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran { get; } = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three unsigned scalars plus two independent repeated lists, fbTypeID of uint and filename of
    /// string. Nothing in the class pairs fbTypeID[i] with filename[i] or keeps their lengths
    /// equal.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FBScenePackage")]
    public class GM_FBScenePackage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"battleType")]
        public uint battleType { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"userdata")]
        public uint userdata { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"fbTypeID")]
        public global::System.Collections.Generic.List<uint> fbTypeID { get; } = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Each string element is written as its own tag-4 entry: key 0x22, a length varint, then
        /// UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"filename")]
        public global::System.Collections.Generic.List<string> filename { get; } = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// endtime is unsigned at tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"endtime")]
        public uint endtime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two repeated lists of the same element type at tags 1 and 3, and an unsigned unlocksum at
    /// tag 2. The class does not relate unlocksum to either list's count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FBUnlockReturn")]
    public class GM_FBUnlockReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"unlockstate")]
        public global::System.Collections.Generic.List<GM_UnlockState> unlockstate { get; } = new global::System.Collections.Generic.List<GM_UnlockState>();
        [global::ProtoBuf.ProtoMember(2, Name = @"unlocksum")]
        public uint unlocksum { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"laststate")]
        public global::System.Collections.Generic.List<GM_UnlockState> laststate { get; } = new global::System.Collections.Generic.List<GM_UnlockState>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A property and changevalue pair of signed ints. A negative changevalue can be represented
    /// but costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FightDataChangeItem")]
    public class GM_FightDataChangeItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"property")]
        public int property { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"changevalue")]
        public int changevalue { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only the changeitems list at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FightDataChangeNotify")]
    public class GM_FightDataChangeNotify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null. Elements are appended as length-delimited tag-1 entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"changeitems")]
        public global::System.Collections.Generic.List<GM_FightDataChangeItem> changeitems { get; } = new global::System.Collections.Generic.List<GM_FightDataChangeItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares changeitems at the same tag 1 as GM_FightDataChangeNotify and adds unsigned roleID
    /// and roleType at tags 2 and 3. Bytes of the plain notify therefore decode into this class
    /// with both ids 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FightDataChangeNotifyInFB")]
    public class GM_FightDataChangeNotifyInFB : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"changeitems")]
        public global::System.Collections.Generic.List<GM_FightDataChangeItem> changeitems { get; } = new global::System.Collections.Generic.List<GM_FightDataChangeItem>();
        [global::ProtoBuf.ProtoMember(2, Name = @"roleID")]
        public uint roleID { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"roleType")]
        public uint roleType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// result is a bool at tag 1, written as a varint of 0 or 1. targetname is a string that stays
    /// null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FightMatchResult")]
    public class GM_FightMatchResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public bool result { get; set; }
        /// <summary>
        /// Never null. Decoded elements are appended in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"targetinfo")]
        public global::System.Collections.Generic.List<GM_TopFightInfo> targetinfo { get; } = new global::System.Collections.Generic.List<GM_TopFightInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"targetname")]
        public string targetname { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"targetpower")]
        public int targetpower { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"honorval")]
        public int honorval { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A bool battlestate at tag 1 and a signed lastsec int at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FightStatueChange")]
    public class GM_FightStatueChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"battlestate")]
        public bool battlestate { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"lastsec")]
        public int lastsec { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single boxCopyCount int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FinishOne")]
    public class GM_FinishOne : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"boxCopyCount")]
        public int boxCopyCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A result and objectID pair of ints at tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FlopResult")]
    public class GM_FlopResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"objectID")]
        public int objectID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ten scalar fields at tags 1 to 10, with name as the only string; name stays null when
    /// absent. The tag-10 field has key byte 0x50.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Friend")]
    public class GM_Friend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"id")]
        public int id { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"title")]
        public int title { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"profession")]
        public int profession { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"experience")]
        public int experience { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"pvplevel")]
        public int pvplevel { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"fight")]
        public int fight { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"flag")]
        public int flag { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"fb")]
        public int fb { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// playerid, friendid and infb ints at tags 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FriendFBState")]
    public class GM_FriendFBState : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"playerid")]
        public int playerid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"friendid")]
        public int friendid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"infb")]
        public int infb { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same shape as GM_FriendFBState, three ints at the same tags. Bytes of one class
    /// decode into the other, with infb landing in online.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FriendLoginState")]
    public class GM_FriendLoginState : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"playerid")]
        public int playerid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"friendid")]
        public int friendid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"online")]
        public int online { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A result int, two independent repeated GM_GangSimpleInfo lists at tags 2 and 3, and
    /// totalapply at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangApplyInfo")]
    public class GM_GangApplyInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        /// <summary>
        /// Never null. The class does not tie totalapply to the count of either list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"gangsinfo")]
        public global::System.Collections.Generic.List<GM_GangSimpleInfo> gangsinfo { get; } = new global::System.Collections.Generic.List<GM_GangSimpleInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"myganginfo")]
        public global::System.Collections.Generic.List<GM_GangSimpleInfo> myganginfo { get; } = new global::System.Collections.Generic.List<GM_GangSimpleInfo>();
        [global::ProtoBuf.ProtoMember(4, Name = @"totalapply")]
        public int totalapply { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A badgeId and has pair of ints at tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangBadge")]
    public class GM_GangBadge : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"badgeId")]
        public int badgeId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"has")]
        public int has { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleId, itemId and count at tags 1 to 3. The class places no bound on count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangBuyRequest")]
    public class GM_GangBuyRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"itemId")]
        public int itemId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"count")]
        public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleId, signFlag, skillLevel and gangContribute, each a signed int at tags 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangDataChange")]
    public class GM_GangDataChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"signFlag")]
        public int signFlag { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"skillLevel")]
        public int skillLevel { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"gangContribute")]
        public int gangContribute { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only the repeated peopledata list of GM_GangFightPeopleCount at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangFightPeople")]
    public class GM_GangFightPeople : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"peopledata")]
        public global::System.Collections.Generic.List<GM_GangFightPeopleCount> peopledata { get; } = new global::System.Collections.Generic.List<GM_GangFightPeopleCount>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A camp and people pair of ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangFightPeopleCount")]
    public class GM_GangFightPeopleCount : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"camp")]
        public int camp { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"people")]
        public int people { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares tags 1 and 3 to 8. A tag-2 field arriving on the wire is kept in the extension
    /// object. ourname and othername stay null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangFightResult")]
    public class GM_GangFightResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null. Each member entry is appended as a length-delimited tag-1 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"ourteam")]
        public global::System.Collections.Generic.List<GM_GangFightResultMember> ourteam { get; } = new global::System.Collections.Generic.List<GM_GangFightResultMember>();
        [global::ProtoBuf.ProtoMember(3, Name = @"usetime")]
        public int usetime { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"ourpeople")]
        public int ourpeople { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"ourname")]
        public string ourname { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"otherpeople")]
        public int otherpeople { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"othername")]
        public string othername { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A name string plus kill, die, honor and persent ints. The class enforces no range on
    /// persent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangFightResultMember")]
    public class GM_GangFightResultMember : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"kill")]
        public int kill { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"die")]
        public int die { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"honor")]
        public int honor { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"persent")]
        public int persent { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// apply_time and race_state ints at tags 1 and 3, plus a repeated race_time int list at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangFightTime")]
    public class GM_GangFightTime : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"apply_time")]
        public int apply_time { get; set; }
        /// <summary>
        /// Written unpacked, one key byte 0x10 per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"race_time")]
        public global::System.Collections.Generic.List<int> race_time { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"race_state")]
        public int race_state { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nine fields mixing a 64-bit gmid, ints and two strings at tags 3 and 4. The strings stay
    /// null when absent, and the class does not bound memberNum by maxMember.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangInfo")]
    public class GM_GangInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"rank")]
        public int rank { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"leaderName")]
        public string leaderName { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"lv")]
        public int lv { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"memberNum")]
        public int memberNum { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"maxMember")]
        public int maxMember { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"badgeId")]
        public int badgeId { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"isApply")]
        public int isApply { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A gangname string at tag 1 and a gangjob int at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangInfoResult")]
    public class GM_GangInfoResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gangname")]
        public string gangname { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gangjob")]
        public int gangjob { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four ints and three strings at tags 1 to 7. gangLeader, gangNotice and gangName stay null
    /// when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangIntroduction")]
    public class GM_GangIntroduction : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gangLevel")]
        public int gangLevel { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gangMembers")]
        public int gangMembers { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"gangLeader")]
        public string gangLeader { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"gangNotice")]
        public string gangNotice { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"gangName")]
        public string gangName { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"maxMembers")]
        public int maxMembers { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"gangRank")]
        public int gangRank { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A roleId and roleName pair, a 64-bit gangGmid, an operId and operName pair, and a flag int.
    /// Both strings stay null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangInvite")]
    public class GM_GangInvite : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"roleName")]
        public string roleName { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"gangGmid")]
        public long gangGmid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"operId")]
        public int operId { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"operName")]
        public string operName { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"flag")]
        public int flag { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// itemId, price and lvRequest ints. It is the element type of GM_GangShop.shopItem.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangItem")]
    public class GM_GangItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"itemId")]
        public int itemId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"price")]
        public int price { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"lvRequest")]
        public int lvRequest { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// log and time are both strings. time is not parsed or validated by this class.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangLog")]
    public class GM_GangLog : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"log")]
        public string log { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"time")]
        public string time { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A roleId int at tag 1 and a notice string at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangNoticeChange")]
    public class GM_GangNoticeChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"notice")]
        public string notice { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type, num, maxNum, price and richies at tags 1 to 5. The class does not check num against
    /// maxNum.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangOre")]
    public class GM_GangOre : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"num")]
        public int num { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"maxNum")]
        public int maxNum { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"price")]
        public int price { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"richies")]
        public int richies { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A 64-bit gmid plus a repeated GM_GangOre list at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangOreDepot")]
    public class GM_GangOreDepot : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        /// <summary>
        /// Never null. Elements are appended on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"ore")]
        public global::System.Collections.Generic.List<GM_GangOre> ore { get; } = new global::System.Collections.Generic.List<GM_GangOre>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleId, type and num ints at tags 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangOreOperate")]
    public class GM_GangOreOperate : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"num")]
        public int num { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unlike GM_ExAdditionSlot, the value property here has no @ prefix. Both compile, and both
    /// map to the contract name value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangPresent")]
    public class GM_GangPresent : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"value")]
        public int value { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// rank, a name string, job, and present at tags 1 to 4. name stays null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangPresentRank")]
    public class GM_GangPresentRank : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"rank")]
        public int rank { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"job")]
        public int job { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"present")]
        public int present { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A result int plus a repeated gangGmid list of longs at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangQuickJoin")]
    public class GM_GangQuickJoin : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        /// <summary>
        /// Written unpacked, one key byte 0x10 per element. Each element is a long varint of up to
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"gangGmid")]
        public global::System.Collections.Generic.List<long> gangGmid { get; } = new global::System.Collections.Generic.List<long>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two 64-bit ids, gmid and targetgmid, plus level, name, power and people.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRace")]
    public class GM_GangRace : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"targetgmid")]
        public long targetgmid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"power")]
        public int power { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"people")]
        public int people { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares tags 2 to 5 and 7 to 11. Fields at tags 1 or 6 are kept in the extension object.
    /// Both gang names stay null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRaceData")]
    public class GM_GangRaceData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(2, Name = @"race")]
        public int race { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"result")]
        public int result { get; set; }
        /// <summary>
        /// Never null. Each GM_MarchInfo is appended as a length-delimited tag-4 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"marchinfo")]
        public global::System.Collections.Generic.List<GM_MarchInfo> marchinfo { get; } = new global::System.Collections.Generic.List<GM_MarchInfo>();
        [global::ProtoBuf.ProtoMember(5, Name = @"joinedpeople")]
        public int joinedpeople { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"yourgangid")]
        public long yourgangid { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"readyTime")]
        public int readyTime { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"yourgangname")]
        public string yourgangname { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"othergangid")]
        public long othergangid { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"othergangname")]
        public string othergangname { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A racelist at tag 1, result and race at tags 2 and 3, and timelast at tag 7. Tags 4 to 6 are
    /// not declared.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRacePare")]
    public class GM_GangRacePare : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null. Elements are appended in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"racelist")]
        public global::System.Collections.Generic.List<GM_GangRace> racelist { get; } = new global::System.Collections.Generic.List<GM_GangRace>();
        [global::ProtoBuf.ProtoMember(2, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"race")]
        public int race { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"timelast")]
        public int timelast { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single result int at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRaceResult")]
    public class GM_GangRaceResult : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleid, profession and equipId ints, a repeated fashionInfo int list at tag 4, and a 64-bit
    /// ganggmid at tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRaceSimpleInfo")]
    public class GM_GangRaceSimpleInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleid")]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"profession")]
        public int profession { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"equipId")]
        public int equipId { get; set; }
        /// <summary>
        /// Written unpacked, with key byte 0x20 per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"fashionInfo")]
        public global::System.Collections.Generic.List<int> fashionInfo { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"ganggmid")]
        public long ganggmid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A count int, a repeated GM_GangRankInfo list at tag 2, and the caller's own rank and name at
    /// tags 3 and 4. The m_ prefixes are part of the contract names, and count is kept separately
    /// from gangrank.Count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRank")]
    public class GM_GangRank : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"gangrank")]
        public global::System.Collections.Generic.List<GM_GangRankInfo> gangrank { get; } = new global::System.Collections.Generic.List<GM_GangRankInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"m_myGangRank")]
        public int m_myGangRank { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_myGangName")]
        public string m_myGangName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares tags 1, 2, 4, 5 and 6. A tag-3 field is kept in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRankInfo")]
    public class GM_GangRankInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"m_people")]
        public int m_people { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"m_gangName")]
        public string m_gangName { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"m_level")]
        public int m_level { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"m_value")]
        public int m_value { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"m_place")]
        public int m_place { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares tags 1 to 3 and 5 to 11. A tag-4 field is kept in the extension object. name is the
    /// only string and stays null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRole")]
    public class GM_GangRole : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"rank")]
        public int rank { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name = @"lv")]
        public int lv { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name = @"vocation")]
        public int vocation { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name = @"job")]
        public int job { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name = @"lastLogin")]
        public int lastLogin { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name = @"hisRichies")]
        public int hisRichies { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name = @"power")]
        public int power { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name = @"richies")]
        public int richies { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleId, operId, job and isAgree ints at tags 1 to 4. isAgree is an int, not a bool, so
    /// values other than 0 and 1 pass through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangRoleOperate")]
    public class GM_GangRoleOperate : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"operId")]
        public int operId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"job")]
        public int job { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"isAgree")]
        public int isAgree { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A 64-bit gmid plus a repeated GM_GangItem list at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangShop")]
    public class GM_GangShop : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        /// <summary>
        /// Never null. Elements are appended during deserialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"shopItem")]
        public global::System.Collections.Generic.List<GM_GangItem> shopItem { get; } = new global::System.Collections.Generic.List<GM_GangItem>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A 64-bit gmid, a name string, and rank and power ints. It is used for both lists in
    /// GM_GangApplyInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangSimpleInfo")]
    public class GM_GangSimpleInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gmid")]
        public long gmid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"name")]
        public string name { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"rank")]
        public int rank { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"power")]
        public int power { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A resetCost int plus three separate repeated int lists at tags 2 to 4. Nothing keeps the
    /// three lists the same length or pairs their elements.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GangSkill")]
    public class GM_GangSkill : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"resetCost")]
        public int resetCost { get; set; }
        /// <summary>
        /// Written unpacked, key byte 0x10 per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"id")]
        public global::System.Collections.Generic.List<int> id { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"lv")]
        public global::System.Collections.Generic.List<int> lv { get; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"posId")]
        public global::System.Collections.Generic.List<int> posId { get; } = new global::System.Collections.Generic.List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// composertype, atype and btype ints at tags 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GemCompose")]
    public class GM_GemCompose : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"composertype")]
        public int composertype { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"atype")]
        public int atype { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"btype")]
        public int btype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shifts the request's three fields one tag up behind result. Request bytes {composertype 3,
    /// atype 7, btype 9} therefore decode here as result 3, composertype 7, atype 9, btype 0 and
    /// newgem 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GemComposeReturn")]
    public class GM_GemComposeReturn : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public int result { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name = @"composertype")]
        public int composertype { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name = @"atype")]
        public int atype { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name = @"btype")]
        public int btype { get; set; }
        /// <summary>
        /// newgem is a plain int at tag 5, with key byte 0x28.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"newgem")]
        public int newgem { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single gemtype int at tag 1. A zero gemtype and an absent tag decode the same way.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GM_GemHole")]
    public class GM_GemHole : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name = @"gemtype")]
        public int gemtype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
