/*
 * Defines a protobuf-net message with four required fields: role id, 64-bit gmid, level and
 * next-experience value. All four are written as varints on every serialization, including zero
 * values.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_PetLvUp")]
	[System.Serializable]
	public class GM_PetLvUp : IExtensible
	{
		public GM_PetLvUp() {}
		
		private int _roleId;
		[ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private long _gmid;
		[ProtoMember(2, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _lv;
		/// <summary>
		/// lv and nextExp are plain ints; this class enforces no range on either.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private int _nextExp;
		[ProtoMember(4, IsRequired = true, Name = @"nextExp", DataFormat = DataFormat.TwosComplement)]
		public int nextExp
		{
			get { return _nextExp; }
			set { _nextExp = value; }
		}
		/// <summary>
		/// Keeps unrecognized fields for round-tripping.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
