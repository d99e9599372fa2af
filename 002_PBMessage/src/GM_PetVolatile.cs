/*
 * Defines a protobuf-net message with four required fields: role id, 64-bit gmid, exp and happy.
 * Each is written as a varint every time, even when it is 0.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_PetVolatile")]
	[System.Serializable]
	public class GM_PetVolatile : IExtensible
	{
		public GM_PetVolatile() {}
		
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
		private int _exp;
		/// <summary>
		/// exp and happy are plain ints with no bounds enforced here; a negative value would take
		/// ten bytes on the wire.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private int _happy;
		[ProtoMember(4, IsRequired = true, Name = @"happy", DataFormat = DataFormat.TwosComplement)]
		public int happy
		{
			get { return _happy; }
			set { _happy = value; }
		}
		/// <summary>
		/// Extension storage for unknown fields, allocated only on request.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
