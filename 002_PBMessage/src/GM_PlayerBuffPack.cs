/*
 * Buff pack message with a required unsigned count under tag 1 and a repeated list of GM_Buff
 * under tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_PlayerBuffPack")]
	public class GM_PlayerBuffPack : IExtensible
	{
		private uint _count;
		
		[ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// count is set separately, and nothing here derives it from buffs.Count. The list is
		/// read-only and is filled by appending on decode.
		/// </summary>
		private readonly List<GM_Buff> _buffs = new List<GM_Buff>();
		
		[ProtoMember(2, Name=@"buffs", DataFormat = DataFormat.Default)]
		public List<GM_Buff> buffs
		{
			get { return _buffs; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
