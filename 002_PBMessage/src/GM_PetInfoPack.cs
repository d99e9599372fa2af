/*
 * Defines a protobuf-net message holding a required role id and a list of embedded GM_Pet records
 * under field 2.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_PetInfoPack")]
	[System.Serializable]
	public class GM_PetInfoPack : IExtensible
	{
		public GM_PetInfoPack() {}
		
		private int _roleId;
		[ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// The readonly list is appended to during deserialization, and each pet is written as its
		/// own length-delimited entry.
		/// </summary>
		private readonly List<GM_Pet> _pet = new List<GM_Pet>();
		[ProtoMember(2, Name = @"pet", DataFormat = DataFormat.Default)]
		public List<GM_Pet> pet
		{
			get { return _pet; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
