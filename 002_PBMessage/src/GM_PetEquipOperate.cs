/*
 * Defines a protobuf-net message with a required role id and gmid, plus three optional values:
 * equip id, equip gmid and grid id. Each optional member defaults to 0 and is omitted when it
 * holds 0, so a receiver cannot distinguish a sent 0 from a missing field.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_PetEquipOperate")]
	[System.Serializable]
	public class GM_PetEquipOperate : IExtensible
	{
		public GM_PetEquipOperate() {}
		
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
		private int _equipId = default(int);
		/// <summary>
		/// Optional with default 0, so equipId 0 yields no bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int equipId
		{
			get { return _equipId; }
			set { _equipId = value; }
		}
		private long _equipGmid = default(long);
		/// <summary>
		/// equipGmid is a long varint; a negative value would cost ten bytes.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"equipGmid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
		public long equipGmid
		{
			get { return _equipGmid; }
			set { _equipGmid = value; }
		}
		private int _gridId = default(int);
		/// <summary>
		/// gridId 0 is likewise skipped on the wire.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"gridId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int gridId
		{
			get { return _gridId; }
			set { _gridId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
