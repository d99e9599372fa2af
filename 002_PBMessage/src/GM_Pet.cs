/*
 * Defines a protobuf-net record for one pet. It has scalar fields for id, a 64-bit gmid, level,
 * stage, two 64-bit times, role id and two next-value counters. It also has four repeated lists:
 * skills, attribute ids, attribute values and equip. Each list is a readonly instance without a
 * setter, so deserialization adds elements to the list the constructor created. The lists are not
 * packed, so every element is written with its own field key. GM_PetInfoPack embeds this type in
 * its pet list.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_Pet")]
	[System.Serializable]
	public class GM_Pet : IExtensible
	{
		public GM_Pet() {}
		
		private int _petId;
		[ProtoMember(1, IsRequired = true, Name = @"petId", DataFormat = DataFormat.TwosComplement)]
		public int petId
		{
			get { return _petId; }
			set { _petId = value; }
		}
		private long _gmid;
		/// <summary>
		/// The long is written as a varint. Non-negative values use one to nine bytes, and negative
		/// values take ten.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _lv;
		[ProtoMember(3, IsRequired = true, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private int _stage;
		[ProtoMember(4, IsRequired = true, Name = @"stage", DataFormat = DataFormat.TwosComplement)]
		public int stage
		{
			get { return _stage; }
			set { _stage = value; }
		}
		private long _getTime;
		/// <summary>
		/// getTime and mailTime are plain 64-bit integers; this class applies no unit or epoch to
		/// them.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"getTime", DataFormat = DataFormat.TwosComplement)]
		public long getTime
		{
			get { return _getTime; }
			set { _getTime = value; }
		}
		private long _mailTime;
		[ProtoMember(6, IsRequired = true, Name = @"mailTime", DataFormat = DataFormat.TwosComplement)]
		public long mailTime
		{
			get { return _mailTime; }
			set { _mailTime = value; }
		}
		private readonly List<int> _skills = new List<int>();
		/// <summary>
		/// Being unpacked, three skills produce three separate key-and-varint pairs under field 7.
		/// </summary>
		[ProtoMember(7, Name = @"skills", DataFormat = DataFormat.TwosComplement)]
		public List<int> skills
		{
			get { return _skills; }
		}
		private readonly List<int> _attriId = new List<int>();
		/// <summary>
		/// attriId and attriVal are independent lists, and nothing in this class keeps their
		/// lengths equal.
		/// </summary>
		[ProtoMember(8, Name = @"attriId", DataFormat = DataFormat.TwosComplement)]
		public List<int> attriId
		{
			get { return _attriId; }
		}
		private readonly List<float> _attriVal = new List<float>();
		/// <summary>
		/// FixedSize writes each float as 4 raw bytes plus its key, so four values cost 20 bytes.
		/// </summary>
		[ProtoMember(9, Name = @"attriVal", DataFormat = DataFormat.FixedSize)]
		public List<float> attriVal
		{
			get { return _attriVal; }
		}
		private int _roleId;
		[ProtoMember(10, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _nexeExp;
		/// <summary>
		/// The property name nexeExp stands as it is, and field 11 is its wire identity.
		/// </summary>
		[ProtoMember(11, IsRequired = true, Name = @"nexeExp", DataFormat = DataFormat.TwosComplement)]
		public int nexeExp
		{
			get { return _nexeExp; }
			set { _nexeExp = value; }
		}
		private int _nextHappy;
		[ProtoMember(12, IsRequired = true, Name = @"nextHappy", DataFormat = DataFormat.TwosComplement)]
		public int nextHappy
		{
			get { return _nextHappy; }
			set { _nextHappy = value; }
		}
		private readonly List<int> _equip = new List<int>();
		/// <summary>
		/// equip is a fourth unpacked int list, under field 13.
		/// </summary>
		[ProtoMember(13, Name = @"equip", DataFormat = DataFormat.TwosComplement)]
		public List<int> equip
		{
			get { return _equip; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
