/*
 * Defines a protobuf-net message pairing a required role id and 64-bit gmid with a repeated list
 * of equip ints.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_PetEquip")]
	[System.Serializable]
	public class GM_PetEquip : IExtensible
	{
		public GM_PetEquip() {}
		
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
		private readonly List<int> _equip = new List<int>();
		/// <summary>
		/// The list is readonly without a setter, so deserialization appends to it. Each element is
		/// written separately under field 3 as a varint.
		/// </summary>
		[ProtoMember(3, Name = @"equip", DataFormat = DataFormat.TwosComplement)]
		public List<int> equip
		{
			get { return _equip; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
