/*
 * Reply to a bookmark remove, with one required unsigned result under tag 1; a result of 2 is
 * written as bytes 08 02.
 */
using System;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_Bookmark_RemoveResult")]
	public class GM_Bookmark_RemoveResult : IExtensible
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
