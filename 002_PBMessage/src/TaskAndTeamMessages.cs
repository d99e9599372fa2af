/*
 * Declares protobuf-net message contracts for task and team traffic. Each class only holds data:
 * its public properties carry ProtoMember tags, and the serializer does all reading and writing.
 * Messages nest by reference. For example, a team list holds team infos, which hold player infos,
 * and two task messages hold lists of GMTask or GMTaskCondition contracts. No class has logic or
 * shared state. Each keeps its own extension buffer, so fields with undeclared tags survive a
 * decode and re-encode. Tag numbers, not member order or property names, define the wire layout,
 * so renumbering a tag breaks compatibility with any peer using the old numbers.
 */
namespace PBMessage {
  /// <summary>
  /// Carries a count and a repeated list of tasks. m_Count is its own field, and nothing in this
  /// class ties it to m_Tasks.Count, so the two values can disagree on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMTaskCollect")]
  public class GMTaskCollect : global::ProtoBuf.IExtensible {
    private uint _m_Count;
    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 even when the count is 0. TwosComplement on a uint
    /// is a plain varint, so 0 takes one byte after the key and 300 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint m_Count {
      get { return _m_Count; }
      set { _m_Count = value; }
    }
    /// <summary>
    /// The list is readonly and has only a getter. A new instance starts with an empty list rather
    /// than null, and during decoding protobuf-net adds items to this same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMTask> _m_Tasks = new global::System.Collections.Generic.List<GMTask>();
    /// <summary>
    /// There is no IsPacked, so each task is written as its own length-delimited entry under tag 2.
    /// An empty list writes nothing at all, so a receiver cannot tell an empty list from an absent
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_Tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMTask> m_Tasks {
      get { return _m_Tasks; }
    }

