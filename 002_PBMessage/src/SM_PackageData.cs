/*
 * Defines a protobuf-net message with a required count and a list of embedded SM_PackageGrid
 * entries under field 2.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PBMessage
{
	[ProtoContract(Name = @"SM_PackageData")]
	[System.Serializable]
	public class SM_PackageData : IExtensible
	{
		public SM_PackageData() {}
		
		private int _count;
		[ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// The list has no setter and is appended to on deserialization. Nothing here keeps count
		/// equal to grid.Count.
		/// </summary>
		private readonly List<SM_PackageGrid> _grid = new List<SM_PackageGrid>();
		[ProtoMember(2, Name = @"grid", DataFormat = DataFormat.Default)]
		public List<SM_PackageGrid> grid
		{
			get { return _grid; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
