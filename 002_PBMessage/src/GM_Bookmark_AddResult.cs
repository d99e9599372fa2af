/*
 * Reply to a bookmark add, holding one required unsigned result under tag 1; as a plain varint, a
 * result of 0 is still written as bytes 08 00.
 */
using System;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_Bookmark_AddResult")]
	public class GM_Bookmark_AddResult : IExtensible
	{
		private uint _result;
		
		[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
