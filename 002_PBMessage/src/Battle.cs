/*
 * Declares protobuf-net message contracts for battle and scene traffic. The messages cover entry
 * lists, per-role action snapshots, appearance, name, title, gang, VIP and pet updates, MP
 * changes, position resets and property/value pairs. Each class only holds fields; its ProtoMember
 * tag numbers, not the order of declaration, fix the wire layout, so members can be reordered
 * freely, but renumbering one breaks compatibility with any peer using the old tags. Messages
 * nest: GM_EnterScene carries GM_RoleEntryInfo records, GM_BattleAction and GM_LoginFBServerResult
 * carry GM_NetRoleAction records, and GM_NotifyRelive and GM_RoleEntryInfo both carry
 * GM_BattleRoleInfo records. Every class implements IExtensible, so fields read with unknown tags
 * are kept rather than dropped.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace PBMessage
{
	/// <summary>
	/// Three required scalars plus a repeated GM_BattleRoleInfo block at tag 13; nothing in the
	/// class validates or derives values, it only carries them.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_NotifyRelive")]
	public class GM_NotifyRelive : IExtensible
	{
		/// <summary>
		/// uint with TwosComplement is a plain varint on the wire, so small IDs cost one or two
		/// bytes, for example 300 takes two.
		/// </summary>
		private uint _roleID;
		private float _posx;
		private float _posy;
		/// <summary>
		/// Readonly and exposed without a setter: protobuf-net fetches the list through the getter
		/// and appends decoded items, so deserializing into an object that already has entries adds
		/// to them instead of replacing them.
		/// </summary>
		private readonly List<GM_BattleRoleInfo> _fullInfo = new List<GM_BattleRoleInfo>();
		
		/// <summary>
		/// IsRequired = true makes the serializer write this field even when it is zero, so a
		/// roleID of 0 still appears on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="roleID", DataFormat = DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		
		/// <summary>
		/// FixedSize floats always take four bytes after the key, whatever the value.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name="posx", DataFormat = DataFormat.FixedSize)]
		public float posx
		{
			get { return _posx; }
			set { _posx = value; }
		}
		
		[ProtoMember(4, IsRequired = true, Name="posy", DataFormat = DataFormat.FixedSize)]
		public float posy
		{
			get { return _posy; }
			set { _posy = value; }
		}

		/// <summary>
		/// Each element is written as its own length-prefixed embedded message under tag 13; an
		/// empty list writes nothing at all.
		/// </summary>
		[ProtoMember(13, Name="fullInfo", DataFormat = DataFormat.Default)]
		public List<GM_BattleRoleInfo> fullInfo
		{
			get { return _fullInfo; }
		}
		/// <summary>
		/// Starts null and is only created through Extensible.GetExtensionObject when
		/// createIfMissing is true, which is where unknown-tag data lands during deserialization.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Explicit interface implementation keeps this hook off the public surface; it hands the
		/// field by ref so the helper can store a newly created extension back into it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wide record mixing required fields (id, name, positions, moveSpeed, sceneID, type) with
	/// optional ones that are skipped on the wire when they hold their default.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_RoleEntryInfo")]
	public class GM_RoleEntryInfo : IExtensible
	{
		/// <summary>Values of summonerType; the player entry is sent with 0 (Player.cs).</summary>
		public static class SummonerType { public const int PLAYER = 0; }
		/// <summary>
		/// Backs the tag-1 id property declared further down; the placement has no effect on
		/// encoding.
		/// </summary>
		private int _id;
		private string _name;
		
		/// <summary>
		/// Unlike gangName, name has no initializer, so it holds null until a caller or the
		/// deserializer sets it.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name="name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// The initializer must stay equal to the DefaultValue below: a reader that gets no tag 4
		/// keeps this initial value, which is how an omitted 0 turns back into 0.
		/// </summary>
		private int _standPoint = default(int);
		
		/// <summary>
		/// With IsRequired = false and DefaultValue(0), a standPoint of 0 is not written at all;
		/// any other value, for example 2, is written normally.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name="standPoint", DataFormat = DataFormat.TwosComplement)]
		public int standPoint
		{
			get { return _standPoint; }
			set { _standPoint = value; }
		}
		private int _typeId = default(int);
		
		[ProtoMember(5, IsRequired = false, Name="typeId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		/// <summary>
		/// Initialized to the empty string to match DefaultValue(""), so an empty gang name is
		/// omitted when writing and read back as "" rather than null.
		/// </summary>
		private string _gangName = "";
		
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name="gangName", DataFormat = DataFormat.Default)]
		public string gangName
		{
			get { return _gangName; }
			set { _gangName = value; }
		}
		private int _titleId = default(int);
		
		[ProtoMember(7, IsRequired = false, Name="titleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}
		private int _viplv = default(int);
		
		/// <summary>
		/// Tag 21 sits among the low-numbered members here, but the serializer emits fields by tag
		/// number, so its position in the class does not matter.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(21, IsRequired = false, Name="viplv", DataFormat = DataFormat.TwosComplement)]
		public int viplv
		{
			get { return _viplv; }
			set { _viplv = value; }
		}
		private float _posX;
		
		/// <summary>
		/// Required fixed-size float; note the mixed casing of posX and posy is part of the
		/// declared contract names.
		/// </summary>
		[ProtoMember(8, IsRequired = true, Name="posX", DataFormat = DataFormat.FixedSize)]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		private float _posy;
		
		[ProtoMember(9, IsRequired = true, Name="posy", DataFormat = DataFormat.FixedSize)]
		public float posy
		{
			get { return _posy; }
			set { _posy = value; }
		}
		private int _rideId = default(int);
		
		[DefaultValue(default(int))]
		[ProtoMember(10, IsRequired = false, Name="rideId", DataFormat = DataFormat.TwosComplement)]
		public int rideId
		{
			get { return _rideId; }
			set { _rideId = value; }
		}
		/// <summary>
		/// Required, so a moveSpeed of 0 is still sent, unlike the optional ints around it.
		/// </summary>
		private int _moveSpeed;
		
		[ProtoMember(11, IsRequired = true, Name="moveSpeed", DataFormat = DataFormat.TwosComplement)]
		public int moveSpeed
		{
			get { return _moveSpeed; }
			set { _moveSpeed = value; }
		}
		/// <summary>
		/// Same repeated GM_BattleRoleInfo layout and tag number as in GM_NotifyRelive, appended
		/// into through the getter on read.
		/// </summary>
		private readonly List<GM_BattleRoleInfo> _fullInfo = new List<GM_BattleRoleInfo>();

		[ProtoMember(13, Name="fullInfo", DataFormat = DataFormat.Default)]
		public List<GM_BattleRoleInfo> fullInfo
		{
			get { return _fullInfo; }
		}
		/// <summary>
		/// sceneID and type below are both required and always written, even when zero.
		/// </summary>
		private int _sceneID;
		
		[ProtoMember(14, IsRequired = true, Name="sceneID", DataFormat = DataFormat.TwosComplement)]
		public int sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		private int _type;
		
		[ProtoMember(15, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _equipId = default(int);
		
		/// <summary>
		/// Optional here with default 0, so an equipId of 0 is omitted; GM_RoleShowChange declares
		/// its equipId as required instead.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(12, IsRequired = false, Name="equipId", DataFormat = DataFormat.TwosComplement)]
		public int equipId
		{
			get { return _equipId; }
			set { _equipId = value; }
		}
		/// <summary>
		/// Repeated ints without IsPacked are written one key per element: a list of [3, 7]
		/// produces the tag-16 key twice, each followed by its varint.
		/// </summary>
		private readonly List<int> _fashionInfo = new List<int>();

		[ProtoMember(16, Name="fashionInfo", DataFormat = DataFormat.TwosComplement)]
		public List<int> fashionInfo
		{
			get { return _fashionInfo; }
		}
		/// <summary>
		/// Same unpacked encoding as fashionInfo, under tag 17; an empty list writes no bytes.
		/// </summary>
		private readonly List<int> _skillData = new List<int>();

		[ProtoMember(17, Name="skillData", DataFormat = DataFormat.TwosComplement)]
		public List<int> skillData
		{
			get { return _skillData; }
		}
		
		/// <summary>
		/// Tag 1; required like the other identity fields, so an id of 0 is still written.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _summonerId = default(int);
		
		/// <summary>
		/// Optional with default 0, so a 0 is never written and a reader cannot tell it from an
		/// absent value.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(18, IsRequired = false, Name="summonerId", DataFormat = DataFormat.TwosComplement)]
		public int summonerId
		{
			get { return _summonerId; }
			set { _summonerId = value; }
		}
		private int _summonerType = default(int);
		
		/// <summary>
		/// Because SummonerType.PLAYER equals this default of 0, player entries omit tag 19 on the
		/// wire and the reader falls back to 0 from the initializer.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(19, IsRequired = false, Name="summonerType", DataFormat = DataFormat.TwosComplement)]
		public int summonerType
		{
			get { return _summonerType; }
			set { _summonerType = value; }
		}
		/// <summary>
		/// existsTime, petTypeID and equiplevel follow the same optional pattern: zero is skipped
		/// when writing and restored from the initializer on read.
		/// </summary>
		private int _existsTime = default(int);
		
		[DefaultValue(default(int))]
		[ProtoMember(20, IsRequired = false, Name="existsTime", DataFormat = DataFormat.TwosComplement)]
		public int existsTime
		{
			get { return _existsTime; }
			set { _existsTime = value; }
		}
		private int _petTypeID = default(int);
		
		[DefaultValue(default(int))]
		[ProtoMember(22, IsRequired = false, Name="petTypeID", DataFormat = DataFormat.TwosComplement)]
		public int petTypeID
		{
			get { return _petTypeID; }
			set { _petTypeID = value; }
		}
		private int _equiplevel = default(int);
		
		[DefaultValue(default(int))]
		[ProtoMember(23, IsRequired = false, Name="equiplevel", DataFormat = DataFormat.TwosComplement)]
		public int equiplevel
		{
			get { return _equiplevel; }
			set { _equiplevel = value; }
		}
		/// <summary>
		/// Holds unknown-tag data for this message, created only on demand through
		/// GetExtensionObject.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries id and type at tags 1 and 2, then a required equipId and a repeated fashionInfo.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_RoleShowChange")]
	public class GM_RoleShowChange : IExtensible
	{
		private int _id;
		private int _type;
		
		[ProtoMember(2, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _equipId;
		
		/// <summary>
		/// Required, so equipId 0 is written explicitly, unlike the optional equipId in
		/// GM_RoleEntryInfo.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name="equipId", DataFormat = DataFormat.TwosComplement)]
		public int equipId
		{
			get { return _equipId; }
			set { _equipId = value; }
		}
		/// <summary>
		/// Unpacked repeated int under tag 4, appended through the getter on read.
		/// </summary>
		private readonly List<int> _fashionInfo = new List<int>();

		[ProtoMember(4, Name="fashionInfo", DataFormat = DataFormat.TwosComplement)]
		public List<int> fashionInfo
		{
			get { return _fashionInfo; }
		}
		
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same id/type header at tags 1 and 2 as the other change messages; the payload at tag 3 is a
	/// required string.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_RoleNameChange")]
	public class GM_RoleNameChange : IExtensible
	{
		private int _id;
		private int _type;
		
		[ProtoMember(2, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// No initializer, so name is null until assigned.
		/// </summary>
		private string _name;
		
		[ProtoMember(3, IsRequired = true, Name="name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same id/type header at tags 1 and 2; the tag-3 payload is a required int, so titleId 0 is
	/// still sent.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_RoleTitleChange")]
	public class GM_RoleTitleChange : IExtensible
	{
		private int _id;
		private int _type;
		
		[ProtoMember(2, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _titleId;
		
		[ProtoMember(3, IsRequired = true, Name="titleId", DataFormat = DataFormat.TwosComplement)]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}
		
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same id/type header; gangName at tag 3 is required and, unlike GM_RoleEntryInfo.gangName,
	/// has no empty-string initializer.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_RoleGangChange")]
	public class GM_RoleGangChange : IExtensible
	{
		private int _id;
		private int _type;
		
		[ProtoMember(2, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _gangName;
		
		[ProtoMember(3, IsRequired = true, Name="gangName", DataFormat = DataFormat.Default)]
		public string gangName
		{
			get { return _gangName; }
			set { _gangName = value; }
		}
		
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same id/type header; viplv is required here, while GM_RoleEntryInfo treats its viplv as
	/// optional with default 0.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_VIPChange")]
	public class GM_VIPChange : IExtensible
	{
		private int _id;
		private int _type;
		
		[ProtoMember(2, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _viplv;
		
		[ProtoMember(3, IsRequired = true, Name="viplv", DataFormat = DataFormat.TwosComplement)]
		public int viplv
		{
			get { return _viplv; }
			set { _viplv = value; }
		}
		
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same id/type header; the tag-3 payload is the required int petType.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_PetChange")]
	public class GM_PetChange : IExtensible
	{
		private int _id;
		private int _type;
		
		[ProtoMember(2, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _petType;
		
		[ProtoMember(3, IsRequired = true, Name="petType", DataFormat = DataFormat.TwosComplement)]
		public int petType
		{
			get { return _petType; }
			set { _petType = value; }
		}
		
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tags 1 to 10 are required and always written; tags 11 to 15 are optional and skipped when
	/// they equal their defaults.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_NetRoleAction")]
	public class GM_NetRoleAction : IExtensible
	{
		private int _id;
		private int _motionType;
		private int _motionState;
		private float _posX;
		private float _posY;
		private float _vecX;
		private float _vecY;
		/// <summary>
		/// long with TwosComplement is a varint, so any negative time would take ten bytes.
		/// </summary>
		private long _time;
		private int _sceneID;
		private int _type;
		/// <summary>
		/// Initialized to "" to match DefaultValue(""), so an empty name is skipped on write and
		/// read back as "".
		/// </summary>
		private string _name = "";
		private uint _fbid = default(uint);
		
		/// <summary>
		/// Optional uint with default 0: a value of 0 is not written.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(11, IsRequired = false, Name="fbid", DataFormat = DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private uint _hp = default(uint);
		
		/// <summary>
		/// As an optional field, an hp of 0 is omitted and a reader cannot distinguish it from an
		/// absent value.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(12, IsRequired = false, Name="hp", DataFormat = DataFormat.TwosComplement)]
		public uint hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		private uint _hpnow = default(uint);
		
		/// <summary>
		/// Same rule as hp: an hpnow of 0 is not sent and reads back as 0 from the initializer.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(13, IsRequired = false, Name="hpnow", DataFormat = DataFormat.TwosComplement)]
		public uint hpnow
		{
			get { return _hpnow; }
			set { _hpnow = value; }
		}
		private uint _professionalid = default(uint);
		
		[DefaultValue(default(uint))]
		[ProtoMember(14, IsRequired = false, Name="professionalid", DataFormat = DataFormat.TwosComplement)]
		public uint professionalid
		{
			get { return _professionalid; }
			set { _professionalid = value; }
		}
		
		/// <summary>
		/// Declared here but backed by the _name field initialized near the top of the class.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(15, IsRequired = false, Name="name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		[ProtoMember(2, IsRequired = true, Name="motionType", DataFormat = DataFormat.TwosComplement)]
		public int motionType
		{
			get { return _motionType; }
			set { _motionType = value; }
		}
		
		[ProtoMember(3, IsRequired = true, Name="motionState", DataFormat = DataFormat.TwosComplement)]
		public int motionState
		{
			get { return _motionState; }
			set { _motionState = value; }
		}
		
		[ProtoMember(4, IsRequired = true, Name="posX", DataFormat = DataFormat.FixedSize)]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		
		[ProtoMember(5, IsRequired = true, Name="posY", DataFormat = DataFormat.FixedSize)]
		public float posY
		{
			get { return _posY; }
			set { _posY = value; }
		}
		
		/// <summary>
		/// vecX and vecY are required fixed-size floats written at four bytes each, even when zero.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name="vecX", DataFormat = DataFormat.FixedSize)]
		public float vecX
		{
			get { return _vecX; }
			set { _vecX = value; }
		}
		
		[ProtoMember(7, IsRequired = true, Name="vecY", DataFormat = DataFormat.FixedSize)]
		public float vecY
		{
			get { return _vecY; }
			set { _vecY = value; }
		}
		
		/// <summary>
		/// Required long varint; zero still costs one byte after the key.
		/// </summary>
		[ProtoMember(8, IsRequired = true, Name="time", DataFormat = DataFormat.TwosComplement)]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		
		[ProtoMember(9, IsRequired = true, Name="sceneID", DataFormat = DataFormat.TwosComplement)]
		public int sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		
		[ProtoMember(10, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three required ints with roleId at tag 1; nothing constrains their ranges.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_MpChangeNotify")]
	public class GM_MpChangeNotify : IExtensible
	{
		private int _roleId;
		private int _roleType;
		
		[ProtoMember(2, IsRequired = true, Name="roleType", DataFormat = DataFormat.TwosComplement)]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private int _mpChange;
		
		/// <summary>
		/// Plain TwosComplement varint, not ZigZag, so a negative change such as -5 costs ten bytes
		/// on the wire while +5 costs one.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name="mpChange", DataFormat = DataFormat.TwosComplement)]
		public int mpChange
		{
			get { return _mpChange; }
			set { _mpChange = value; }
		}
		
		[ProtoMember(1, IsRequired = true, Name="roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Its only field is a list, so an empty GM_EnterScene serializes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_EnterScene")]
	public class GM_EnterScene : IExtensible
	{
		/// <summary>
		/// Each GM_RoleEntryInfo becomes one length-prefixed element under tag 1, appended through
		/// the getter on read.
		/// </summary>
		private readonly List<GM_RoleEntryInfo> _entryInfo = new List<GM_RoleEntryInfo>();

		[ProtoMember(1, Name="entryInfo", DataFormat = DataFormat.Default)]
		public List<GM_RoleEntryInfo> entryInfo
		{
			get { return _entryInfo; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Its only field uses tag 2; with no entries the message body is empty.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_BattleAction")]
	public class GM_BattleAction : IExtensible
	{
		private readonly List<GM_NetRoleAction> _m_RoleInScene = new List<GM_NetRoleAction>();

		[ProtoMember(2, Name="m_RoleInScene", DataFormat = DataFormat.Default)]
		public List<GM_NetRoleAction> m_RoleInScene
		{
			get { return _m_RoleInScene; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Mixes one repeated field at tag 2 with required uint scalars at tags 1 and 3 to 6, all
	/// varints.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_LoginFBServerResult")]
	public class GM_LoginFBServerResult : IExtensible
	{
		private uint _result;
		/// <summary>
		/// Readonly list filled through the getter; with no elements nothing is written for tag 2.
		/// </summary>
		private readonly List<GM_NetRoleAction> _m_myself = new List<GM_NetRoleAction>();
		private uint _fbtypeID;
		private uint _battletype;
		private uint _fbserverid;
		private uint _fbid;

		[ProtoMember(2, Name="m_myself", DataFormat = DataFormat.Default)]
		public List<GM_NetRoleAction> m_myself
		{
			get { return _m_myself; }
		}
		
		/// <summary>
		/// Required, so a result of 0 is still written.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		[ProtoMember(3, IsRequired = true, Name="fbtypeID", DataFormat = DataFormat.TwosComplement)]
		public uint fbtypeID
		{
			get { return _fbtypeID; }
			set { _fbtypeID = value; }
		}
		
		[ProtoMember(4, IsRequired = true, Name="battletype", DataFormat = DataFormat.TwosComplement)]
		public uint battletype
		{
			get { return _battletype; }
			set { _battletype = value; }
		}
		
		[ProtoMember(5, IsRequired = true, Name="fbserverid", DataFormat = DataFormat.TwosComplement)]
		public uint fbserverid
		{
			get { return _fbserverid; }
			set { _fbserverid = value; }
		}
		
		[ProtoMember(6, IsRequired = true, Name="fbid", DataFormat = DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A single required int: even sceneID 0 produces a two-byte body, key 0x08 (field 1, varint)
	/// then 0x00.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_RequestResetPos")]
	public class GM_RequestResetPos : IExtensible
	{
		private int _sceneID;
		
		[ProtoMember(1, IsRequired = true, Name="sceneID", DataFormat = DataFormat.TwosComplement)]
		public int sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Unlike the float positions in the other messages, these coordinates are integers encoded as
	/// varints.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_ReturnResetPos")]
	public class GM_ReturnResetPos : IExtensible
	{
		private int _posx;
		private int _posy;
		
		[ProtoMember(1, IsRequired = true, Name="posx", DataFormat = DataFormat.TwosComplement)]
		public int posx
		{
			get { return _posx; }
			set { _posx = value; }
		}
		
		[ProtoMember(2, IsRequired = true, Name="posy", DataFormat = DataFormat.TwosComplement)]
		public int posy
		{
			get { return _posy; }
			set { _posy = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Both members are required, so a pair such as property 0 with value 0 is still written as two
	/// keys and two zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_ExProperty")]
	public class GM_ExProperty : IExtensible
	{
		private int _property;
		private int _value;
		
		[ProtoMember(1, IsRequired = true, Name="property", DataFormat = DataFormat.TwosComplement)]
		public int property
		{
			get { return _property; }
			set { _property = value; }
		}
		
		/// <summary>
		/// Inside this setter the name value refers to the setter's implicit parameter, not to the
		/// property, so the line stores the incoming value.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="value", DataFormat = DataFormat.TwosComplement)]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