    /// <summary>
    /// Stores fields read from the wire whose tags this class does not declare, so re-serializing
    /// the object writes them back out. It stays null until something asks for it with
    /// createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it can be called only through IExtensible.
    /// Passing the field by ref lets Extensible.GetExtensionObject create the buffer on demand and
    /// store it back here.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports a task by ID, together with a finish state and a description. All three fields are
  /// required, so each is written even when it holds 0 or an empty value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_Task_Finsh")]
  public class GM_Task_Finsh : global::ProtoBuf.IExtensible {
    private long _m_TaskID;
    /// <summary>
    /// A long encoded as a varint without ZigZag, so a negative ID such as -1 costs ten bytes,
    /// while a small positive ID costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_TaskID {
      get { return _m_TaskID; }
      set { _m_TaskID = value; }
    }
    /// <summary>
    /// Typed uint, so the contract cannot express a negative state; values 0 to 127 fit in a single
    /// varint byte.
    /// </summary>
    private uint _m_FinshState;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_FinshState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint m_FinshState {
      get { return _m_FinshState; }
      set { _m_FinshState = value; }
    }
    private string _m_TaskDescribe;
    /// <summary>
    /// DataFormat.Default on a string means a length-prefixed UTF-8 field; the backing field starts
    /// as null on a new instance.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"m_TaskDescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_TaskDescribe {
      get { return _m_TaskDescribe; }
      set { _m_TaskDescribe = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a required uint with an optional m_gmid that is dropped from the wire when it equals 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TaskResult")]
  public class GM_TaskResult : global::ProtoBuf.IExtensible {
    private uint _m_byte;
    /// <summary>
    /// Any uint is accepted here; values up to 127 take one varint byte, and the largest values
    /// take five.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_byte", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint m_byte {
      get { return _m_byte; }
      set { _m_byte = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue both give 0, so a new instance and a decoded message that
    /// lacked tag 2 hold the same value.
    /// </summary>
    private long _m_gmid = default(long);
    /// <summary>
    /// IsRequired = false together with DefaultValue(0) makes protobuf-net omit the field when it
    /// is 0, so a receiver that reads 0 cannot tell an explicit 0 from a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long m_gmid {
      get { return _m_gmid; }
      set { _m_gmid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps one required long identifier. Because it is required, even an ID of 0 is sent, so the
  /// body is at least two bytes: one key byte and one value byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_AcceptTask")]
  public class GM_AcceptTask : global::ProtoBuf.IExtensible {
    private long _m_gmid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_gmid {
      get { return _m_gmid; }
      set { _m_gmid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries the same required m_gmid at tag 1 as GM_AcceptTask, plus a signed int at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_CommitTask")]
  public class GM_CommitTask : global::ProtoBuf.IExtensible {
    private long _m_gmid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_gmid {
      get { return _m_gmid; }
      set { _m_gmid = value; }
    }
    private int _m_object;
    /// <summary>
    /// A signed int with TwosComplement rather than ZigZag: -1 is sign-extended to 64 bits and
    /// takes ten varint bytes, while 1 takes one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_object", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_object {
      get { return _m_object; }
      set { _m_object = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps one required int NPCID at tag 1; as with m_object, a negative value costs ten bytes on
  /// the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TalkEvent")]
  public class GM_TalkEvent : global::ProtoBuf.IExtensible {
    private int _NPCID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"NPCID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NPCID {
      get { return _NPCID; }
      set { _NPCID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three required ints at tags 1 to 3. objectCount is signed, so nothing in the contract stops a
  /// zero or negative count from being sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_CommitObject")]
  public class GM_CommitObject : global::ProtoBuf.IExtensible {
    private int _NPCID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"NPCID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NPCID {
      get { return _NPCID; }
      set { _NPCID = value; }
    }
    private int _objectID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"objectID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int objectID {
      get { return _objectID; }
      set { _objectID = value; }
    }
    private int _objectCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"objectCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int objectCount {
      get { return _objectCount; }
      set { _objectCount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a single required int at tag 1; it is written even when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_AllocTask")]
  public class GM_AllocTask : global::ProtoBuf.IExtensible {
    private int _m_tasktypeID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_tasktypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_tasktypeID {
      get { return _m_tasktypeID; }
      set { _m_tasktypeID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a required long with a repeated list of GMTaskCondition entries. As with m_Tasks, the
  /// list is never null, is filled in place during decoding, and writes each element as its own
  /// tag-2 entry.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GMUpdateTaskCondition")]
  public class GMUpdateTaskCondition : global::ProtoBuf.IExtensible {
    private long _m_GMID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_GMID {
      get { return _m_GMID; }
      set { _m_GMID = value; }
    }
    private readonly global::System.Collections.Generic.List<GMTaskCondition> _m_condition = new global::System.Collections.Generic.List<GMTaskCondition>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"m_condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMTaskCondition> m_condition {
      get { return _m_condition; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tag 2 is declared here before tag 1. protobuf-net identifies members by tag, so the order of
  /// declaration has no effect on what the fields mean on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SM_Task_Collect")]
  public class SM_Task_Collect : global::ProtoBuf.IExtensible {
    private uint _m_RoleID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint m_RoleID {
      get { return _m_RoleID; }
      set { _m_RoleID = value; }
    }
    /// <summary>
    /// Each byte[] is an opaque length-delimited entry under tag 1. The serializer never looks
    /// inside it, so its contents must be decoded by whatever format produced them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _m_Task = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"m_Task", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> m_Task {
      get { return _m_Task; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Eleven required fields: five ints for the ID, level and three times, then six longs for three
  /// silver and three experience values. Every tag is at most 15, so every key is one byte, and a
  /// default instance encodes to eleven key-value pairs, 22 bytes in all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SM_TaskTempData")]
  public class SM_TaskTempData : global::ProtoBuf.IExtensible {
    private int _taskID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"taskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int taskID {
      get { return _taskID; }
      set { _taskID = value; }
    }
    private int _acceptedLevel;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"acceptedLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int acceptedLevel {
      get { return _acceptedLevel; }
      set { _acceptedLevel = value; }
    }
    private int _acceptingTime;
    /// <summary>
    /// A plain int; this contract sets no unit or epoch, and a negative value would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"acceptingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int acceptingTime {
      get { return _acceptingTime; }
      set { _acceptingTime = value; }
    }
    private int _acceptedTime;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"acceptedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int acceptedTime {
      get { return _acceptedTime; }
      set { _acceptedTime = value; }
    }
    private int _completingTime;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"completingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int completingTime {
      get { return _completingTime; }
      set { _completingTime = value; }
    }
    private long _acceptingSilver;
    /// <summary>
    /// Silver and experience values are long, so amounts beyond int range fit. For example,
    /// 3,000,000,000 encodes as a five-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"acceptingSilver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long acceptingSilver {
      get { return _acceptingSilver; }
      set { _acceptingSilver = value; }
    }
    private long _acceptedSilver;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"acceptedSilver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long acceptedSilver {
      get { return _acceptedSilver; }
      set { _acceptedSilver = value; }
    }
    private long _completingSilver;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"completingSilver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long completingSilver {
      get { return _completingSilver; }
      set { _completingSilver = value; }
    }
    private long _acceptingExp;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"acceptingExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long acceptingExp {
      get { return _acceptingExp; }
      set { _acceptingExp = value; }
    }
    private long _acceptedExp;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"acceptedExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long acceptedExp {
      get { return _acceptedExp; }
      set { _acceptedExp = value; }
    }
    private long _completingExp;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name=@"completingExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long completingExp {
      get { return _completingExp; }
      set { _completingExp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a repeated list of SM_TaskTempData, each written as a nested length-delimited message
  /// under tag 1. With an empty list, the whole message encodes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SM_AllTaskTempData")]
  public class SM_AllTaskTempData : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<SM_TaskTempData> _tempData = new global::System.Collections.Generic.List<SM_TaskTempData>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"tempData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SM_TaskTempData> tempData {
      get { return _tempData; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Names one role by uint ID at tag 1; an ID of 0 is still written because the field is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_KickOutPlayer")]
  public class GM_KickOutPlayer : global::ProtoBuf.IExtensible {
    private uint _kickOutRoleID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"kickOutRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint kickOutRoleID {
      get { return _kickOutRoleID; }
      set { _kickOutRoleID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a required uint teamID at tag 1, the same shape as GM_JoinTeam and GM_DissolveTeam.
  /// Equal IDs give identical bytes, so the payload alone cannot tell these three apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_Notify_KickOut")]
  public class GM_Notify_KickOut : global::ProtoBuf.IExtensible {
    private uint _teamID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint teamID {
      get { return _teamID; }
      set { _teamID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single required uint result at tag 1; this contract does not define what each value means.
  /// Its wire layout matches GM_CreateTeamResult.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TeamResult")]
  public class GM_TeamResult : global::ProtoBuf.IExtensible {
    private uint _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result {
      get { return _result; }
      set { _result = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_JoinTeam")]
  public class GM_JoinTeam : global::ProtoBuf.IExtensible {
    private uint _teamID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint teamID {
      get { return _teamID; }
      set { _teamID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three required uints. chapterid sits at tag 3 here but at tag 1 in GM_TeamRequest, so the two
  /// contracts do not share a layout despite sharing the name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_CreateTeam")]
  public class GM_CreateTeam : global::ProtoBuf.IExtensible {
    private uint _fbtypeid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint fbtypeid {
      get { return _fbtypeid; }
      set { _fbtypeid = value; }
    }
    private uint _hardlevel;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint hardlevel {
      get { return _hardlevel; }
      set { _hardlevel = value; }
    }
    private uint _chapterid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"chapterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint chapterid {
      get { return _chapterid; }
      set { _chapterid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_CreateTeamResult")]
  public class GM_CreateTeamResult : global::ProtoBuf.IExtensible {
    private uint _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result {
      get { return _result; }
      set { _result = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_DissolveTeam")]
  public class GM_DissolveTeam : global::ProtoBuf.IExtensible {
    private uint _teamID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint teamID {
      get { return _teamID; }
      set { _teamID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes one team member with required scalars and a string at tags 1 to 6, plus a repeated
  /// list at tag 7. It is nested inside GM_TeamInfo and GM_BroadCast.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TeamPlayerInfo")]
  public class GM_TeamPlayerInfo : global::ProtoBuf.IExtensible {
    private uint _roleID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint roleID {
      get { return _roleID; }
      set { _roleID = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }
    private uint _professionid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"professionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint professionid {
      get { return _professionid; }
      set { _professionid = value; }
    }
    private string _name;
    /// <summary>
    /// A required string, written length-prefixed in UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private uint _tiredvalue;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"tiredvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint tiredvalue {
      get { return _tiredvalue; }
      set { _tiredvalue = value; }
    }
    /// <summary>
    /// fashionInfo is declared before equipId but holds tag 7. It is a repeated int without
    /// IsPacked, so each value gets its own one-byte key, and the entries 1, 2, 3 cost six bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _fashionInfo = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"fashionInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> fashionInfo {
      get { return _fashionInfo; }
    }

    private int _equipId;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equipId {
      get { return _equipId; }
      set { _equipId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// teamID takes tag 4 even though it is declared first; fbtypeID, hardlevel and players use tags
  /// 1 to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TeamInfo")]
  public class GM_TeamInfo : global::ProtoBuf.IExtensible {
    private uint _teamID;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint teamID {
      get { return _teamID; }
      set { _teamID = value; }
    }
    private uint _fbtypeID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"fbtypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint fbtypeID {
      get { return _fbtypeID; }
      set { _fbtypeID = value; }
    }
    private uint _hardlevel;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint hardlevel {
      get { return _hardlevel; }
      set { _hardlevel = value; }
    }
    /// <summary>
    /// Each player is written as a nested message, so a team list nests three levels deep:
    /// GM_TeamList, then GM_TeamInfo, then GM_TeamPlayerInfo.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GM_TeamPlayerInfo> _players = new global::System.Collections.Generic.List<GM_TeamPlayerInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_TeamPlayerInfo> players {
      get { return _players; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// count at tag 2 is a separate required field, and nothing here keeps it equal to
  /// teaminfo.Count. The list itself, at tag 1, is declared after it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TeamList")]
  public class GM_TeamList : global::ProtoBuf.IExtensible {
    private uint _count;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint count {
      get { return _count; }
      set { _count = value; }
    }
    private readonly global::System.Collections.Generic.List<GM_TeamInfo> _teaminfo = new global::System.Collections.Generic.List<GM_TeamInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"teaminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_TeamInfo> teaminfo {
      get { return _teaminfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one required uint at tag 1, written even when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TeamRequest")]
  public class GM_TeamRequest : global::ProtoBuf.IExtensible {
    private uint _chapterid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"chapterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint chapterid {
      get { return _chapterid; }
      set { _chapterid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three required uints at tags 1 to 3, two optional uints at tags 4 and 5, and a repeated player
  /// list at tag 6. The optional fields are left off the wire when they are 0, so a receiver
  /// reading 0 for fbid or hardlevel cannot tell a sent 0 from an omitted field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_BroadCast")]
  public class GM_BroadCast : global::ProtoBuf.IExtensible {
    private uint _roleID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint roleID {
      get { return _roleID; }
      set { _roleID = value; }
    }
    private uint _action;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint action {
      get { return _action; }
      set { _action = value; }
    }
    private uint _teamid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint teamid {
      get { return _teamid; }
      set { _teamid = value; }
    }
    /// <summary>
    /// Declared ahead of fbid and hardlevel but holds tag 6. When the list is empty, nothing is
    /// written for it, and the decoded list is empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GM_TeamPlayerInfo> _newplayerinfo = new global::System.Collections.Generic.List<GM_TeamPlayerInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"newplayerinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_TeamPlayerInfo> newplayerinfo {
      get { return _newplayerinfo; }
    }

    private uint _fbid = default(uint);
    /// <summary>
    /// IsRequired = false with DefaultValue(0) means the field is skipped when it is 0, and its
    /// initializer gives the same 0 that a decoder leaves when tag 4 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fbid {
      get { return _fbid; }
      set { _fbid = value; }
    }
    private uint _hardlevel = default(uint);
    /// <summary>
    /// Behaves like fbid: omitted when 0, with the initializer matching the declared default.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hardlevel {
      get { return _hardlevel; }
      set { _hardlevel = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a repeated list of uint role IDs at tag 1, unpacked, so each ID is its own
  /// key-value pair. The list keeps order and duplicates exactly as added, and an empty list
  /// encodes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_InvidePlayerJoin")]
  public class GM_InvidePlayerJoin : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<uint> _roleID = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> roleID {
      get { return _roleID; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
