/*
 * Defines protobuf-net message contracts: small request and result messages built from role ids,
 * other ids and counters, plus one wide role snapshot with level, hit and mana points, experience
 * and many combat and resistance values. Each class is a plain holder of backing fields behind
 * get/set properties, and protobuf-net reads the ProtoMember attributes to map each property to a
 * numbered wire field. The numbers, not the property names or the declaration order, define the
 * binary format. Optional members carry a DefaultValue equal to their field initializer so that
 * unchanged values can be skipped, while required members are always written. Every class
 * implements IExtensible over its own private field so that wire fields it does not declare
 * survive a read and re-write.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
    /// <summary>
    /// GM_RoleIdRequest
    /// </summary>
    [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GM_RoleIdRequest")]
  public class GM_RoleIdRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Optional string at field 2. Starting it at "" matches the DefaultValue below, so an empty ip
    /// is not written. A reader that finds no field 2 keeps this initializer and sees "" rather
    /// than null.
    /// </summary>
    private string _ip = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ip
    {
      get { return _ip; }
      set { _ip = value; }
    }
    /// <summary>
    /// Optional int at field 3 with a zero default. A zero userId is dropped from the output, so a
    /// reader cannot tell zero from absent. A value such as 5 costs two bytes: the key 0x18
    /// ((3&lt;&lt;3)|0) and the varint 0x05.
    /// </summary>
    private int _userId = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative userId is sign-extended to 64 bits and
    /// takes ten bytes on the wire; only non-negative values stay short.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    
    /// <summary>
    /// Required field 1, although declared third. protobuf-net orders its output by field number,
    /// so roleId is written first, and because it is required it is written even when zero.
    /// </summary>
    private int _roleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    
        
    /// <summary>
    /// Optional 64-bit field 4. A value of 2^40 needs six varint bytes plus one key byte. Example:
    /// roleId 7 with every other member at its default serializes to just 08 07, because the three
    /// optional members are skipped.
    /// </summary>
    private long _userGmid = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userGmid
    {
      get { return _userGmid; }
      set { _userGmid = value; }
    }
      /// <summary>
      /// Unknown-field store for this message. It stays null until protobuf-net asks for it with
      /// createIfMissing set, for example when reading a field number this class does not declare.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Explicit IExtensible implementation that passes the field by reference to
    /// Extensible.GetExtensionObject, which can assign a new store into it. Keeping unknown fields
    /// here lets a message carrying extra fields be read and sent on without losing them.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
    /// <summary>
    /// GM_GmidRequest
    /// </summary>

    [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GM_GmidRequest")]
  public class GM_GmidRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both members of this message are required, so a serialized instance always contains field 1
    /// and field 2, even when either is zero.
    /// </summary>
    private int _roleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    /// <summary>
    /// Required 64-bit field 2. A value up to 127 fits in one byte after the key 0x10, while any
    /// negative value takes ten bytes because TwosComplement sign-extends it.
    /// </summary>
    private long _gmid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
      /// <summary>
      /// Each instance has its own unknown-field store; it is not shared between messages or
      /// between instances.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
    
    /// <summary>
    /// GM_GMTOOL_PLUG
    /// </summary>

    [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GM_GMTOOL_PLUG")]
  public class GM_GMTOOL_PLUG : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required string at field 1 with no initializer, so a freshly constructed instance holds
    /// null. A set value is written length-delimited: the key 0x0A, the UTF-8 byte count, then the
    /// bytes, so "ab" becomes 0A 02 61 62.
    /// </summary>
    private string _plugname;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"plugname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string plugname
    {
      get { return _plugname; }
      set { _plugname = value; }
    }
      private global::ProtoBuf.IExtension extensionObject;
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
    
    /// <summary>
    /// GM_Request
    /// </summary>

    [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GM_Request")]
  public class GM_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single required int at field 1, so the whole message is the key byte 0x08 plus one varint. A
    /// value of 300 serializes as 08 AC 02, and 0 still goes out as 08 00.
    /// </summary>
    private int _request;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int request
    {
      get { return _request; }
      set { _request = value; }
    }
      private global::ProtoBuf.IExtension extensionObject;
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

      
    
    /// <summary>
    /// GM_CheckTime
    /// </summary>

    [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GM_CheckTime")]
  public class GM_CheckTime : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required 64-bit field 1. The contract fixes no unit or base for it, so the number is carried
    /// exactly as the sender set it.
    /// </summary>
    private long _timet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"timet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timet
    {
      get { return _timet; }
      set { _timet = value; }
    }
    /// <summary>
    /// Required 64-bit field 2, written after timet because of its higher number. For example,
    /// timet 1 and nowtick 2 give 08 01 10 02. Values near the top of the long range, or negative
    /// ones, take up to ten bytes each.
    /// </summary>
    private long _nowtick;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nowtick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nowtick
    {
      get { return _nowtick; }
      set { _nowtick = value; }
    }
      private global::ProtoBuf.IExtension extensionObject;
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
    
    /// <summary>
    /// GM_BuyTiredResult
    /// </summary>

    [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GM_BuyTiredResult")]
  public class GM_BuyTiredResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All three members of this result are required ints, so every serialized instance holds the
    /// keys 0x08, 0x10 and 0x18 in that order, each followed by a varint, zeros included.
    /// </summary>
    private int _m_result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_result
    {
      get { return _m_result; }
      set { _m_result = value; }
    }
    /// <summary>
    /// Field 2. No range is checked here, so a negative count is carried as is and costs ten value
    /// bytes.
    /// </summary>
    private int _hasbuy_times;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hasbuy_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hasbuy_times
    {
      get { return _hasbuy_times; }
      set { _hasbuy_times = value; }
    }
    /// <summary>
    /// Field 3. Because it is required, a zero value is still sent, as 18 00, rather than omitted.
    /// </summary>
    private int _nextneedgold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nextneedgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextneedgold
    {
      get { return _nextneedgold; }
      set { _nextneedgold = value; }
    }
      private global::ProtoBuf.IExtension extensionObject;
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
    
    /// <summary>
    /// GM_BattleRoleInfo
    /// </summary>

    [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"GM_BattleRoleInfo")]
  public class GM_BattleRoleInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wide snapshot whose only required members are roleId (1) and fbTypeID (42). Every other
    /// member is optional with a zero, false or empty default. A sender that fills only a few stats
    /// therefore produces a short message, and the reader gets the default for each stat that was
    /// not sent.
    /// </summary>
    private int _roleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    /// <summary>
    /// Required, but numbered 42, outside the one-byte-key range of 1 to 15. Its key 336
    /// ((42&lt;&lt;3)|0) encodes as D0 02. protobuf-net still writes it in number order: after
    /// fields 1 to 16 and before 43 to 45 and the stats numbered 100 and up.
    /// </summary>
    private int _fbTypeID;
    [global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"fbTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fbTypeID
    {
      get { return _fbTypeID; }
      set { _fbTypeID = value; }
    }
    /// <summary>
    /// Optional long at field 2, kept apart from the int roleId. A zero typeID is omitted.
    /// </summary>
    private long _typeID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long typeID
    {
      get { return _typeID; }
      set { _typeID = value; }
    }
    /// <summary>
    /// An empty name is treated as the default and not written, and the initializer keeps a new
    /// instance's name non-null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// A uint under TwosComplement encodes as an unsigned varint. Values up to 127 take one byte
    /// and the full uint range at most five, with no sign extension.
    /// </summary>
    private uint _professionID = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"professionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint professionID
    {
      get { return _professionID; }
      set { _professionID = value; }
    }
    private uint _level = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _maxHp = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint maxHp
    {
      get { return _maxHp; }
      set { _maxHp = value; }
    }
    /// <summary>
    /// hp and maxHp are independent fields. Nothing here keeps hp at or below maxHp, so whatever
    /// pair the sender sets is carried as is.
    /// </summary>
    private uint _hp = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    private uint _maxMp = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint maxMp
    {
      get { return _maxMp; }
      set { _maxMp = value; }
    }
    /// <summary>
    /// As with hp, no relation to maxMp is kept; both are optional uints whose zero is omitted.
    /// </summary>
    private uint _mp = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mp
    {
      get { return _mp; }
      set { _mp = value; }
    }
    private uint _upgradeExp = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"upgradeExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint upgradeExp
    {
      get { return _upgradeExp; }
      set { _upgradeExp = value; }
    }
    /// <summary>
    /// exp (field 11) and upgradeExp (field 10) are separate values with no relation checked in
    /// this class.
    /// </summary>
    private uint _exp = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// Field 16 is the first number past 15, so its key takes two bytes, 80 01, while fields 1 to
    /// 11 take one.
    /// </summary>
    private uint _riderId = default(uint);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"riderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint riderId
    {
      get { return _riderId; }
      set { _riderId = value; }
    }
    
    /// <summary>
    /// Start of the int stats numbered 100 to 151, one per property in declaration order. Every key
    /// in this block takes two bytes; for example, strength's key is 800 ((100&lt;&lt;3)|0),
    /// written A0 06.
    /// </summary>
    private int _strength = default(int);
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strength
    {
      get { return _strength; }
      set { _strength = value; }
    }
    /// <summary>
    /// The signed stats also use TwosComplement, so an intellect of -1 costs two key bytes plus ten
    /// value bytes, while zero is omitted.
    /// </summary>
    private int _intellect = default(int);
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"intellect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int intellect
    {
      get { return _intellect; }
      set { _intellect = value; }
    }
    private int _stamina = default(int);
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    private int _spirit = default(int);
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"spirit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int spirit
    {
      get { return _spirit; }
      set { _spirit = value; }
    }
    private int _phyattack = default(int);
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"phyattack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int phyattack
    {
      get { return _phyattack; }
      set { _phyattack = value; }
    }
    private int _magattack = default(int);
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"magattack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int magattack
    {
      get { return _magattack; }
      set { _magattack = value; }
    }
    private int _indattack = default(int);
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"indattack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int indattack
    {
      get { return _indattack; }
      set { _indattack = value; }
    }
    private int _phydefense = default(int);
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"phydefense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int phydefense
    {
      get { return _phydefense; }
      set { _phydefense = value; }
    }
    private int _magdefense = default(int);
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"magdefense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int magdefense
    {
      get { return _magdefense; }
      set { _magdefense = value; }
    }
    private int _phycritical = default(int);
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"phycritical", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int phycritical
    {
      get { return _phycritical; }
      set { _phycritical = value; }
    }
    private int _magcritical = default(int);
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"magcritical", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int magcritical
    {
      get { return _magcritical; }
      set { _magcritical = value; }
    }
    private int _hit = default(int);
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hit
    {
      get { return _hit; }
      set { _hit = value; }
    }
    private int _dodge = default(int);
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dodge
    {
      get { return _dodge; }
      set { _dodge = value; }
    }
    private int _blocking = default(int);
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"blocking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blocking
    {
      get { return _blocking; }
      set { _blocking = value; }
    }
    /// <summary>
    /// Attack speed and cast speed are plain ints at 114 and 115; no scaling or limit is applied in
    /// this class.
    /// </summary>
    private int _attspeed = default(int);
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"attspeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attspeed
    {
      get { return _attspeed; }
      set { _attspeed = value; }
    }
    private int _castspeed = default(int);
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"castspeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int castspeed
    {
      get { return _castspeed; }
      set { _castspeed = value; }
    }
    /// <summary>
    /// Two separate move-speed fields, 116 and 117, each optional with a zero default.
    /// </summary>
    private int _copymovespeed = default(int);
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"copymovespeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int copymovespeed
    {
      get { return _copymovespeed; }
      set { _copymovespeed = value; }
    }
    private int _townmovespeed = default(int);
    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"townmovespeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int townmovespeed
    {
      get { return _townmovespeed; }
      set { _townmovespeed = value; }
    }
    private int _magresistance = default(int);
    [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"magresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int magresistance
    {
      get { return _magresistance; }
      set { _magresistance = value; }
    }
    private int _hprecover = default(int);
    [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"hprecover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hprecover
    {
      get { return _hprecover; }
      set { _hprecover = value; }
    }
    private int _mprecover = default(int);
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"mprecover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mprecover
    {
      get { return _mprecover; }
      set { _mprecover = value; }
    }
    private int _spasticity = default(int);
    [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"spasticity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int spasticity
    {
      get { return _spasticity; }
      set { _spasticity = value; }
    }
    private int _rigidity = default(int);
    [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"rigidity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rigidity
    {
      get { return _rigidity; }
      set { _rigidity = value; }
    }
    /// <summary>
    /// The reinforce and resistance pairs occupy the consecutive numbers 123 to 130 in the order
    /// ice, fire, light, dark, with reinforce before resistance in each pair.
    /// </summary>
    private int _icereinforce = default(int);
    [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"icereinforce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icereinforce
    {
      get { return _icereinforce; }
      set { _icereinforce = value; }
    }
    private int _iceresistance = default(int);
    [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"iceresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iceresistance
    {
      get { return _iceresistance; }
      set { _iceresistance = value; }
    }
    private int _firereinforce = default(int);
    [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"firereinforce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firereinforce
    {
      get { return _firereinforce; }
      set { _firereinforce = value; }
    }
    private int _fireresistance = default(int);
    [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"fireresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fireresistance
    {
      get { return _fireresistance; }
      set { _fireresistance = value; }
    }
    private int _lightreinforce = default(int);
    [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"lightreinforce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lightreinforce
    {
      get { return _lightreinforce; }
      set { _lightreinforce = value; }
    }
    private int _lightresistance = default(int);
    [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"lightresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lightresistance
    {
      get { return _lightresistance; }
      set { _lightresistance = value; }
    }
    private int _darkreinforce = default(int);
    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"darkreinforce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int darkreinforce
    {
      get { return _darkreinforce; }
      set { _darkreinforce = value; }
    }
    private int _darkresistance = default(int);
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"darkresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int darkresistance
    {
      get { return _darkresistance; }
      set { _darkresistance = value; }
    }
    private int _carryweight = default(int);
    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"carryweight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int carryweight
    {
      get { return _carryweight; }
      set { _carryweight = value; }
    }
    private int _superrigidity = default(int);
    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"superrigidity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int superrigidity
    {
      get { return _superrigidity; }
      set { _superrigidity = value; }
    }
    /// <summary>
    /// The status resistances run from 133 to 149 without a gap. A new member must take a number
    /// not used in this class, because reusing one would make existing data decode into the wrong
    /// property.
    /// </summary>
    private int _bleedresistance = default(int);
    [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"bleedresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bleedresistance
    {
      get { return _bleedresistance; }
      set { _bleedresistance = value; }
    }
    private int _intoxresistance = default(int);
    [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"intoxresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int intoxresistance
    {
      get { return _intoxresistance; }
      set { _intoxresistance = value; }
    }
    private int _elecresistance = default(int);
    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"elecresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int elecresistance
    {
      get { return _elecresistance; }
      set { _elecresistance = value; }
    }
    private int _scorchresistance = default(int);
    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"scorchresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int scorchresistance
    {
      get { return _scorchresistance; }
      set { _scorchresistance = value; }
    }
    private int _frozenresistance = default(int);
    [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"frozenresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int frozenresistance
    {
      get { return _frozenresistance; }
      set { _frozenresistance = value; }
    }
    private int _vertigoresistance = default(int);
    [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"vertigoresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vertigoresistance
    {
      get { return _vertigoresistance; }
      set { _vertigoresistance = value; }
    }
    private int _tieresistance = default(int);
    [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"tieresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tieresistance
    {
      get { return _tieresistance; }
      set { _tieresistance = value; }
    }
    private int _sleepresistance = default(int);
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"sleepresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sleepresistance
    {
      get { return _sleepresistance; }
      set { _sleepresistance = value; }
    }
    private int _petriresistance = default(int);
    [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"petriresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int petriresistance
    {
      get { return _petriresistance; }
      set { _petriresistance = value; }
    }
    private int _sensresistance = default(int);
    [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"sensresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sensresistance
    {
      get { return _sensresistance; }
      set { _sensresistance = value; }
    }
    private int _slowresistance = default(int);
    [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"slowresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int slowresistance
    {
      get { return _slowresistance; }
      set { _slowresistance = value; }
    }
    private int _chaosresistance = default(int);
    [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"chaosresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chaosresistance
    {
      get { return _chaosresistance; }
      set { _chaosresistance = value; }
    }
    private int _curseresistance = default(int);
    [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"curseresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curseresistance
    {
      get { return _curseresistance; }
      set { _curseresistance = value; }
    }
    private int _disarmresistance = default(int);
    [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"disarmresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int disarmresistance
    {
      get { return _disarmresistance; }
      set { _disarmresistance = value; }
    }
    private int _sunderresistance = default(int);
    [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"sunderresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sunderresistance
    {
      get { return _sunderresistance; }
      set { _sunderresistance = value; }
    }
    private int _silentresistance = default(int);
    [global::ProtoBuf.ProtoMember(148, IsRequired = false, Name=@"silentresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int silentresistance
    {
      get { return _silentresistance; }
      set { _silentresistance = value; }
    }
    private int _dreadresistance = default(int);
    [global::ProtoBuf.ProtoMember(149, IsRequired = false, Name=@"dreadresistance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dreadresistance
    {
      get { return _dreadresistance; }
      set { _dreadresistance = value; }
    }
    /// <summary>
    /// Fields 150 and 151 close the numbered stat block; 151 is the highest field number in the
    /// class.
    /// </summary>
    private int _ignorephyattack = default(int);
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"ignorephyattack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ignorephyattack
    {
      get { return _ignorephyattack; }
      set { _ignorephyattack = value; }
    }
    private int _ignoremagattack = default(int);
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"ignoremagattack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ignoremagattack
    {
      get { return _ignoremagattack; }
      set { _ignoremagattack = value; }
    }
    /// <summary>
    /// Declared after the stats but numbered 43, so on the wire camps, type and iszero come right
    /// after fbTypeID and before strength.
    /// </summary>
    private int _camps = default(int);
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"camps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int camps
    {
      get { return _camps; }
      set { _camps = value; }
    }
    /// <summary>
    /// Optional int at field 44; its property name is type and its wire name is "type", and the
    /// wire itself carries only the number.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Bool at field 45 with false as its default, so only true is sent: the two-byte key E8 02
    /// followed by 01.
    /// </summary>
    private bool _iszero = default(bool);
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"iszero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool iszero
    {
      get { return _iszero; }
      set { _iszero = value; }
    }
      /// <summary>
      /// Unknown-field store for the snapshot. Fields 12 to 15, 17 to 41 and 46 to 99 are not
      /// declared, so any such fields a sender includes land here instead of in a property.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// protobuf-net calls this when it meets or writes those extra fields. Passing false returns
    /// the current store, which stays null if no unknown field has been read into this instance.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
