/*
 * Protobuf-net message holding a single required long money at tag 1, sent as a 64-bit varint even
 * when 0; unknown fields go to the extension object.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_UPDATE_MONEY")]
	public partial class GM_UPDATE_MONEY : IExtensible
	{
		
		private long _money;
		[ProtoMember(1, IsRequired = true, Name=@"money", DataFormat = DataFormat.TwosComplement)]
		public long money
		{
			get { return _money; }
			set { _money = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
