/*
 * Protobuf-net message with one required int gold at tag 1, written even when 0, plus an extension
 * slot that keeps fields whose tags this class lacks.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_UPDATE_GOLD")]
	public partial class GM_UPDATE_GOLD : IExtensible
	{
		
		private int _gold;
		[ProtoMember(1, IsRequired = true, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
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
