/*
 * Message with two optional integers, objectid and gold, each defaulting to 0 and skipped on the
 * wire when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_Notify_FBNotired")]
	public class GM_Notify_FBNotired : IExtensible
	{
		private int _objectid;
		
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"objectid", DataFormat = DataFormat.TwosComplement)]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private int _gold;
		
		/// <summary>
		/// When both fields are 0 the body is zero bytes long, and it decodes back to zeros.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
