/*
 * Notification message holding one required string under tag 1, written as length-prefixed UTF-8.
 */
using System;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_BagFullNotify")]
	public class GM_BagFullNotify : IExtensible
	{
		private string _noticestr;
		
		/// <summary>
		/// Because the field is required, an empty string is still written, as bytes 0A 00.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"noticestr", DataFormat = DataFormat.Default)]
		public string noticestr
		{
			get { return _noticestr; }
			set { _noticestr = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
