/*
 * View-state notification with a required bool isview under tag 1, an optional place under tag 2,
 * and a required roleid under tag 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_NofifyViewState")]
	public class GM_NofifyViewState : IExtensible
	{
		private bool _isview;
		
		/// <summary>
		/// A bool is a varint: true is written as 08 01, and false as 08 00 because the field is
		/// required.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"isview", DataFormat = DataFormat.Default)]
		public bool isview
		{
			get { return _isview; }
			set { _isview = value; }
		}
		private int _place;
		
		/// <summary>
		/// place is optional with a default of 0, so a place of 0 is not sent and reads back as 0.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"place", DataFormat = DataFormat.TwosComplement)]
		public int place
		{
			get { return _place; }
			set { _place = value; }
		}
		private int _roleid;
		
		[ProtoMember(3, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
