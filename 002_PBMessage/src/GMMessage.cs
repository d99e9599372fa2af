/*
 * Declares protobuf-net message contracts: plain data classes whose properties map to numbered
 * protobuf fields, with no logic of their own and no shared state. A caller sets the properties,
 * or appends to the get-only lists, and hands the object to the protobuf-net serializer. On
 * receipt, the serializer builds an instance and fills it from the wire. Some messages nest
 * others: GM_Damage carries GM_DamageInfo entries, and GM_TaskListTran carries GM_PlayerTaskList
 * entries, each holding GM_TaskList entries, each holding GM_TaskFinishCondition entries. Every
 * class also implements IExtensible, so fields it does not declare can be held in a per-instance
 * extension buffer instead of being dropped.
 */
namespace PBMessage
{
	/// <summary>
	/// One damage entry, carried inside GM_Damage.damageInfo. Every field is marked IsRequired, so
	/// protobuf-net writes it even when it holds the default 0, 0f or false, and the encoded entry
	/// always lists all thirteen fields. [Serializable] additionally allows .NET runtime
	/// serialization; protobuf encoding relies only on the ProtoBuf attributes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DamageInfo")]
	public class GM_DamageInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// TwosComplement means a plain varint with no zigzag step. A value such as 250 takes two
		/// bytes, but any negative value is sign-extended to 64 bits and takes ten bytes. For
		/// example, damage = -1 costs 1 key byte plus 10 value bytes.
		/// </summary>
		private int _damage;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int damage
		{
			get { return _damage; }
			set { _damage = value; }
		}
		/// <summary>
		/// Same signed varint encoding as damage. Only the field number 2 identifies it on the
		/// wire; the property name is not sent.
		/// </summary>
		private int _damageMotion;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"damageMotion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int damageMotion
		{
			get { return _damageMotion; }
			set { _damageMotion = value; }
		}
		/// <summary>
		/// FixedSize on a float gives the 32-bit wire type: always 4 bytes of IEEE 754 data after a
		/// 1-byte key, whatever the value. With IsRequired, 0f still costs those 5 bytes.
		/// </summary>
		private float _vecX;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"vecX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float vecX
		{
			get { return _vecX; }
			set { _vecX = value; }
		}
		/// <summary>
		/// Tags 3 and 4 are paired floats with identical encoding. Swapping their numbers would
		/// silently swap the values seen by the other side.
		/// </summary>
		private float _vecZ;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"vecZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float vecZ
		{
			get { return _vecZ; }
			set { _vecZ = value; }
		}
		/// <summary>
		/// Field numbers jump from 4 to 6; no member here uses tag 5. Protobuf matches fields by
		/// number, so a peer must use these exact numbers, and a number not declared here is not
		/// read into any property.
		/// </summary>
		private int _skillID;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillID
		{
			get { return _skillID; }
			set { _skillID = value; }
		}
		private bool _isBackAttack;
		/// <summary>
		/// A bool in Default format is a varint of 0 or 1, so each flag costs 2 bytes including its
		/// key. Because the flags are required, all eight take 16 bytes even when every one is
		/// false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"isBackAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isBackAttack
		{
			get { return _isBackAttack; }
			set { _isBackAttack = value; }
		}
		private bool _isMultiAttack;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"isMultiAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isMultiAttack
		{
			get { return _isMultiAttack; }
			set { _isMultiAttack = value; }
		}
		private bool _isDounter;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"isDounter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isDounter
		{
			get { return _isDounter; }
			set { _isDounter = value; }
		}
		private bool _isphyattack;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"isphyattack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isphyattack
		{
			get { return _isphyattack; }
			set { _isphyattack = value; }
		}
		private bool _isSuperBody;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"isSuperBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuperBody
		{
			get { return _isSuperBody; }
			set { _isSuperBody = value; }
		}
        /// <summary>
        /// Tags 12 to 14 continue the same one-byte bool layout. Their consecutive numbers say
        /// nothing about how the flags combine.
        /// </summary>
        private bool _isDodge;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"isDodge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isDodge
        {
            get { return _isDodge; }
            set { _isDodge = value; }
        }
        private bool _isBlock;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"isBlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isBlock
        {
            get { return _isBlock; }
            set { _isBlock = value; }
        }
        private bool _isCritical;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"isCritical", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isCritical
        {
            get { return _isCritical; }
            set { _isCritical = value; }
        }
		/// <summary>
		/// Null until protobuf-net asks for it with createIfMissing true, for example when an
		/// unrecognised field arrives. The buffer then keeps those unknown fields so they can be
		/// written out again with the message.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so this accessor is reachable only through an
		/// IExtensible reference and not from the class's public surface. It hands the ref field to
		/// Extensible.GetExtensionObject, which lazily creates and stores the buffer.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One damage event: four signed identifiers, a list of per-hit GM_DamageInfo entries, and an
	/// unsigned fbid. The scalars are required and always written; the list may be empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Damage")]
	public class GM_Damage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Signed varints, so the identifier and type fields cost ten value bytes each if negative,
		/// and one to five bytes for non-negative values.
		/// </summary>
		private int _damagerId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"damagerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int damagerId
		{
			get { return _damagerId; }
			set { _damagerId = value; }
		}
		private int _damagerType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"damagerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int damagerType
		{
			get { return _damagerType; }
			set { _damagerType = value; }
		}
		private int _attackerId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attackerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int attackerId
		{
			get { return _attackerId; }
			set { _attackerId = value; }
		}
		private int _attackerType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"attackerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int attackerType
		{
			get { return _attackerType; }
			set { _attackerType = value; }
		}
		/// <summary>
		/// The list is created with the object and has no setter, so it is never null. protobuf-net
		/// fills it by adding to this existing instance. Deserializing into an object that already
		/// holds entries therefore appends to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_DamageInfo> _damageInfo = new global::System.Collections.Generic.List<GM_DamageInfo>();
		/// <summary>
		/// A repeated field has no IsRequired. Each GM_DamageInfo is written as its own
		/// length-prefixed record under tag 5, so three hits give three tag-5 records. An empty
		/// list writes nothing, and the receiver again sees an empty list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"damageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_DamageInfo> damageInfo
		{
			get { return _damageInfo; }
		}
  
