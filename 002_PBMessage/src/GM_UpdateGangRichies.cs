/*
 * Protobuf-net message wrapping one required int richies at tag 1, always serialized even when 0,
 * with an extension object keeping fields whose tags this class does not define.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_UpdateGangRichies")]
	public partial class GM_UpdateGangRichies : IExtensible
	{
		
		private int _richies;
		[ProtoMember(1, IsRequired = true, Name=@"richies", DataFormat = DataFormat.TwosComplement)]
		public int richies
		{
			get { return _richies; }
			set { _richies = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
