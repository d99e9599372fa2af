#pragma warning disable CS1591, CS0612, CS3021

namespace PBMessage
{
    #region Messages
    [global::ProtoBuf.ProtoContract()]
    public partial class ladderPlayer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Optional field 1; IsRequired = false plus DefaultValue 0 lets the library leave a zero
        /// roleid off the wire, and a reader that finds no field 1 leaves it at 0.
        /// </summary>
        private uint _roleid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// Optional field 2; a zero place and an absent place read back the same, so 0 cannot mean
        /// a real position distinct from "not sent".
        /// </summary>
        private uint _place;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint place
        {
            get { return _place; }
            set { _place = value; }
        }
        /// <summary>
        /// Field 3 is declared with default "", but the backing field starts as null, so a message
        /// read without field 3 holds null here, not "".
        /// </summary>
        private string _playername;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string playername
        {
            get { return _playername; }
            set { _playername = value; }
        }
        /// <summary>
        /// Field 4; TwosComplement on a uint encodes as a plain varint, so small ids cost one byte
        /// (values up to 127).
        /// </summary>
        private uint _professionID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"professionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint professionID
        {
            get { return _professionID; }
            set { _professionID = value; }
        }
        private uint _level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Fields 6 and 7 are independent counters; nothing in this class keeps winning no greater
        /// than totalwin.
        /// </summary>
        private uint _winning;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"winning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint winning
        {
            get { return _winning; }
            set { _winning = value; }
        }
        private uint _totalwin;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"totalwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint totalwin
        {
            get { return _totalwin; }
            set { _totalwin = value; }
        }
        private uint _challengeLast;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"challengeLast", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint challengeLast
        {
            get { return _challengeLast; }
            set { _challengeLast = value; }
        }
        /// <summary>
        /// Field number 9 is skipped, so CDtime is field 10; renumbering it would break readers
        /// that expect 10, and a field 9 from a peer lands in the extension data.
        /// </summary>
        private uint _CDtime;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"CDtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint CDtime
        {
            get { return _CDtime; }
            set { _CDtime = value; }
        }
        /// <summary>
        /// Field 11 is a bool sent as a varint 0 or 1; false is the default and may be omitted.
        /// </summary>
        private bool _isChallenge;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"isChallenge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isChallenge
        {
            get { return _isChallenge; }
            set { _isChallenge = value; }
        }
        /// <summary>
        /// Field 12; like the other optional counters, 0 and "never sent" are indistinguishable
        /// after a round trip.
        /// </summary>
        private uint _mosteverrank;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mosteverrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint mosteverrank
        {
            get { return _mosteverrank; }
            set { _mosteverrank = value; }
        }
        private uint _fightval;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"fightval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint fightval
        {
            get { return _fightval; }
            set { _fightval = value; }
        }
        private uint _buycount;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"buycount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint buycount
        {
            get { return _buycount; }
            set { _buycount = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not know, so they survive a read-then-write
        /// round trip instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The library calls this with createIfMissing true only when it has unknown data to store,
        /// so messages with no unknown fields never allocate the store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract()]
    public partial class ladderReport : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Fields 1 to 5 are required; the hand-written writer always emits 1, 2, 4 and 5 and emits
        /// 3 only when name2 is not null.
        /// </summary>
        private bool _challenger;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"challenger", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool challenger
        {
            get { return _challenger; }
            set { _challenger = value; }
        }

        private bool _beat;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"beat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool beat
        {
            get { return _beat; }
            set { _beat = value; }
        }
        /// <summary>
        /// Required string; if it is left null the writer silently omits field 3 rather than
        /// failing, so the output lacks a required field.
        /// </summary>
        private string _name2;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"name2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name2
        {
            get { return _name2; }
            set { _name2 = value; }
        }
        /// <summary>
        /// Field 4 is a uint varint; values of 2^28 or more take five bytes on the wire.
        /// </summary>
        private uint _actionTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"actionTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint actionTime
        {
            get { return _actionTime; }
            set { _actionTime = value; }
        }
        private bool _placechange;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"placechange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool placechange
        {
            get { return _placechange; }
            set { _placechange = value; }
        }
        /// <summary>
        /// Only optional field here; the writer skips it when it is 0, so a report with place 0 and
        /// one without place read back the same.
        /// </summary>
        private int _place;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int place
        {
            get { return _place; }
            set { _place = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract()]
    public partial class ladderReportList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created eagerly, so the list is never null and readers append to it;
        /// assigning a new list is impossible, callers must Clear it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ladderReport> _reports = new global::System.Collections.Generic.List<ladderReport>();
        /// <summary>
        /// Repeated field 1, one length-prefixed ladderReport per entry, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ladderReport> reports
        {
            get { return _reports; }
        }
        /// <summary>
        /// Required field 2 sent separately from the list; nothing ties count to reports.Count, so
        /// the two can disagree.
        /// </summary>
        private int _count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract()]
    public partial class LadderRewardResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required field 1; always written, even when 0.
        /// </summary>
        private uint _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract()]
    public partial class LadderSendPrestige : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Signed int with TwosComplement: a negative value is written as a ten-byte varint (for
        /// example -1 takes 10 bytes), unlike a zigzag encoding.
        /// </summary>
        private int _value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract()]
    public partial class LadderTopList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly, never null; repeated field 1 of LadderTopPlayer entries, order kept from the
        /// wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LadderTopPlayer> _topPlayer = new global::System.Collections.Generic.List<LadderTopPlayer>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LadderTopPlayer> topPlayer
        {
            get { return _topPlayer; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract()]
    public partial class LadderTopPlayer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All five fields are required; the writer always emits 1, 3, 4 and 5 and emits name only
        /// when it is not null.
        /// </summary>
        private uint _rank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private uint _fightval;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"fightval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fightval
        {
            get { return _fightval; }
            set { _fightval = value; }
        }
        private uint _roleID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

#if DUPLICATE_COPY // SD_Area and SD_AreaList repeat the fuller declarations in 002_PBMessage/src/PBMessage.cs; never built
    [global::ProtoBuf.ProtoContract()]
    public partial class SD_Area : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required field 1; negative ids cost ten bytes on the wire because TwosComplement is used
        /// rather than zigzag.
        /// </summary>
        private int _m_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_id
        {
            get { return _m_id; }
            set { _m_id = value; }
        }
        private string _m_AreaName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_AreaName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_AreaName
        {
            get { return _m_AreaName; }
            set { _m_AreaName = value; }
        }
        /// <summary>
        /// Optional field 3; the writer omits it when 0, so 0 is the state a reader sees for "not
        /// sent".
        /// </summary>
        private int _state;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Optional field 4, same rule as state: 0 is never written.
        /// </summary>
        private int _flag;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract()]
    public partial class SD_AreaList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required field 1, written before the list; it is a separate value and is not checked
        /// against m_Area.Count.
        /// </summary>
        private int _m_Count;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Count
        {
            get { return _m_Count; }
            set { _m_Count = value; }
        }
        /// <summary>
        /// Readonly, never null; repeated field 2 of SD_Area, each length-prefixed.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SD_Area> _m_Area = new global::System.Collections.Generic.List<SD_Area>();
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SD_Area> m_Area
        {
            get { return _m_Area; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#endif

    [global::ProtoBuf.ProtoContract()]
    public partial class SendChallengeResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required field 1 sent as 0 or 1; false is still written because the field is required.
        /// </summary>
        private bool _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
        private uint _targetRoleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"targetRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint targetRoleID
        {
            get { return _targetRoleID; }
            set { _targetRoleID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

}
#pragma warning restore CS1591, CS0612, CS3021