		/// <summary>
		/// A uint in TwosComplement format is a plain varint: 300 takes 2 bytes, and the largest
		/// value, 4294967295, takes 5.
		/// </summary>
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Death notice with a signed playerType and an unsigned roleID. GM_SetAttack declares
	/// playerType as uint; for non-negative values the two produce identical varint bytes, but a
	/// negative int here has no uint counterpart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NotifyDie")]
	public class GM_NotifyDie : global::ProtoBuf.IExtensible
	{
         private int _playerType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"playerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerType
        {
            get { return _playerType; }
            set { _playerType = value; }
        }
		private uint _roleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Two required uints at tags 1 and 2, so the encoding has the same shape as any other message
	/// with that layout. The bytes carry no message name, so the receiver must already know which
	/// type to decode them as.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NotifyQuit")]
	public class GM_NotifyQuit : global::ProtoBuf.IExtensible
	{
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private uint _roleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A single required field. Even fbid = 0 is written as key 0x08 plus one value byte, so the
	/// encoded message is never empty: it is 2 bytes for values up to 127.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FinishFB")]
	public class GM_FinishFB : global::ProtoBuf.IExtensible
	{
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Three required uints whose declaration order differs from their field numbers.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SetAttack")]
	public class GM_SetAttack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The field named mosterID is declared first but carries tag 2, while roleID carries tag
		/// 1. On the wire, the number alone decides which property a value lands in.
		/// </summary>
		private uint _mosterID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mosterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mosterID
		{
			get { return _mosterID; }
			set { _mosterID = value; }
		}
		private uint _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
        /// <summary>
        /// Unsigned here but signed in GM_NotifyDie, so code copying between the two needs a cast.
        /// Negative int values cannot be represented in this field.
        /// </summary>
        private uint _playerType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"playerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint playerType
        {
            get { return _playerType; }
            set { _playerType = value; }
        }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A single required bool, so false is still sent: key 0x08 plus value 0x00, 2 bytes in all.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BattleResult")]
	public class GM_BattleResult : global::ProtoBuf.IExtensible
	{
		private bool _battleResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool battleResult
		{
			get { return _battleResult; }
			set { _battleResult = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A drop record with two uint fields and two fixed-size float coordinates. With DropID 5 and
	/// goldCount 100, the encoding is 2 + 2 bytes for the varints (each below 128) plus 5 + 5 for
	/// the floats, 14 bytes in total.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GoldDrop")]
	public class GM_GoldDrop : global::ProtoBuf.IExtensible
	{
		private uint _DropID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint DropID
		{
			get { return _DropID; }
			set { _DropID = value; }
		}
		private uint _goldCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint goldCount
		{
			get { return _goldCount; }
			set { _goldCount = value; }
		}
		/// <summary>
		/// Both coordinates are 4-byte fixed floats, so their size does not depend on their value.
		/// </summary>
		private float _goldposx;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"goldposx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float goldposx
		{
			get { return _goldposx; }
			set { _goldposx = value; }
		}
		private float _goldposy;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"goldposy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float goldposy
		{
			get { return _goldposy; }
			set { _goldposy = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses the same field numbers and wire types as GM_GoldDrop (uint, uint, float, float at tags
	/// 1 to 4). The same bytes decode as either class, so the payload alone cannot tell them apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ObjDrop")]
	public class GM_ObjDrop : global::ProtoBuf.IExtensible
	{
		private uint _DropID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint DropID
		{
			get { return _DropID; }
			set { _DropID = value; }
		}
		/// <summary>
		/// objID occupies tag 2, the slot where GM_GoldDrop carries goldCount, with the same varint
		/// encoding.
		/// </summary>
		private uint _objID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint objID
		{
			get { return _objID; }
			set { _objID = value; }
		}
		private float _objposx;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"objposx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float objposx
		{
			get { return _objposx; }
			set { _objposx = value; }
		}
		private float _objposy;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"objposy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float objposy
		{
			get { return _objposy; }
			set { _objposy = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Two required uints. Here DropID sits at tag 1 and fbid at tag 2, unlike GM_Damage, where
	/// fbid is tag 6.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PickUp")]
	public class GM_PickUp : global::ProtoBuf.IExtensible
	{
		private uint _DropID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint DropID
		{
			get { return _DropID; }
			set { _DropID = value; }
		}
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Innermost level of the task nesting: three required uints. It is always written whole, with
	/// 3 keys and at least 1 value byte each.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TaskFinishCondition")]
	public class GM_TaskFinishCondition : global::ProtoBuf.IExtensible
	{
		private uint _objectTypeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint objectTypeID
		{
			get { return _objectTypeID; }
			set { _objectTypeID = value; }
		}
		private uint _objectRepeat;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objectRepeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint objectRepeat
		{
			get { return _objectRepeat; }
			set { _objectRepeat = value; }
		}
		private uint _finishnum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"finishnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint finishnum
		{
			get { return _finishnum; }
			set { _finishnum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One task: a required taskID plus a repeated list of conditions. Each condition is a
	/// length-prefixed sub-message under tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TaskList")]
	public class GM_TaskList : global::ProtoBuf.IExtensible
	{
		private uint _taskID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"taskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint taskID
		{
			get { return _taskID; }
			set { _taskID = value; }
		}
		/// <summary>
		/// Get-only and created with the object, so it is never null. Deserialization appends
		/// conditions here in the order they arrive.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_TaskFinishCondition> _taskFinishCondition = new global::System.Collections.Generic.List<GM_TaskFinishCondition>();
		[global::ProtoBuf.ProtoMember(2, Name=@"taskFinishCondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_TaskFinishCondition> taskFinishCondition
		{
			get { return _taskFinishCondition; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A role's task set: a required roleID plus repeated GM_TaskList entries under tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PlayerTaskList")]
	public class GM_PlayerTaskList : global::ProtoBuf.IExtensible
	{
		private uint _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		/// <summary>
		/// Same append-only fill as the other lists. Each GM_TaskList inside is itself
		/// length-prefixed, so its own condition list nests one level deeper.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_TaskList> _taskList = new global::System.Collections.Generic.List<GM_TaskList>();
		[global::ProtoBuf.ProtoMember(2, Name=@"taskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_TaskList> taskList
		{
			get { return _taskList; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Top of the three-level nesting: a repeated list of per-role task sets at tag 1, then a
	/// required fbID at tag 2. Each level adds its own length prefix around the level below.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TaskListTran")]
	public class GM_TaskListTran : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Every GM_PlayerTaskList is written as one tag-1 record. With an empty list, only the
		/// fbID field is sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_PlayerTaskList> _playerTaskList = new global::System.Collections.Generic.List<GM_PlayerTaskList>();
		[global::ProtoBuf.ProtoMember(1, Name=@"playerTaskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_PlayerTaskList> playerTaskList
		{
			get { return _playerTaskList; }
		}
  
		/// <summary>
		/// Required, so fbID is written even when zero, after any tag-1 records.
		/// </summary>
		private uint _fbID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbID
		{
			get { return _fbID; }
			set { _fbID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Result figures. All sixteen field numbers from 1 to 16 are used exactly once, but the
	/// declaration order does not follow them; tags 11 and 16 come before 8. All fields are
	/// required, and all scalars are uint except ranklevel.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PostResult")]
	public class GM_PostResult : global::ProtoBuf.IExtensible
	{
		private uint _totalrank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"totalrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint totalrank
		{
			get { return _totalrank; }
			set { _totalrank = value; }
		}
		private uint _timerank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timerank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint timerank
		{
			get { return _timerank; }
			set { _timerank = value; }
		}
		private uint _beattackrank;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"beattackrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint beattackrank
		{
			get { return _beattackrank; }
			set { _beattackrank = value; }
		}
		private uint _comborank;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"comborank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint comborank
		{
			get { return _comborank; }
			set { _comborank = value; }
		}
		private uint _hurtrank;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"hurtrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint hurtrank
		{
			get { return _hurtrank; }
			set { _hurtrank = value; }
		}
		private uint _goldgot;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"goldgot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint goldgot
		{
			get { return _goldgot; }
			set { _goldgot = value; }
		}
		private uint _expgot;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"expgot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint expgot
		{
			get { return _expgot; }
			set { _expgot = value; }
		}
		/// <summary>
		/// teamexp carries tag 11 and scoreexp tag 16, though they are declared between tags 7 and
		/// 8. Adding a field means picking a number not in 1 to 16, not the next position.
		/// </summary>
		private uint _teamexp;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"teamexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint teamexp
		{
			get { return _teamexp; }
			set { _teamexp = value; }
		}
        private uint _scoreexp;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"scoreexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scoreexp
        {
            get { return _scoreexp; }
            set { _scoreexp = value; }
        }
		/// <summary>
		/// The only reference-type field here: it is null until assigned. Protobuf carries strings
		/// as length-prefixed UTF-8 bytes under tag 8.
		/// </summary>
		private string _mvpname;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"mvpname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string mvpname
		{
			get { return _mvpname; }
			set { _mvpname = value; }
		}
		/// <summary>
		/// mvphurt, mvproleID, mvpprofessionid, mvplevel and mvpexpadd take tags 9, 10, 12, 14 and
		/// 15, interleaved with teamexp (11) and ranklevel (13).
		/// </summary>
		private uint _mvphurt;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"mvphurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvphurt
		{
			get { return _mvphurt; }
			set { _mvphurt = value; }
		}
		private uint _mvproleID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"mvproleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvproleID
		{
			get { return _mvproleID; }
			set { _mvproleID = value; }
		}
		private uint _mvpprofessionid;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"mvpprofessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvpprofessionid
		{
			get { return _mvpprofessionid; }
			set { _mvpprofessionid = value; }
		}
		private uint _mvplevel;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"mvplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvplevel
		{
			get { return _mvplevel; }
			set { _mvplevel = value; }
		}
		private uint _mvpexpadd;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"mvpexpadd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvpexpadd
		{
			get { return _mvpexpadd; }
			set { _mvpexpadd = value; }
		}
		/// <summary>
		/// The only signed field in this class. A negative ranklevel encodes as a 10-byte varint,
		/// while non-negative values below 128 take 1 byte.
		/// </summary>
		private int _ranklevel;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"ranklevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ranklevel
		{
			get { return _ranklevel; }
			set { _ranklevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Four required uints at tags 2, 5, 7 and 8. Tags 1, 3, 4 and 6 are not declared, and any such
	/// fields received are not read into a property.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PostExtendResult")]
	public class GM_PostExtendResult : global::ProtoBuf.IExtensible
	{
		private uint _vipexp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"vipexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint vipexp
		{
			get { return _vipexp; }
			set { _vipexp = value; }
		}
		private uint _expcard;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"expcard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint expcard
		{
			get { return _expcard; }
			set { _expcard = value; }
		}
		private uint _activeexp;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"activeexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint activeexp
		{
			get { return _activeexp; }
			set { _activeexp = value; }
		}
		private uint _assignexp;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"assignexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint assignexp
		{
			get { return _assignexp; }
			set { _assignexp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A single required uint at tag 1. Its encoding has the same shape as GM_FinishFB and
	/// GM_RequestFBUnlock.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RequestPVP")]
	public class GM_RequestPVP : global::ProtoBuf.IExtensible
	{
		private uint _fbID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbID
		{
			get { return _fbID; }
			set { _fbID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A single required uint, chapterid, at tag 1. The key byte 0x08 is the same as in the other
	/// one-field messages.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RequestFBUnlock")]
	public class GM_RequestFBUnlock : global::ProtoBuf.IExtensible
	{
		private uint _chapterid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint chapterid
		{
			get { return _chapterid; }
			set { _chapterid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Two required uints plus a repeated list of signed ints.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UnlockState")]
	public class GM_UnlockState : global::ProtoBuf.IExtensible
	{
		private uint _fbtypeid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbtypeid
		{
			get { return _fbtypeid; }
			set { _fbtypeid = value; }
		}
		private uint _unlockstate;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unlockstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint unlockstate
		{
			get { return _unlockstate; }
			set { _unlockstate = value; }
		}
		/// <summary>
		/// Get-only and never null; decoded values are appended in arrival order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _rankrecord = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Not marked as packed, so each int is written with its own tag-3 key. For example, [1, 2,
		/// 3] costs 6 bytes, and a single -1 costs 11 bytes (1 key plus 10 value bytes). An empty
		/// list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"rankrecord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> rankrecord
		{
			get { return _rankrecord; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
