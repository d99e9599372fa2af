/*
 * Defines protobuf-net message contracts for game traffic: another player's details, player
 * clearing, skill point and consumable hotkey updates, daily reset counts, guides, module fight
 * values, instance unlocks, system states, PVP ranks, the login queue and a group battle's reports
 * and results. Each class maps its properties to numbered wire tags through ProtoMember
 * attributes, with a private backing field for every scalar or nested message. Several messages
 * nest others as lists, such as GM_Guides holding GM_Guide items, GM_PvpRankInfo holding
 * GM_PvpRank and the two group battle wrappers holding per-player entries. Every class implements
 * IExtensible, so fields with tags it does not declare are kept through a read and write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

using System.ComponentModel;
namespace PBMessage
{
    // 查看其他玩家
    [Serializable, ProtoContract(Name = @"GM_OtherPlayerResult")]
    public class GM_OtherPlayerResult : IExtensible
    {
		
        /// <summary>
        /// Required tag 1, so protobuf-net writes targetid even when it is 0; TwosComplement is the
        /// plain varint encoding, so a negative id takes ten bytes on the wire while small positive
        /// ids take one or two.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"targetid", DataFormat = DataFormat.TwosComplement)]
        public int targetid
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        private int _targetid;
        /// <summary>
        /// roleinfo is a nested GM_CheckRoleInfo message written length-prefixed under tag 2; its
        /// fields are defined by that type, not here.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"roleinfo", DataFormat = DataFormat.Default)]
        public GM_CheckRoleInfo roleinfo {
          get { return _roleinfo; }
          set { _roleinfo = value; }
        }
        private GM_CheckRoleInfo _roleinfo;
        /// <summary>
        /// title is a required int at tag 3 with the same varint encoding as targetid.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"title", DataFormat = DataFormat.TwosComplement)]
        public int title
        {
            get { return _title; }
            set { _title = value; }
        }
        private int _title;
        /// <summary>
        /// The list is created once and has no setter; protobuf-net adds each decoded tag 4 item
        /// into this same instance, so reading into an object that already holds items appends to
        /// them instead of replacing them.
        /// </summary>
        private readonly List<GMEquipInfo> _equip = new List<GMEquipInfo>();
        [ProtoMember(4, Name = @"equip", DataFormat = DataFormat.Default)]
        public List<GMEquipInfo> equip {
          get { return _equip; }
        }
        /// <summary>
        /// Optional tag 5: with DefaultValue(null) and IsRequired false, a null ganginfo is left
        /// out when writing, and a payload without tag 5 leaves the property null after reading.
        /// </summary>
        [DefaultValue(null), ProtoMember(5, IsRequired = false, Name = @"ganginfo", DataFormat = DataFormat.Default)]
        public GM_GangInfoResult ganginfo {
          get { return _ganginfo; }
          set { _ganginfo = value; }
        }
        private GM_GangInfoResult _ganginfo;
        /// <summary>
        /// Stores fields whose tags this class does not declare, so a message read and written
        /// again keeps them.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store in extensionObject only when
        /// createIfMissing is true; with false and nothing stored it returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 后台玩家管理
    [Serializable, ProtoContract(Name = @"GM_ClearPlayer")]
    public class GM_ClearPlayer : IExtensible
    {
		
        /// <summary>
        /// Tag 1 is a repeated int written unpacked, so each id gets its own tag and varint; an
        /// empty list writes nothing, and reading a message with no tag 1 leaves the list empty
        /// rather than null.
        /// </summary>
        private readonly List<int> _roleID = new List<int>();
        /// <summary>
        /// 角色ID列表
        /// </summary>
        [ProtoMember(1, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public List<int> roleID {
          // With no setter, callers fill the list by Add or AddRange on this instance.
          get { return _roleID; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 更新技能点消息
    [Serializable, ProtoContract(Name = @"GMPlayerAppend")]
    public class GMPlayerAppend : IExtensible
    {
		
        /// <summary>
        /// 当前剩余技能点
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"remainsp", DataFormat = DataFormat.TwosComplement)]
        public int remainsp {
          get { return _remainsp; }
          set { _remainsp = value; }
        }
        private int _remainsp;
        /// <summary>
        /// totalsp, remainqp and totalqp follow at tags 2 to 4, all required, so all four counters
        /// are always written, including zeros.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"totalsp", DataFormat = DataFormat.TwosComplement)]
        public int totalsp {
          get { return _totalsp; }
          set { _totalsp = value; }
        }
        private int _totalsp;
        [ProtoMember(3, IsRequired = true, Name = @"remainqp", DataFormat = DataFormat.TwosComplement)]
        public int remainqp {
          get { return _remainqp; }
          set { _remainqp = value; }
        }
        private int _remainqp;
        [ProtoMember(4, IsRequired = true, Name = @"totalqp", DataFormat = DataFormat.TwosComplement)]
        public int totalqp {
          get { return _totalqp; }
          set { _totalqp = value; }
        }
        private int _totalqp;
        /// <summary>
        /// Tags 5 to 10 hold six consumable hotkey slots; each is optional with DefaultValue(0), so
        /// a slot holding 0 is skipped when writing and reads back as 0 when absent, which means a
        /// zero slot and an unsent slot look the same to the reader.
        /// </summary>
        [DefaultValue(0), ProtoMember(5, IsRequired = false, Name = @"consumablehotkey1", DataFormat = DataFormat.TwosComplement)]
        public int consumablehotkey1 {
          get { return _consumablehotkey1; }
          set { _consumablehotkey1 = value; }
        }
        private int _consumablehotkey1;
        [DefaultValue(0), ProtoMember(6, IsRequired = false, Name = @"consumablehotkey2", DataFormat = DataFormat.TwosComplement)]
        public int consumablehotkey2 {
          get { return _consumablehotkey2; }
          set { _consumablehotkey2 = value; }
        }
        private int _consumablehotkey2;
        [DefaultValue(0), ProtoMember(7, IsRequired = false, Name = @"consumablehotkey3", DataFormat = DataFormat.TwosComplement)]
        public int consumablehotkey3 {
          get { return _consumablehotkey3; }
          set { _consumablehotkey3 = value; }
        }
        private int _consumablehotkey3;
        [DefaultValue(0), ProtoMember(8, IsRequired = false, Name = @"consumablehotkey4", DataFormat = DataFormat.TwosComplement)]
        public int consumablehotkey4 {
          get { return _consumablehotkey4; }
          set { _consumablehotkey4 = value; }
        }
        private int _consumablehotkey4;
        [DefaultValue(0), ProtoMember(9, IsRequired = false, Name = @"consumablehotkey5", DataFormat = DataFormat.TwosComplement)]
        public int consumablehotkey5 {
          get { return _consumablehotkey5; }
          set { _consumablehotkey5 = value; }
        }
        private int _consumablehotkey5;
        [DefaultValue(0), ProtoMember(10, IsRequired = false, Name = @"consumablehotkey6", DataFormat = DataFormat.TwosComplement)]
        public int consumablehotkey6 {
          get { return _consumablehotkey6; }
          set { _consumablehotkey6 = value; }
        }
        private int _consumablehotkey6;
        /// <summary>
        /// Same unknown-field store as in the other messages; fields outside tags 1 to 10 end up
        /// here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 更新技能 信息
    [Serializable, ProtoContract(Name = @"GMUpdateSkillPoint")]
    public class GMUpdateSkillPoint : IExtensible
    {
		
        /// <summary>
        /// 当前剩余技能点
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"remainsp", DataFormat = DataFormat.TwosComplement)]
        public int remainsp {
          get { return _remainsp; }
          set { _remainsp = value; }
        }
        private int _remainsp;
        /// <summary>
        /// Tags 1 to 4 match GMPlayerAppend's first four fields in number, name and type, so either
        /// class can read those counters from the other's bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"totalsp", DataFormat = DataFormat.TwosComplement)]
        public int totalsp {
          get { return _totalsp; }
          set { _totalsp = value; }
        }
        private int _totalsp;
        [ProtoMember(3, IsRequired = true, Name = @"remainqp", DataFormat = DataFormat.TwosComplement)]
        public int remainqp {
          get { return _remainqp; }
          set { _remainqp = value; }
        }
        private int _remainqp;
        [ProtoMember(4, IsRequired = true, Name = @"totalqp", DataFormat = DataFormat.TwosComplement)]
        public int totalqp {
          get { return _totalqp; }
          set { _totalqp = value; }
        }
        private int _totalqp;
        /// <summary>
        /// canupskillcount sits at tag 11 with tags 5 to 10 undeclared; if a GMPlayerAppend payload
        /// is read into this class, its hotkey fields at those tags go into the extension object
        /// instead of any property.
        /// </summary>
        [DefaultValue(0), ProtoMember(11, IsRequired = false, Name = @"canupskillcount", DataFormat = DataFormat.TwosComplement)]
        public int canupskillcount {
          get { return _canupskillcount; }
          set { _canupskillcount = value; }
        }
        private int _canupskillcount;
        private IExtension extensionObject;
        /// <summary>
        /// Lazily creates or returns the unknown-field store for this message, as in the other
        /// classes.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 设置快捷键的可消耗道具ID
    [Serializable, ProtoContract(Name = @"GM_SetConsumableHotkey")]
    public class GM_SetConsumableHotkey : IExtensible
    {
		
        /// <summary>
        /// 快捷键位置
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"keypos", DataFormat = DataFormat.TwosComplement)]
        public int keypos {
          get { return _keypos; }
          set { _keypos = value; }
        }
        private int _keypos;
        /// <summary>
        /// type is required at tag 2 after keypos at tag 1, so both values are always sent together
        /// even when one is 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type {
          get { return _type; }
          set { _type = value; }
        }
        private int _type;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 设置快捷键的可消耗道具ID返回
    [Serializable, ProtoContract(Name = @"GM_SetConsumableHotkeyReturn")]
    public class GM_SetConsumableHotkeyReturn : IExtensible
    {
		
        /// <summary>
        /// The reply puts a required result at tag 1 and repeats keypos and type at tags 2 and 3,
        /// one tag higher than in GM_SetConsumableHotkey, so the two classes cannot read each
        /// other's bytes field for field.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result {
          get { return _result; }
          set { _result = value; }
        }
        private int _result;
        [ProtoMember(2, IsRequired = true, Name = @"keypos", DataFormat = DataFormat.TwosComplement)]
        public int keypos {
          get { return _keypos; }
          set { _keypos = value; }
        }
        private int _keypos;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type {
          get { return _type; }
          set { _type = value; }
        }
        private int _type;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 每日活动重置计数
    [Serializable, ProtoContract(Name = @"GM_NotifyAfreshDailyCount")]
    public class GM_NotifyAfreshDailyCount : IExtensible
    {
		
        /// <summary>
        /// 每日重置计数
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"afreshcount", DataFormat = DataFormat.TwosComplement)]
        public int afreshcount {
          get { return _afreshcount; }
          set { _afreshcount = value; }
        }
        /// <summary>
        /// afreshcount is the only declared field; any other tag in the payload goes to the
        /// extension object.
        /// </summary>
        private int _afreshcount;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 获取系统开启引导
    [Serializable, ProtoContract(Name = @"GM_Guides")]
    public class GM_Guides : IExtensible
    {
		
        /// <summary>
        /// count is a required uint written apart from the guides list; nothing in this class keeps
        /// it equal to guides.Count, so the two values can differ on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public uint count {
          get { return _count; }
          set { _count = value; }
        }
        private uint _count;
        /// <summary>
        /// Read-only list filled in place by protobuf-net from repeated tag 2 entries, each a
        /// length-prefixed GM_Guide.
        /// </summary>
        private readonly List<GM_Guide> _guides = new List<GM_Guide>();
        [ProtoMember(2, Name = @"guides", DataFormat = DataFormat.Default)]
        public List<GM_Guide> guides {
          get { return _guides; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    /// <summary>
    /// One guide entry, appearing in this file only as an item of GM_Guides.guides; both of its
    /// fields are required.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_Guide")]
    public class GM_Guide : IExtensible
    {
		
        /// <summary>
        /// 向导系统功能指引状态
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"guideindex", DataFormat = DataFormat.TwosComplement)]
        public int guideindex {
          get { return _guideindex; }
          set { _guideindex = value; }
        }
        private int _guideindex;
        /// <summary>
        /// systemindex at tag 2 is written even when 0 because it is required, the same as
        /// guideindex at tag 1.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"systemindex", DataFormat = DataFormat.TwosComplement)]
        public int systemindex {
          get { return _systemindex; }
          set { _systemindex = value; }
        }
        private int _systemindex;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 请求模块战斗力
    [Serializable, ProtoContract(Name = @"GM_RequestModuleFightValue")]
    public class GM_RequestModuleFightValue : IExtensible
    {
		
        /// <summary>
        /// Carries only the role id under tag 1; the answer in this file's types is
        /// GM_ModuleFightValueResult.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid {
          get { return _roleid; }
          set { _roleid = value; }
        }
        private int _roleid;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    /// <summary>
    /// One module entry in GM_ModuleFightValueResult, with id, fightvalue and fullvalue all
    /// required so each is sent even when 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ModuleFightValue")]
    public class GM_ModuleFightValue : IExtensible
    {
		
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id {
          get { return _id; }
          set { _id = value; }
        }
        private int _id;
        [ProtoMember(2, IsRequired = true, Name = @"fightvalue", DataFormat = DataFormat.TwosComplement)]
        public int fightvalue {
          get { return _fightvalue; }
          set { _fightvalue = value; }
        }
        private int _fightvalue;
        /// <summary>
        /// fullvalue at tag 3 is a separate int; nothing here relates it to fightvalue or limits
        /// either one.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"fullvalue", DataFormat = DataFormat.TwosComplement)]
        public int fullvalue {
          get { return _fullvalue; }
          set { _fullvalue = value; }
        }
        private int _fullvalue;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    /// <summary>
    /// Wrapper whose only content is the module list, so an empty list serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ModuleFightValueResult")]
    public class GM_ModuleFightValueResult : IExtensible
    {
		
        /// <summary>
        /// Each GM_ModuleFightValue is written as its own length-prefixed tag 1 entry, in list
        /// order.
        /// </summary>
        private readonly List<GM_ModuleFightValue> _modulefightvalue = new List<GM_ModuleFightValue>();
        [ProtoMember(1, Name = @"modulefightvalue", DataFormat = DataFormat.Default)]
        public List<GM_ModuleFightValue> modulefightvalue {
          get { return _modulefightvalue; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    // FB解锁
    [Serializable, ProtoContract(Name = @"GM_FBUnlock")]
    public class GM_FBUnlock : IExtensible
    {
		
        /// <summary>
        /// 副本类型
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"fbtypeid", DataFormat = DataFormat.TwosComplement)]
        public int fbtypeid {
          get { return _fbtypeid; }
          set { _fbtypeid = value; }
        }
        private int _fbtypeid;
        /// <summary>
        /// hardlevel at tag 2 is required alongside fbtypeid at tag 1, so both are always written.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"hardlevel", DataFormat = DataFormat.TwosComplement)]
        public int hardlevel {
          get { return _hardlevel; }
          set { _hardlevel = value; }
        }
        private int _hardlevel;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    // 新系统开启

    [Serializable, ProtoContract(Name = @"GM_SyetemState")]
    public class GM_SyetemState : IExtensible
    {
		
        /// <summary>
        /// GLOBAL_PARAMETER表对应的id
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"systemid", DataFormat = DataFormat.TwosComplement)]
        public int systemid {
          get { return _systemid; }
          set { _systemid = value; }
        }
        private int _systemid;
        /// <summary>
        /// 开启状态
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state {
          get { return _state; }
          set { _state = value; }
        }
        private int _state;
        /// <summary>
        /// Both systemid and state are required, so a reader always gets a value for each field,
        /// with 0 as a real value.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // PVP(国战/帮战/王城之战)前5名信息
    [Serializable, ProtoContract(Name = @"GM_PvpRank")]
    public class GM_PvpRank : IExtensible
    {
		
        /// <summary>
        /// 角色名称
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name {
          get { return _name; }
          set { _name = value; }
        }
        private string _name;
        /// <summary>
        /// rank is a required int at tag 2, written as a varint even when 0; name at tag 1 is a
        /// length-prefixed UTF-8 string.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _rank;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Pairs a role id with a list of GM_PvpRank entries; the list itself sets no limit on how many
    /// entries are sent or read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_PvpRankInfo")]
    public class GM_PvpRankInfo : IExtensible
    {
		
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId {
          get { return _roleId; }
          set { _roleId = value; }
        }
        private int _roleId;
        /// <summary>
        /// Read-only list; protobuf-net appends decoded tag 2 entries to this instance in wire
        /// order, which is the order readers see.
        /// </summary>
        private readonly List<GM_PvpRank> _rankInfo = new List<GM_PvpRank>();
        [ProtoMember(2, Name = @"rankInfo", DataFormat = DataFormat.Default)]
        public List<GM_PvpRank> rankInfo {
          get { return _rankInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

	
    // 发送登录排队信息
    [Serializable, ProtoContract(Name = @"GM_LoginQueen_Info")]
    public class GM_LoginQueen_Info : IExtensible
    {
		
        /// <summary>
        /// 当前排队人数
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"queenlen", DataFormat = DataFormat.TwosComplement)]
        public int queenlen {
          get { return _queenlen; }
          set { _queenlen = value; }
        }
        private int _queenlen;
        /// <summary>
        /// 我排在第几位
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"yourplace", DataFormat = DataFormat.TwosComplement)]
        public int yourplace {
          get { return _yourplace; }
          set { _yourplace = value; }
        }
        private int _yourplace;
        /// <summary>
        /// 预计登录时间
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"waitsec", DataFormat = DataFormat.TwosComplement)]
        public int waitsec {
          get { return _waitsec; }
          set { _waitsec = value; }
        }
        private int _waitsec;
        /// <summary>
        /// Each of the three queue fields is a required int, so queue length, position and wait
        /// time are sent even when 0.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    // 登录排队
    [Serializable, ProtoContract(Name = @"GM_Notify_Queen_Login")]
    public class GM_Notify_Queen_Login : IExtensible
    {
		
        /// <summary>
        /// roleID is the only declared field, at tag 1, and is always written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public int roleID {
          get { return _roleID; }
          set { _roleID = value; }
        }
        private int _roleID;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    // 月度活动--群殴--每日参加战场//
    [Serializable, ProtoContract(Name = @"GM_JoinQunpi_Return")]
    public class GM_JoinQunpi_Return : IExtensible
    {
        /// <summary>
        /// 是否进入群殴
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result {
          // result and lasttime are uints, so TwosComplement here is the plain unsigned varint:
          // values up to 4294967295 in at most five bytes.
          get { return _result; }
          set { _result = value; }
        }
        private uint _result;
        /// <summary>
        /// 离开群殴需要的时间
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"lasttime", DataFormat = DataFormat.TwosComplement)]
        public uint lasttime {
          get { return _lasttime; }
          set { _lasttime = value; }
        }
        private uint _lasttime;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    /// <summary>
    /// Per-player row for GM_QunPiBattleReport; all four fields are required, with roleName written
    /// as a length-prefixed UTF-8 string.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_QunPiSingleBattleReport")]
    public class GM_QunPiSingleBattleReport : IExtensible
    {
		
        /// <summary>
        /// 玩家ID
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public uint roleID {
          get { return _roleID; }
          set { _roleID = value; }
        }
        private uint _roleID;
        /// <summary>
        /// 玩家名字
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"roleName", DataFormat = DataFormat.Default)]
        public string roleName {
          get { return _roleName; }
          set { _roleName = value; }
        }
        private string _roleName;
        /// <summary>
        /// 本轮击杀
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"killed", DataFormat = DataFormat.TwosComplement)]
        public uint killed {
          get { return _killed; }
          set { _killed = value; }
        }
        private uint _killed;
        /// <summary>
        /// 本轮被击杀
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"died", DataFormat = DataFormat.TwosComplement)]
        public uint died {
          get { return _died; }
          set { _died = value; }
        }
        private uint _died;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    [Serializable, ProtoContract(Name = @"GM_QunPiBattleReport")]
    public class GM_QunPiBattleReport : IExtensible
    {
		
        /// <summary>
        /// The list places no cap on its length; it takes as many tag 1 entries as arrive and
        /// appends them to this instance.
        /// </summary>
        private readonly List<GM_QunPiSingleBattleReport> _report = new List<GM_QunPiSingleBattleReport>();
        /// <summary>
        /// 12个玩家信息
        /// </summary>
        [ProtoMember(1, Name = @"report", DataFormat = DataFormat.Default)]
        public List<GM_QunPiSingleBattleReport> report {
          get { return _report; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Repeats GM_QunPiSingleBattleReport's tags 1 to 4 with the same types, then adds profession,
    /// level and medal fields, so the first four fields of either class can be read from the
    /// other's bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_QunpiSingleResult")]
    public class GM_QunpiSingleResult : IExtensible
    {
		
        /// <summary>
        /// 玩家ID
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public uint roleID {
          get { return _roleID; }
          set { _roleID = value; }
        }
        private uint _roleID;
        /// <summary>
        /// 玩家名字
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"roleName", DataFormat = DataFormat.Default)]
        public string roleName {
          get { return _roleName; }
          set { _roleName = value; }
        }
        private string _roleName;
        /// <summary>
        /// 本轮击杀
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"killed", DataFormat = DataFormat.TwosComplement)]
        public uint killed {
          get { return _killed; }
          set { _killed = value; }
        }
        private uint _killed;
        /// <summary>
        /// 本轮被击杀
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"died", DataFormat = DataFormat.TwosComplement)]
        public uint died {
          get { return _died; }
          set { _died = value; }
        }
        private uint _died;
        /// <summary>
        /// proffessionID uses tag 5, followed by level at tag 7; tag 6 is not declared, so a tag 6
        /// field in incoming data lands in the extension object.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"proffessionID", DataFormat = DataFormat.TwosComplement)]
        public uint proffessionID {
          get { return _proffessionID; }
          set { _proffessionID = value; }
        }
        private uint _proffessionID;
        [ProtoMember(7, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level {
          get { return _level; }
          set { _level = value; }
        }
        private uint _level;
        /// <summary>
        /// 获得的勋章类型
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"objid", DataFormat = DataFormat.TwosComplement)]
        public uint objid {
          // objid and objcount at tags 8 and 9 are required uints, so both are sent even when no
          // medal was earned and both are 0.
          get { return _objid; }
          set { _objid = value; }
        }
        private uint _objid;
        /// <summary>
        /// 获得的勋章数量
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name = @"objcount", DataFormat = DataFormat.TwosComplement)]
        public uint objcount {
          get { return _objcount; }
          set { _objcount = value; }
        }
        private uint _objcount;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
	
    /// <summary>
    /// Wrapper for the per-player final results; like the other list wrappers, an empty result list
    /// writes nothing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_QunpiResult")]
    public class GM_QunpiResult : IExtensible
    {
		
        /// <summary>
        /// Read-only list that protobuf-net fills in place, one GM_QunpiSingleResult per tag 1
        /// entry.
        /// </summary>
        private readonly List<GM_QunpiSingleResult> _result = new List<GM_QunpiSingleResult>();
        /// <summary>
        /// 12个玩家信息
        /// </summary>
        [ProtoMember(1, Name = @"result", DataFormat = DataFormat.Default)]
        public List<GM_QunpiSingleResult> result {
          get { return _result; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
