/*
 * Defines the protobuf-net data contracts for tower challenge and revive messages,
 * player-to-player trade messages, trade log records and treasure messages. Each class is a plain
 * property bag. The number in each ProtoMember attribute is that field's tag on the wire, so a
 * peer reading the same schema sees the same values, and renumbering or retyping a member breaks
 * compatibility with that peer. Messages nest through object and list members: GM_towerinfo
 * carries GM_towerRecord entries, and GM_TradeLogRecord carries GMTradePeerInfo and
 * GM_TradeLogItem values. Each class also keeps an extension object, so fields it does not declare
 * survive a read followed by a re-write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
  /// <summary>
  /// One entry in a tower history: a date string, a floor number and a success flag. All three
  /// members are marked IsRequired, so protobuf-net writes each one even when it holds its default
  /// value, such as floor 0 or result false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_towerRecord")]
  public class GM_towerRecord : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null and is carried as an opaque string; nothing in this class parses or checks it as
    /// a date.
    /// </summary>
    private string _challengedate;
    /// <summary>
    /// The Name setting is the field name used for the .proto schema. On the wire only the tag
    /// number 1 and the wire type identify this value, so renaming the property is harmless but
    /// changing the number is not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"challengedate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string challengedate
    {
      get { return _challengedate; }
      set { _challengedate = value; }
    }
    private uint _floor;
    /// <summary>
    /// TwosComplement on a uint gives a plain varint: floor 5 is one byte (0x05), and floor 300 is
    /// two bytes (0xAC 0x02), because each byte carries seven bits of the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint floor
    {
      get { return _floor; }
      set { _floor = value; }
    }
    private bool _result;
    /// <summary>
    /// A bool with the default data format is written as a varint 0 or 1 under tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Holds any fields the reader finds on the wire that this class does not declare. It stays
    /// null until GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Passes the field by ref so the protobuf-net helper can assign it when it creates the store.
    /// When createIfMissing is false and nothing has been stored, no store is created. Every class
    /// below repeats this same pattern.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Tower state snapshot: the tower type, a time value, the current floor, and the history as a
  /// list of GM_towerRecord entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_towerinfo")]
  public class GM_towerinfo : global::ProtoBuf.IExtensible
  {
    private uint _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// An unsigned 32-bit value passed through unchanged; this class applies no unit or epoch
    /// conversion to it.
    /// </summary>
    private uint _lastTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint lastTime
    {
      get { return _lastTime; }
      set { _lastTime = value; }
    }
    /// <summary>
    /// The list is readonly and its property has only a getter, so protobuf-net adds decoded
    /// entries into this existing list instead of replacing it. A deserialized instance therefore
    /// always has a non-null list, which is empty when no tag-3 entries arrive. Senders fill it
    /// with Add. Each element is written as its own length-prefixed sub-message under tag 3, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly List<PBMessage.GM_towerRecord> _record = new List<PBMessage.GM_towerRecord>();
    [global::ProtoBuf.ProtoMember(3, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PBMessage.GM_towerRecord> record
    {
      get { return _record; }
    }

    /// <summary>
    /// Sent as its own required field; nothing here derives it from the entries in record.
    /// </summary>
    private uint _nowFloor;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nowFloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nowFloor
    {
      get { return _nowFloor; }
      set { _nowFloor = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Request carrying only a tower type, which is written as a varint under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_requestTowerinfo")]
  public class GM_requestTowerinfo : global::ProtoBuf.IExtensible
  {
    private uint _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Challenge request: a required tower type plus an optional usemoney flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_requestTowerChallenge")]
  public class GM_requestTowerChallenge : global::ProtoBuf.IExtensible
  {
    private uint _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue attribute both give false. protobuf-net skips writing
    /// an optional member that equals its DefaultValue, and a reader that sees no tag 2 keeps the
    /// initializer's value, so a false flag and an absent flag read the same. Keep the initializer
    /// and the attribute in step, or an omitted value would read back differently from what was
    /// set.
    /// </summary>
    private bool _usemoney = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"usemoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool usemoney
    {
      get { return _usemoney; }
      set { _usemoney = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Challenge outcome as two signed ints, a result code and a cost, both always written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TowerResult")]
  public class GM_TowerResult : global::ProtoBuf.IExtensible
  {
    private int _result;
    /// <summary>
    /// A signed int with TwosComplement is sign-extended to 64 bits before varint encoding. A
    /// result of 1 takes one byte, but -1 takes ten bytes; switching to ZigZag would change the
    /// bytes that readers of this schema expect.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _cost;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cost
    {
      get { return _cost; }
      set { _cost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Move to another floor: a floor number and a scene id, both required signed ints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GotoNextFloor")]
  public class GM_GotoNextFloor : global::ProtoBuf.IExtensible
  {
    private int _floorNum;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"floorNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int floorNum
    {
      get { return _floorNum; }
      set { _floorNum = value; }
    }
    private int _sceneId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sceneId
    {
      get { return _sceneId; }
      set { _sceneId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Floor reward with five required ints: ball type and count, buff object type, experience and
  /// gold. Each is always written, so a zero reward still costs its tag byte and one value byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TowerFloorReward")]
  public class GM_TowerFloorReward : global::ProtoBuf.IExtensible
  {
    private int _balltypeid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"balltypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int balltypeid
    {
      get { return _balltypeid; }
      set { _balltypeid = value; }
    }
    private int _ballnum;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ballnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ballnum
    {
      get { return _ballnum; }
      set { _ballnum = value; }
    }
    private int _buffobjtypeid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"buffobjtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buffobjtypeid
    {
      get { return _buffobjtypeid; }
      set { _buffobjtypeid = value; }
    }
    private int _expget;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"expget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expget
    {
      get { return _expget; }
      set { _expget = value; }
    }
    private int _goldget;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"goldget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goldget
    {
      get { return _goldget; }
      set { _goldget = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}


namespace PBMessage
{  
	/// <summary>
	/// Carries a single required cost value, written as a varint under tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NotifyReliveFee")]
	public class GM_NotifyReliveFee : global::ProtoBuf.IExtensible
	{
		private int _cost;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost
		{
		get { return _cost; }
		set { _cost = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

namespace PBMessage
{
	/// <summary>
	/// Revive reply holding only a signed result code under tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TowerRelive")]
	public class GM_TowerRelive : global::ProtoBuf.IExtensible
	{
		private int _result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
		get { return _result; }
		set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

namespace PBMessage
{
  /// <summary>
  /// Trade request naming the other party: a required peer id and an optional peer name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_RequestTrade")]
  public class GM_RequestTrade : global::ProtoBuf.IExtensible
  {
    private int _peerid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"peerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int peerid
    {
      get { return _peerid; }
      set { _peerid = value; }
    }
    /// <summary>
    /// Starts as an empty string and has DefaultValue "", so an empty name is not written, and a
    /// reader that gets no tag 2 sees "" rather than null.
    /// </summary>
    private string _peername = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"peername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string peername
    {
      get { return _peername; }
      set { _peername = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Reply to a trade request, giving a result code and the peer id it refers to. Both are always
  /// written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_RequestTradeReturn")]
  public class GM_RequestTradeReturn : global::ProtoBuf.IExtensible
  {
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _peerid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"peerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int peerid
    {
      get { return _peerid; }
      set { _peerid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// A trade id with an optional peer id. A peerid of 0 matches its DefaultValue, so it is omitted
  /// and reads back as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TradeMessage")]
  public class GM_TradeMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A long with TwosComplement is a plain varint: trade id 1 takes one byte, while ids of 2^63
    /// or more as unsigned bit patterns (negative longs) take ten.
    /// </summary>
    private long _tradeid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"tradeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tradeid
    {
      get { return _tradeid; }
      set { _tradeid = value; }
    }
    private int _peerid = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"peerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int peerid
    {
      get { return _peerid; }
      set { _peerid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// One traded slot: pack id, grid and count are always written. gmid, type and seal are optional
  /// and default to 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TradeItem")]
  public class GM_TradeItem : global::ProtoBuf.IExtensible
  {
    private int _packid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"packid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packid
    {
      get { return _packid; }
      set { _packid = value; }
    }
    private int _grid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grid
    {
      get { return _grid; }
      set { _grid = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// gmid, type and seal are each skipped on the wire when zero, so a reader cannot tell an
    /// explicit 0 from a missing field. Note that gmid and type here use tags 4 and 5, unlike
    /// GM_TradeLogItem, where the same names use tags 1 and 2.
    /// </summary>
    private long _gmid = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    private int _type = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _seal = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"seal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seal
    {
      get { return _seal; }
      set { _seal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// One side's trade offer: trade id, a silver amount and a list of GM_TradeItem entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TradeContent")]
  public class GM_TradeContent : global::ProtoBuf.IExtensible
  {
    private long _tradeid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"tradeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tradeid
    {
      get { return _tradeid; }
      set { _tradeid = value; }
    }
    /// <summary>
    /// A required 64-bit amount. Negative values are not rejected here, and they encode as ten-byte
    /// varints.
    /// </summary>
    private long _silver;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long silver
    {
      get { return _silver; }
      set { _silver = value; }
    }
    /// <summary>
    /// Get-only list that protobuf-net appends into while reading; it is never null. Items are
    /// written one sub-message each under tag 3, and an empty list writes nothing.
    /// </summary>
    private readonly List<PBMessage.GM_TradeItem> _item = new List<PBMessage.GM_TradeItem>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PBMessage.GM_TradeItem> item
    {
      get { return _item; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Lock failure: a required result code, plus an optional pack id and grid that are omitted when
  /// 0, matching their defaults.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TradeLockFail")]
  public class GM_TradeLockFail : global::ProtoBuf.IExtensible
  {
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _packid = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"packid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int packid
    {
      get { return _packid; }
      set { _packid = value; }
    }
    private int _grid = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grid
    {
      get { return _grid; }
      set { _grid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// A logged item line with gmid, type and count, all required. Because they use tags 1 to 3, it
  /// is not wire-compatible with GM_TradeItem even where the names overlap.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TradeLogItem")]
  public class GM_TradeLogItem : global::ProtoBuf.IExtensible
  {
    private long _gmid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Commit failure giving a result code, the peer id and the 64-bit trade id, all always written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TradeCommitFail")]
  public class GM_TradeCommitFail : global::ProtoBuf.IExtensible
  {
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _peerid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"peerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int peerid
    {
      get { return _peerid; }
      set { _peerid = value; }
    }
    private long _tradeid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"tradeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tradeid
    {
      get { return _tradeid; }
      set { _tradeid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Per-participant details for a trade log: platform, a ditchid string, version, account id, role
  /// level, profession type and an IP address string. All seven are required. Unlike most contracts
  /// here, the contract name has no underscore, and it matches the class name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GMTradePeerInfo")]
  public class GMTradePeerInfo : global::ProtoBuf.IExtensible
  {
    private int _platform;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// Strings start null here. Only optional members elsewhere in this file get an empty-string
    /// initializer.
    /// </summary>
    private string _ditchid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ditchid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ditchid
    {
      get { return _ditchid; }
      set { _ditchid = value; }
    }
    private string _version;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }
    private int _accountid;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int accountid
    {
      get { return _accountid; }
      set { _accountid = value; }
    }
    private int _rolelevel;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"rolelevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rolelevel
    {
      get { return _rolelevel; }
      set { _rolelevel = value; }
    }
    private int _professiontype;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"professiontype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int professiontype
    {
      get { return _professiontype; }
      set { _professiontype = value; }
    }
    /// <summary>
    /// Carried as a plain string; this class does not parse or validate the address format.
    /// </summary>
    private string _ipaddress;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"ipaddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ipaddress
    {
      get { return _ipaddress; }
      set { _ipaddress = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Audit record of a finished trade with two sides, a and b. Each side has a role id, a silver
  /// amount, a nested GMTradePeerInfo and a list of GM_TradeLogItem entries, alongside the trade
  /// id, server id and trade time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TradeLogRecord")]
  public class GM_TradeLogRecord : global::ProtoBuf.IExtensible
  {
    private long _tradeid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"tradeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tradeid
    {
      get { return _tradeid; }
      set { _tradeid = value; }
    }
    private int _serverid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int serverid
    {
      get { return _serverid; }
      set { _serverid = value; }
    }
    /// <summary>
    /// A 64-bit value copied as is; no time unit or conversion is applied here.
    /// </summary>
    private long _tradetime;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"tradetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tradetime
    {
      get { return _tradetime; }
      set { _tradetime = value; }
    }
    private int _rolea;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"rolea", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rolea
    {
      get { return _rolea; }
      set { _rolea = value; }
    }
    private int _roleb;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"roleb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleb
    {
      get { return _roleb; }
      set { _roleb = value; }
    }
    /// <summary>
    /// The a and b fields must be filled consistently: rolea, silvera, peerainfo and contenta
    /// describe one side, and their b counterparts describe the other.
    /// </summary>
    private long _silvera;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"silvera", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long silvera
    {
      get { return _silvera; }
      set { _silvera = value; }
    }
    private long _silverb;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"silverb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long silverb
    {
      get { return _silverb; }
      set { _silverb = value; }
    }
    /// <summary>
    /// The nested message is written as a length-prefixed GMTradePeerInfo under tag 8. The backing
    /// field starts null, unlike the list members, which this class creates itself.
    /// </summary>
    private PBMessage.GMTradePeerInfo _peerainfo;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"peerainfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBMessage.GMTradePeerInfo peerainfo
    {
      get { return _peerainfo; }
      set { _peerainfo = value; }
    }
    private PBMessage.GMTradePeerInfo _peerbinfo;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"peerbinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBMessage.GMTradePeerInfo peerbinfo
    {
      get { return _peerbinfo; }
      set { _peerbinfo = value; }
    }
    /// <summary>
    /// contenta and contentb are separate get-only lists under tags 10 and 11. Decoding appends
    /// into them, so each starts empty and is never null.
    /// </summary>
    private readonly List<PBMessage.GM_TradeLogItem> _contenta = new List<PBMessage.GM_TradeLogItem>();
    [global::ProtoBuf.ProtoMemberAttribute(10, Name=@"contenta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PBMessage.GM_TradeLogItem> contenta
    {
      get { return _contenta; }
    }

    private readonly List<PBMessage.GM_TradeLogItem> _contentb = new List<PBMessage.GM_TradeLogItem>();
    [global::ProtoBuf.ProtoMemberAttribute(11, Name=@"contentb", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PBMessage.GM_TradeLogItem> contentb
    {
      get { return _contentb; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// A role id with the list of treasures placed for it. Each treasure is a GM_treasureData entry
  /// under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_AllTreasure")]
  public class GM_AllTreasure : global::ProtoBuf.IExtensible
  {
    private int _roleId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    /// <summary>
    /// Get-only list created with the object; deserialization adds entries into it, and an empty
    /// list produces no bytes.
    /// </summary>
    private readonly List<PBMessage.GM_treasureData> _treasures = new List<PBMessage.GM_treasureData>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"treasures", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PBMessage.GM_treasureData> treasures
    {
      get { return _treasures; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// One treasure: an id and integer x and y positions, all required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_treasureData")]
  public class GM_treasureData : global::ProtoBuf.IExtensible
  {
    private int _treasureId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"treasureId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int treasureId
    {
      get { return _treasureId; }
      set { _treasureId = value; }
    }
    /// <summary>
    /// Coordinates use TwosComplement, so any negative position costs ten bytes on the wire, while
    /// small positive ones take a single byte.
    /// </summary>
    private int _posX;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int posX
    {
      get { return _posX; }
      set { _posX = value; }
    }
    private int _posY;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int posY
    {
      get { return _posY; }
      set { _posY = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace PBMessage
{
  /// <summary>
  /// Reward summary for a role: a gold amount and a list of GM_treaReward entries under tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_treasureAllReward")]
  public class GM_treasureAllReward : global::ProtoBuf.IExtensible
  {
    private int _roleID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleID
    {
      get { return _roleID; }
      set { _roleID = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    /// <summary>
    /// Readonly list with only a getter. Callers add entries rather than assign a new list, and
    /// protobuf-net appends decoded entries into it in wire order.
    /// </summary>
    private readonly List<PBMessage.GM_treaReward> _rewards = new List<PBMessage.GM_treaReward>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PBMessage.GM_treaReward> rewards
    {
      get { return _rewards; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
