/*
 * Wire messages for a ranked boss fight. GM_GetBossFightInfoRequest names a rank level plus a
 * start and count for a slice of its list. GM_BossFightInfoReturn answers with the level, a list
 * of GM_RankInfoSingle entries, counts, and the optional fields myselfrank, myselfscore and
 * lasttime. GM_BossFightRequest sends a level and GM_BossFightReturn an integer result.
 * GM_HardLevelInfoReturn wraps used/total pairs, and GM_RoleInfomation wraps GM_SinglePlayerInfo
 * records. Nested entries travel as length-prefixed sub-messages, and optional fields are left off
 * the wire when they are zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_HardLevelInfo")]
	public class GM_HardLevelInfo : IExtensible
	{
		private int _used;
		
		/// <summary>
		/// used and total are both required, so a pair of zeros still costs four bytes: 08 00 10
		/// 00.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"used", DataFormat = DataFormat.TwosComplement)]
		public int used
		{
			get { return _used; }
			set { _used = value; }
		}
		private int _total;
		
		[ProtoMember(2, IsRequired = true, Name=@"total", DataFormat = DataFormat.TwosComplement)]
		public int total
		{
			get { return _total; }
			set { _total = value; }
		}
		/// <summary>
		/// This field starts null and is created only when protobuf-net asks with createIfMissing
		/// true, for example to hold unknown tags read while decoding.
		/// </summary>
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_HardLevelInfoReturn")]
	public class GM_HardLevelInfoReturn : IExtensible
	{
		/// <summary>
		/// Each GM_HardLevelInfo is written as a separate tag-1 sub-message in list order, and
		/// decoding appends them to this read-only list in the same order.
		/// </summary>
		private readonly List<GM_HardLevelInfo> _inforet = new List<GM_HardLevelInfo>();
		
		[ProtoMember(1, Name=@"inforet", DataFormat = DataFormat.Default)]
		public List<GM_HardLevelInfo> inforet
		{
			get { return _inforet; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_GetBossFightInfoRequest")]
	public class GM_GetBossFightInfoRequest : IExtensible
	{
		private int _ranklevel;
		
		[ProtoMember(1, IsRequired = true, Name=@"ranklevel", DataFormat = DataFormat.TwosComplement)]
		public int ranklevel
		{
			get { return _ranklevel; }
			set { _ranklevel = value; }
		}
		private int _rankliststart;
		
		/// <summary>
		/// rankliststart and ranklistcount describe the requested slice. The class applies no
		/// bounds, so a negative value is sent as is and takes ten bytes as a TwosComplement
		/// varint.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"rankliststart", DataFormat = DataFormat.TwosComplement)]
		public int rankliststart
		{
			get { return _rankliststart; }
			set { _rankliststart = value; }
		}
		private int _ranklistcount;
		
		[ProtoMember(3, IsRequired = true, Name=@"ranklistcount", DataFormat = DataFormat.TwosComplement)]
		public int ranklistcount
		{
			get { return _ranklistcount; }
			set { _ranklistcount = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"GM_RankInfoSingle")]
	public class GM_RankInfoSingle : IExtensible
	{
		private int _place;
		
		[ProtoMember(1, IsRequired = true, Name=@"place", DataFormat = DataFormat.TwosComplement)]
		public int place
		{
			get { return _place; }
			set { _place = value; }
		}
		private string _name;
		
		[ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _proffession;
		
		/// <summary>
		/// Renaming this property would not change the binary format, which identifies the field
		/// only by tag 3.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name=@"proffession", DataFormat = DataFormat.TwosComplement)]
		public int proffession
		{
			get { return _proffession; }
			set { _proffession = value; }
		}
		private int _score;
		
		[ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _roleID;
		
		[ProtoMember(5, IsRequired = true, Name=@"roleID", DataFormat = DataFormat.TwosComplement)]
		public int roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"GM_BossFightInfoReturn")]
	public class GM_BossFightInfoReturn : IExtensible
	{
		private int _ranklevel;
		
		[ProtoMember(1, IsRequired = true, Name=@"ranklevel", DataFormat = DataFormat.TwosComplement)]
		public int ranklevel
		{
			get { return _ranklevel; }
			set { _ranklevel = value; }
		}
		private int _rankcount;
		
		/// <summary>
		/// This field is declared second but tagged 6. Moving the declaration is harmless, but
		/// changing the number 6 breaks decoding by peers.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name=@"rankcount", DataFormat = DataFormat.TwosComplement)]
		public int rankcount
		{
			get { return _rankcount; }
			set { _rankcount = value; }
		}
		private readonly List<GM_RankInfoSingle> _rankinfo = new List<GM_RankInfoSingle>();
		
		/// <summary>
		/// Tag 2 is repeated: each GM_RankInfoSingle is its own length-prefixed sub-message. An
		/// empty list writes nothing, and decoding fills this list by appending.
		/// </summary>
		[ProtoMember(2, Name=@"rankinfo", DataFormat = DataFormat.Default)]
		public List<GM_RankInfoSingle> rankinfo
		{
			get { return _rankinfo; }
		}
		private int _myselfrank;
		
		/// <summary>
		/// This field is optional with a default of 0, so protobuf-net skips it when it is 0. A
		/// receiver therefore cannot tell 0 from absent, since both read back as 0.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"myselfrank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myselfrank
		{
			get { return _myselfrank; }
			set { _myselfrank = value; }
		}
		private int _myselfscore;
		
		/// <summary>
		/// The same optional rule applies as for myselfrank: a score of 0 is not sent.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"myselfscore", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int myselfscore
		{
			get { return _myselfscore; }
			set { _myselfscore = value; }
		}
		private int _count;
		
		/// <summary>
		/// count is required and kept apart from rankcount and rankinfo.Count; this class does not
		/// relate them.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private int _lasttime;
		
		/// <summary>
		/// This field is optional under tag 7, and a nonzero value such as 120 is written as bytes
		/// 38 78.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"lasttime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lasttime
		{
			get { return _lasttime; }
			set { _lasttime = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_BossFightRequest")]
	public class GM_BossFightRequest : IExtensible
	{
		private int _level;
		
		[ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_BossFightReturn")]
	public class GM_BossFightReturn : IExtensible
	{
		private int _result;
		
		/// <summary>
		/// The result is a signed varint, so a negative result is written with ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"GM_SinglePlayerInfo")]
	public class GM_SinglePlayerInfo : IExtensible
	{
		private int _roleID;
		
		/// <summary>
		/// All seven fields of a player record are required, so each record carries tags 1 to 7
		/// even when the values are zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = DataFormat.TwosComplement)]
		public int roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private string _name;
		
		[ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _proffession;
		
		[ProtoMember(3, IsRequired = true, Name=@"proffession", DataFormat = DataFormat.TwosComplement)]
		public int proffession
		{
			get { return _proffession; }
			set { _proffession = value; }
		}
		private int _level;
		
		[ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _score;
		
		[ProtoMember(5, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _expgod;
		
		/// <summary>
		/// Each value is a required TwosComplement varint under its own tag, 6 and 7 here, so a
		/// gain of 0 still costs two bytes per field.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name=@"expgod", DataFormat = DataFormat.TwosComplement)]
		public int expgod
		{
			get { return _expgod; }
			set { _expgod = value; }
		}
		private int _goldgot;
		
		[ProtoMember(7, IsRequired = true, Name=@"goldgot", DataFormat = DataFormat.TwosComplement)]
		public int goldgot
		{
			get { return _goldgot; }
			set { _goldgot = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_RoleInfomation")]
	public class GM_RoleInfomation : IExtensible
	{
		/// <summary>
		/// Each entry is a tag-1 GM_SinglePlayerInfo sub-message, appended in wire order when
		/// decoded.
		/// </summary>
		private readonly List<GM_SinglePlayerInfo> _rolesInfo = new List<GM_SinglePlayerInfo>();
		
		[ProtoMember(1, Name=@"rolesInfo", DataFormat = DataFormat.Default)]
		public List<GM_SinglePlayerInfo> rolesInfo
		{
			get { return _rolesInfo; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
